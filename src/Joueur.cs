using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;

namespace Tennis_Pro
{
    /// <summary>
    /// Opponent player: follows the ball's recorded positions across the court and shrinks with
    /// distance, moving toward the net.
    /// </summary>
    public class Joueur : SpriteClass
    {
        // Declare a public Texture2D field named "texture" to hold the player's image
        public Texture2D texture;
        public SpriteEffects visuel;

        // Declare a public Rectangle property named "HitBounds" to hold the player's hit bounds
        public Rectangle HitBounds
        {
            // The HitBounds get accessor calculates the player's hit bounds based on the position, texture size, and scale
            get { return new Rectangle((int)(Center.X - (texture.Width / 2) * scale), (int)(Center.Y - (texture.Height / 2) * scale), (int)(texture.Width * scale), (int)(texture.Height * scale)); }

        }
        public Rectangle rectangle = new Rectangle(200, 17, 400, 100);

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
        public int timerservice = 0;

        // Declare a public float field named "rajoutmax" initialized to 1.9f, indicating the maximum allowed value for the sprite's appearance scale factor
        public float rajoutmax = 1.9f;


        // Declare a public Vector2 field named "directiondeplacement" initialized to (0.0f, 0.0f), indicating the direction of the sprite's movement
        public Vector2 directiondeplacement = new Vector2(0.0f, 0.0f);

        // Declare a public Vector2 field named "cadre" initialized to (1.0f, 1.0f)
        public Vector2 cadre = new Vector2(1.0f, 1.0f);

        public string imagepath;
        public Vector2 Center;
        public Vector2 Centerprecedent;
        public Balle balle;
        public bool perimetre = false;
        public Vector2 positionrelative;
        public int timerdeplacement;
        public int tempsdeplacement;
        public Vector2 positionpremiere;
        public Registre registre;
        public int naturejardin;
        public float BounceMagnitude = 1f;


        public Joueur(Registre registrev, string imagepathv, Balle ballev)
        {
            // Store references to the game objects
            this.registre = registrev;
            this.imagepath = imagepathv;
            this.balle = ballev;
            this.texture = registre.Content.Load<Texture2D>(imagepath);

            Center = registre.Center + positionpremiere;
            // Centerprecedent keeps the position from before this frame's movement.
            Centerprecedent = Center;
        }

        public void Update(GameTime gameTime, Rectangle bounds)
        {

            if (timerdeplacement > 0)
            { timerdeplacement -= 1; }
            if (timerservice > 0)
            { timerservice -= 1; }
            // While the service timer runs, the player steps down one pixel per frame.
            if (timerservice > 0)
            { Center.Y += 1; }
            Centerprecedent = Center;
            
            // Needs more than 5 recorded positions; before the ball bounces twice the player
            // follows an older recorded point, index 1, and afterwards index 3.
            if (balle.listposition.Count() > 5)
            {
                if (balle.rebond < 2)
                { Center.X = balle.listposition[1].X; }
                else { Center.X = balle.listposition[3].X; }
            }
            // Uses the non-short-circuit &; both sides are plain comparisons, so the result
            // matches &&.
            if (balle.Center.Y < 159 & balle.directiondeplacement.Y < 0)
            {
                Center.Y += 1;
            }
            if (balle.Center.Y < 159 & balle.directiondeplacement.Y > 0)
            {
                Center.Y -= 1;
            }

            // Perspective scale grows with depth: Y 0 gives 0.355 and Y 480 gives 0.71.
            scale =  0.5f * (1f + Center.Y / 480) * 0.71f;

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
                // Writes the clamped X back into positionrelative, which this class's Update never
                // reads; Center itself is already clamped.
                positionrelative.X = Center.X - (registre.Center.X + positionpremiere.X);
                directiondeplacement.X *= -BounceMagnitude;
            }
            // Check for collision with the right bound
            if (Center.X > bounds.Right - HitBounds.Width / 2)
            {
                // Reset position to avoid going through bound
                Center.X = bounds.Right - HitBounds.Width / 2;
                positionrelative.X = Center.X - (registre.Center.X + positionpremiere.X);
                directiondeplacement.X *= -BounceMagnitude;
            }
            // Check for collision with the top bound
            if (Center.Y < bounds.Top + HitBounds.Height / 2)
            {
                // Reset position to avoid going through bound
                Center.Y = bounds.Top + HitBounds.Height / 2;
                positionrelative.Y = Center.Y - (registre.Center.Y + positionpremiere.Y);
                directiondeplacement.Y *= -BounceMagnitude;
            }
            // Check for collision with the bottom bound
            if (Center.Y > bounds.Bottom - HitBounds.Height / 2)
            {
                // Reset position to avoid going through bound
                Center.Y = bounds.Bottom - HitBounds.Height / 2;
                positionrelative.Y = Center.Y - (registre.Center.Y + positionpremiere.Y);
                directiondeplacement.Y *= -BounceMagnitude;
            }
        }

        public override Vector2 getcenter()
        {
            return Center;
        }
    }
}
