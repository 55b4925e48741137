using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Tennis_Pro
{
    /// <summary>
    /// Court sprite that follows the camera: its position is registre.Center plus a scaled relative
    /// offset. It can be mirrored through visuel.
    /// </summary>
    public class Sprite : SpriteClass
    {
        // Declare a public Texture2D field named "texture" to hold the sprite's image
        public Texture2D texture;
        public SpriteEffects visuel;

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


        public Sprite(Registre registrev, string imagepathv)
        {
            // Store references to the game objects
            this.registre = registrev;
            this.imagepath = imagepathv;
            // Loads at construction, so registre.Content must be ready and the asset must exist or
            // Load throws.
            this.texture = registre.Content.Load<Texture2D>(imagepath);

            // positionpremiere is still zero at this point; the real position is set by the first
            // Update.
            Center = registre.Center + positionpremiere;
        }

        public void Update(GameTime gameTime, Rectangle bounds)
        {

            // Ticks once per Update call, so the period of the back-and-forth movement is counted
            // in frames.
            if (timerdeplacement > 0)
            { timerdeplacement -= 1; }

            if (directiondeplacement.Length() != 0 && deplacement != 0)
            {
                // Normalizing lets deplacement be the step length per frame; the zero-length guard
                // prevents NaN from normalizing (0, 0).
                directiondeplacement.Normalize();
                positionrelative = positionrelative + deplacement * directiondeplacement;
            }

            // Example: registre.Center (-300, 0), positionrelative (20, 10), registre.scale 1 and
            // positionpremiere (400, 200) give Center (120, 210).
            Center = registre.Center + positionrelative * registre.scale + positionpremiere;
            if (timerdeplacement == 0)
            {
                if (tempsdeplacement != 0)
                {
                    // Flipping direction and reloading the timer creates a patrol of
                    // tempsdeplacement frames each way; tempsdeplacement 0 turns the patrol off.
                    directiondeplacement *= -1;
                    timerdeplacement = tempsdeplacement;
                }
            }

            // Grows or shrinks by rajoutscale per frame, held within [rajoutmin, rajoutmax].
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
                spriteBatch.Draw(texture, Center, null, Color.White, 0f, new Vector2(texture.Width / 2, texture.Height / 2), scale, visuel, 0f);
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
                // Stores the clamped position back as a relative offset, the inverse of Update's
                // formula, so the next Update keeps the sprite inside.
                positionrelative.X = (Center.X - (registre.Center.X + positionpremiere.X)) / registre.scale;
                directiondeplacement.X *= -BounceMagnitude;
            }
            // Check for collision with the right bound
            if (Center.X > bounds.Right - HitBounds.Width / 2)
            {
                // Reset position to avoid going through bound
                Center.X = bounds.Right - HitBounds.Width / 2;
                positionrelative.X = (Center.X - (registre.Center.X + positionpremiere.X)) / registre.scale;
                directiondeplacement.X *= -BounceMagnitude;
            }
            // Check for collision with the top bound
            if (Center.Y < bounds.Top + HitBounds.Height / 2)
            {
                // Reset position to avoid going through bound
                Center.Y = bounds.Top + HitBounds.Height / 2;
                positionrelative.Y = (Center.Y - (registre.Center.Y + positionpremiere.Y)) / registre.scale;
                directiondeplacement.Y *= -BounceMagnitude;
            }
            // Check for collision with the bottom bound
            if (Center.Y > bounds.Bottom - HitBounds.Height / 2)
            {
                // Reset position to avoid going through bound
                Center.Y = bounds.Bottom - HitBounds.Height / 2;
                positionrelative.Y = (Center.Y - (registre.Center.Y + positionpremiere.Y)) / registre.scale;
                directiondeplacement.Y *= -BounceMagnitude;
            }
        }

        public override Vector2 getcenter()
        {
            return Center;
        }

    }
}
