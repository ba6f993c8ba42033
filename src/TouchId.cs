/*
 * Wraps one integer touch identifier in a mutable class whose constructor leaves it at zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;      
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using MmgGameApi.MmgBase;

namespace ColorBallXna
{
    public class TouchId {
        /// <summary>
        /// Public and unchecked; any int may be stored.
        /// </summary>
        public int touchId;

        public TouchId() {
        }
    }
}
