// Stand-in for the phone's touch screen: MonoGame DesktopGL has no touch input, so each frame the
// left mouse button and the pointer over the window are handed to MonoGame's own touch panel as one
// finger (pressed, moved, released), and MonoGame recognises the gestures that the game reads.
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace Tennis_Pro
{
    public class TouchScreen : GameComponent
    {
        // MonoGame's Mouse.GetState does not follow the pointer while the button is held under
        // Xvfb, so the pointer is read from SDL, the library MonoGame itself loaded.
        [DllImport("libSDL2-2.0.so.0")]
        static extern uint SDL_GetMouseState(out int x, out int y);

        static readonly MethodInfo addEvent = typeof(TouchPanelState).GetMethod("AddEvent",
            BindingFlags.Instance | BindingFlags.NonPublic, null,
            new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) }, null);

        bool pressed;
        Vector2 position;

        public TouchScreen(Game game)
            : base(game)
        {
        }

        public override void Update(GameTime gameTime)
        {
            bool down = (SDL_GetMouseState(out int x, out int y) & 1) != 0;
            var pointer = new Vector2(x, y);
            if (down && !pressed)
            {
                Touch(Game.Window, TouchLocationState.Pressed, pointer);
            }
            else if (down && pointer != position)
            {
                Touch(Game.Window, TouchLocationState.Moved, pointer);
            }
            else if (!down && pressed)
            {
                Touch(Game.Window, TouchLocationState.Released, pointer);
            }
            pressed = down;
            position = pointer;
        }

        /// <summary>
        /// Hands one state of the finger, at a position in the window's pixels, to the touch panel.
        /// </summary>
        public static void Touch(GameWindow window, TouchLocationState state, Vector2 position)
        {
            addEvent.Invoke(TouchPanel.GetState(window), new object[] { 0, state, position });
        }
    }
}
