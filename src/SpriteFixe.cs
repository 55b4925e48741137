using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Tennis_Pro
{
    /// <summary>
    /// Court sprite whose on-screen position ignores the camera offset in registre.Center, so it
    /// stays fixed on screen while the camera moves; the Update formula is the only difference from
    /// Sprite.
    /// </summary>
    public class SpriteFixe : SpriteClass
    {
        // Declare a public Texture2D field named "texture" to hold the sprite's image
        public Texture2D texture;

        // Declare a public Rectangle property named "HitBounds" to hold the sprite's hit bounds
        public Rectangle HitBounds
        {
            // The HitBounds get accessor calculates the sprite's hit bounds based on the position, texture size, and scale
            get { return new Rectangle((int)(Center.X - (texture.Width / 2) * scale), (int)(Center.Y - (texture.Height / 2) * scale), (int)(texture.Width * scale), (int)(texture.Height * scale)); }

        }

        // Declare a public boolean field named "view" initialized to true, indicating whether the sprite should be drawn
        public bool view = true;

        // Declare a public float field named "scale" initialized to 1.0f, indicating the scale factor for the sprite's appearance
        public float scale = 1.0f;

        // Declare a public float field named "rajoutscale" initialized to 0.0f, indicating the additional scale factor to be applied to the sprite's appearance
        public float rajoutscale = 0.0f;

        // Declare a public float field named "rajoutmin" initialized to 0.1f, indicating the minimum allowed value for the sprite's appearance scale factor
        public float rajoutmin = 0.1f;

        // Declare a public float field named "deplacement" initialized to 0.0f, indicating the amount by which the sprite should be moved in each update
        public float deplacement = 0.0f;

        // Declare a public float field named "rajoutmax" initialized to 1.9f, indicating the maximum allowed value for the sprite's appearance scale factor
        public float rajoutmax = 1.9f;


        // Declare a public Vector2 field named "directiondeplacement" initialized to (0.0f, 0.0f), indicating the direction of the sprite's movement
        public Vector2 directiondeplacement = new Vector2(0.0f, 0.0f);

        // Declare a public Vector2 field named "cadre" initialized to (1.0f, 1.0f)
        public Vector2 cadre = new Vector2(1.0f, 1.0f);

        public string imagepath;
        public Vector2 Center;
        public bool perimetre = false;
        public Vector2 positionrelative;
        public int timerdeplacement;
        public int tempsdeplacement;
        public Vector2 positionpremiere;
        public Registre registre;
        public int naturejardin;
        public float BounceMagnitude = 1f;


        /// <summary>
        /// Loads the texture at construction, so registre.Content must already be set and
        /// imagepathv must name a content asset, or Load throws.
        /// </summary>
        public SpriteFixe(Registre registrev, string imagepathv)
        {
            // Store references to the game objects
            this.registre = registrev;
            this.imagepath = imagepathv;
            this.texture = registre.Content.Load<Texture2D>(imagepath);

            // positionpremiere is still zero here, so Center starts at registre.Center; Update
            // recomputes it once positionpremiere is assigned.
            Center = registre.Center + positionpremiere;
        }

        public void Update(GameTime gameTime, Rectangle bounds)
        {

            // Counts down one per Update call, not per elapsed second, so the back-and-forth
            // period depends on the frame rate.
            if (timerdeplacement > 0)
            { timerdeplacement -= 1; }

            if (directiondeplacement.Length() != 0 && deplacement != 0)
            {
                // Normalizing makes deplacement the exact distance per update, whatever length the
                // direction was given; the Length check avoids normalizing a zero vector, which
                // would give NaN.
                directiondeplacement.Normalize();
                positionrelative = positionrelative + deplacement * directiondeplacement;
            }

            // Unlike Sprite, registre.Center is left out, so this sprite does not follow the
            // camera. Example: positionrelative (10, 0), registre.scale 2 and positionpremiere
            // (100, 50) give Center (120, 50).
            Center = positionrelative * registre.scale + positionpremiere;
            // When tempsdeplacement is nonzero the sprite moves back and forth: each time the
            // timer reaches zero the direction flips and the timer restarts at tempsdeplacement.
            // With tempsdeplacement 0 it keeps one direction.
            if (timerdeplacement == 0)
            {
                if (tempsdeplacement != 0)
                {
                    directiondeplacement *= -1;
                    timerdeplacement = tempsdeplacement;
                }
            }

            // rajoutscale is added every update, so a nonzero value grows or shrinks the sprite
            // steadily until it is held between rajoutmin and rajoutmax (0.1 to 1.9 by default).
            scale = MathHelper.Clamp(scale = scale + rajoutscale, rajoutmin, rajoutmax);

            if (perimetre == true)
            {
                gestionperimetre(bounds);
            }
        }


        // Declare a public void method named "Draw" that takes a SpriteBatch parameter and draws the graphic
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (view == true)
            {
                // Draw the sprite using the SpriteBatch object
                spriteBatch.Draw(texture, Center, null, Color.White, 0f, new Vector2(texture.Width / 2, texture.Height / 2), scale, SpriteEffects.None, 0f);
            }
        }


        // Declare a public void method named "gestionperimetre" that takes a Rectangle parameter and handles collision with the bounds
        public void gestionperimetre(Rectangle bounds)
        {
            // Check for collision with the left bound
            if (Center.X < bounds.Left + HitBounds.Width / 2)
            {
                // Reset position to avoid going through bound
                Center.X = bounds.Left + HitBounds.Width / 2;
                // Recomputes positionrelative from the clamped Center with the inverse of this
                // class's Update, which leaves registre.Center out, so the next Update does not
                // push the sprite back outside.
                positionrelative.X = (Center.X - positionpremiere.X) / registre.scale;
                // Reverses the horizontal direction, scaled by BounceMagnitude; with 1 the speed
                // is kept, below 1 the bounce loses speed once Normalize runs again only if the
                // vector stays nonzero.
                directiondeplacement.X *= -BounceMagnitude;
            }
            // Check for collision with the right bound
            if (Center.X > bounds.Right - HitBounds.Width / 2)
            {
                // Reset position to avoid going through bound
                Center.X = bounds.Right - HitBounds.Width / 2;
                positionrelative.X = (Center.X - positionpremiere.X) / registre.scale;
                directiondeplacement.X *= -BounceMagnitude;
            }
            // Check for collision with the top bound
            if (Center.Y < bounds.Top + HitBounds.Height / 2)
            {
                // Reset position to avoid going through bound
                Center.Y = bounds.Top + HitBounds.Height / 2;
                positionrelative.Y = (Center.Y - positionpremiere.Y) / registre.scale;
                directiondeplacement.Y *= -BounceMagnitude;
            }
            // Check for collision with the bottom bound
            if (Center.Y > bounds.Bottom - HitBounds.Height / 2)
            {
                // Reset position to avoid going through bound
                Center.Y = bounds.Bottom - HitBounds.Height / 2;
                positionrelative.Y = (Center.Y - positionpremiere.Y) / registre.scale;
                directiondeplacement.Y *= -BounceMagnitude;
            }
        }

        public override Vector2 getcenter()
        {
            return Center;
        }

    }
}
