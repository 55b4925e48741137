#region Using Statements
using Microsoft.Xna.Framework;
#endregion


namespace Tennis_Pro
{
    // Structure for accelerometer input. This makes it easy to read the current
    // acceleration value without worrying about whether there is an accelerometer present.
    public struct AccelerometerState
    {
        /// <summary>
        /// Gets the acceleration in the X, Y, and Z axes.
        /// </summary>
        public Vector3 Acceleration { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the accelerometer is active.
        /// </summary>
        public bool IsActive { get; private set; }

        /// <summary>
        /// Creates an instance of AccelerometerState.
        /// </summary>
        /// <param name="isActive">A value indicating whether the accelerometer is active.</param>
        /// <param name="acceleration">The acceleration force in the X, Y, and Z axes.</param>
        public AccelerometerState(Vector3 acceleration, bool isActive)
            : this()
        {
            // The this() call above zeroes the backing fields first, so the compiler accepts
            // setting these auto-properties inside a struct constructor.
            Acceleration = acceleration;
            IsActive = isActive;
        }

        /// <summary>
        /// Displays an acceleration debug string.
        /// </summary>
        /// <returns>The state of the accelerometer.</returns>
        public override string ToString()
        {
            // Meant for debug output only; the vector's own formatting supplies the three axes.
            return string.Format(
                "Acceleration: {0}, IsActive: {1}", Acceleration, IsActive);
        }
    }
}
