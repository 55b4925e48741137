/*
 * Base class for drawable objects: getcenter returns the zero vector and Draw does nothing unless
 * a subclass such as Balle overrides them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Tennis_Pro
{
    public class SpriteClass
    {
        public SpriteClass()
        {
        }

        public virtual Vector2 getcenter()
        {
            return new Vector2(0, 0);
        }
        public virtual void Draw(SpriteBatch spriteBatch)
        {
        }
    }
}
