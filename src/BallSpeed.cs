using System;

/// <summary>
/// Simple Class that can be extended pretty easily with additional strong types for more speed settings, 
/// or more ball types, etc. Allows strong typing for this setting all over without having to use multiple Enums 
/// or more code/etc. i.e. all this really does is define the movement speed of the balls.
/// 
/// It uses variation of straight Enumeration with constant values (to create constant instances) to implement
/// the Strong Type concept. E.g. using Enumerations the standard software concept of using constant item names
/// and modify the code to use the constants instead of integers, but if I use an Enumeration or integer then it isn't strongly typed
/// E.g. BallSpeed.slow as opposed to 3 naming conventions and then code that does !=, etc. Costs slightly more coding to setup all the strong types so I
/// like to do it but most people don't care for it!
/// </summary>
namespace ColorBallXna {
    /// <summary>
    /// A reference-typed speed. The three static presets are shared instances, so calling SetValue
    /// on one changes the speed of every ball using it.
    /// </summary>
    public class BallSpeed {
        /// <summary>
        /// Speed factor per unit of time; fast is 1.5 times slow.
        /// </summary>
        public static BallSpeed slow = new BallSpeed( 0.2 );
        public static BallSpeed medium = new BallSpeed( 0.25 );
        public static BallSpeed fast = new BallSpeed( 0.3 );

        private double value = 0;

        public BallSpeed( double f ) {
            value = f;
        }

        /// <summary>
        /// Copies the slow preset's value at construction time; it does not keep a link to that
        /// preset.
        /// </summary>
        public BallSpeed() {
            value = BallSpeed.slow.GetValue();
        }

        public void SetValue( double v ) {
            value = v;
        }

        public double GetValue() {
            return value;
        }

        public float GetValueFloat() {
            return (float) value;
        }
    }
}
