// Stand-in for the phone's accelerometer: this machine has none, so it reports what
// AccelerometerState foresees when none is present, not active and no acceleration.
using Microsoft.Xna.Framework;

namespace Tennis_Pro
{
    public static class Accelerometer
    {
        public static void Initialize()
        {
        }

        public static AccelerometerState GetState()
        {
            return new AccelerometerState(Vector3.Zero, false);
        }
    }
}
