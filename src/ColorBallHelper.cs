using System;
using MmgGameApi.MmgBase;
using Microsoft.Xna.Framework;

/**
 * Helper class for the ColorBall game for managing certain functionality and operations
 */

namespace ColorBallXna {
    /// <summary>
    /// Holds the sound effects, random colour picking, and small maths helpers.
    /// </summary>
    public class ColorBallHelper {

        public MmgSound beep = null;  // Stores the beep sound to be played when displaying error messages the player gets so they know something is wrong
        public MmgSound drop = null;  // Stores the drop sound to be played when goals are made and balls then "drop" from the game and back up top
        public MmgSound error = null; // Stores the errors sound for right after the beep when an error has occurred
        public MmgSound pop = null;   // Stores the pop sound to be played when balls pop onto the scene
        public MmgSound warp = null;  // Stores the warp sound to be played when the special ball is fired

        /// <summary>
        /// Each colour is listed the same number of times, so every pick is uniform: 6 entries out
        /// of 18 for each primary, and 6 out of 36 for each colour in b.
        /// </summary>
        public BallColor[] p = new BallColor[18];			// An array that stores the 6 primary BallColor - there are three of each in the array to make a better change of a color occurring (don't want two many rainbows!)
		public BallColor[] s = new BallColor[18];			// An array that stores the 6 secondary BallColor - there are three of each in the array to make a better change of a color occurring (don't want two many rainbows!)
		public BallColor[] b = new BallColor[36];			// An array that stores both (primary and secondary) BallColor - there are six of each in the array to make a better change of a color occurring (don't want two many rainbows!)

        /// <summary>
        /// Seeded from the clock ticks cut down to an int.
        /// </summary>
        public Random rand = new Random( (int) System.DateTime.Now.Ticks );// Handles the random process of the game

        public ColorBallHelper() {
            p[ 0 ] = BallColor.red;
            p[ 1 ] = BallColor.blue;
            p[ 2 ] = BallColor.yellow;
            p[ 3 ] = BallColor.red;
            p[ 4 ] = BallColor.blue;
            p[ 5 ] = BallColor.yellow;
            p[ 6 ] = BallColor.red;
            p[ 7 ] = BallColor.blue;
            p[ 8 ] = BallColor.yellow;
            p[ 9 ] = BallColor.red;
            p[ 10 ] = BallColor.blue;
            p[ 11 ] = BallColor.yellow;
            p[ 12 ] = BallColor.red;
            p[ 13 ] = BallColor.blue;
            p[ 14 ] = BallColor.yellow;
            p[ 15 ] = BallColor.red;
            p[ 16 ] = BallColor.blue;
            p[ 17 ] = BallColor.yellow;

            s[ 0 ] = BallColor.orange;
            s[ 1 ] = BallColor.green;
            s[ 2 ] = BallColor.purple;
            s[ 3 ] = BallColor.orange;
            s[ 4 ] = BallColor.green;
            s[ 5 ] = BallColor.purple;
            s[ 6 ] = BallColor.orange;
            s[ 7 ] = BallColor.green;
            s[ 8 ] = BallColor.purple;
            s[ 9 ] = BallColor.orange;
            s[ 10 ] = BallColor.green;
            s[ 11 ] = BallColor.purple;
            s[ 12 ] = BallColor.orange;
            s[ 13 ] = BallColor.green;
            s[ 14 ] = BallColor.purple;
            s[ 15 ] = BallColor.orange;
            s[ 16 ] = BallColor.green;
            s[ 17 ] = BallColor.purple;

            b[ 0 ] = BallColor.red;
            b[ 1 ] = BallColor.blue;
            b[ 2 ] = BallColor.yellow;
            b[ 3 ] = BallColor.orange;
            b[ 4 ] = BallColor.green;
            b[ 5 ] = BallColor.purple;
            b[ 6 ] = BallColor.red;
            b[ 7 ] = BallColor.blue;
            b[ 8 ] = BallColor.yellow;
            b[ 9 ] = BallColor.orange;
            b[ 10 ] = BallColor.green;
            b[ 11 ] = BallColor.purple;
            b[ 12 ] = BallColor.red;
            b[ 13 ] = BallColor.blue;
            b[ 14 ] = BallColor.yellow;
            b[ 15 ] = BallColor.orange;
            b[ 16 ] = BallColor.green;
            b[ 17 ] = BallColor.purple;
            b[ 18 ] = BallColor.red;
            b[ 19 ] = BallColor.blue;
            b[ 20 ] = BallColor.yellow;
            b[ 21 ] = BallColor.orange;
            b[ 22 ] = BallColor.green;
            b[ 23 ] = BallColor.purple;
            b[ 24 ] = BallColor.red;
            b[ 25 ] = BallColor.blue;
            b[ 26 ] = BallColor.yellow;
            b[ 27 ] = BallColor.orange;
            b[ 28 ] = BallColor.green;
            b[ 29 ] = BallColor.purple;
            b[ 30 ] = BallColor.red;
            b[ 31 ] = BallColor.blue;
            b[ 32 ] = BallColor.yellow;
            b[ 33 ] = BallColor.orange;
            b[ 34 ] = BallColor.green;
            b[ 35 ] = BallColor.purple;
        }

        public double deg2rad( double deg ) {
            return deg * ( Math.PI / 180.0 );
        }

        public float deg2rad( float deg ) {
            return (float) (deg * ( Math.PI / 180.0 ));
        }

        /// <summary>
        /// The int versions truncate. For example, 90 degrees gives 1 rather than 1.57, so these
        /// overloads only give rough values.
        /// </summary>
        public int deg2rad( int deg ) {
            return (int) ( deg * ( Math.PI / 180.0 ) );
        }

        public double rad2deg( double rad ) {
            return rad * ( 180.0 / Math.PI );
        }

        public float rad2deg( float rad ) {
            return (float) ( rad * ( 180.0 / Math.PI ) );
        }

        public int rad2deg( int rad ) {
            return (int) ( rad * ( 180.0 / Math.PI ) );
        }

        /// <summary>
        /// Includes both ends, because Random.Next treats its upper bound as exclusive. For
        /// example, GenRandom(0, 17) returns 0 to 17.
        /// </summary>
        public int GenRandom( int min, int max ) {
            return ( rand.Next( min, max + 1 ) );
        }

        public bool ArraySearch( object[] array, object val ) {
            if ( array != null && val != null ) {
                for ( int i = 0; i < array.Length; i++ ) {
                    // Compares references, so boxed values that are equal but separate objects
                    // never match.
                    if ( array[ i ] == val ) {
                        return true;
                    }
                }
            }
            return false;
        }

        public void PlayPop( MmgGameApi.MmgBase.MmgSound fx ) {
            if ( fx != null ) {
                fx.Play();
            }
        }

        public void PlayBeep() {
            if ( beep != null ) {
                beep.Play();
            }
            else {
                MmgDebug.wr( "Beep is null..." );
            }
        }

        public void PlayDrop() {
            if ( drop != null ) {
                drop.Play();
            }
        }

        public void PlayError() {
            if ( error != null ) {
                error.Play();
            }
        }

        public void PlayPop() {
            if ( pop != null ) {
                pop.Play();
            }
        }

        public void PlayWarp() {
            if ( warp != null ) {
                warp.Play();
            }
        }

        public void SetSoundFx( MmgSound Beep, MmgSound Drop, MmgSound Error, MmgSound Pop, MmgSound Warp ) {
            beep = Beep;
            drop = Drop;
            error = Error;
            pop = Pop;
            warp = Warp;
        }

        public int Distance( int pos1X, int pos1Y, int pos2X, int pos2Y ) {
            int xs = pos2X - pos1X;
            int ys = pos2Y - pos1Y;
            // The squares are worked out in int, so very large distances overflow before the
            // square root is taken. The result is truncated.
            return (int) Math.Sqrt( xs * xs + ys * ys );
        }

        // Ensures that any angle passed in is nicely put into the range 0 to 360.
        public double NormalizeAngle( double angle ) {
            // C# % keeps the sign of the input. For example, -30 % 360 = -30, and adding 360 gives
            // 330.
            angle %= 360;
            if ( angle < 0 )
                angle += 360;
            return angle;
        }

        public float NormalizeAngle( float angle ) {
            angle %= 360;
            if ( angle < 0 )
                angle += 360;
            return angle;
        }

        /// <summary>
        /// Any other type, such as special, gives BallColor.none.
        /// </summary>
        public BallColor GenRandomBallColor( BallType type ) {
            if ( type == BallType.primary ) {
                return p[ GenRandom( 0, p.Length - 1 ) ];
            }
            else if ( type == BallType.secondary ) {
                return s[ GenRandom( 0, s.Length - 1 ) ];
            }
            else if ( type == BallType.both ) {
                return b[ GenRandom( 0, b.Length - 1 ) ];
            }
            else {
                return BallColor.none;
            }
        }
    }
}
