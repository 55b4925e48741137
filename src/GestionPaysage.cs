/*
 * Holds the court background sprites: Load adds one sprite centered at (400, 240), and Update and
 * Draw walk the list each frame.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System.IO.IsolatedStorage;


namespace Tennis_Pro
{
    public class GestionPaysage
    {

        



        /// <summary>
        /// Bounds passed to each sprite Update, 400 tall rather than the 480 used by the screens.
        /// </summary>
        public Rectangle rectangle = new Rectangle(0, 0, 800, 400);
        public Registre registre;

        public int periodicity = 197;

        public int timer = 0;
        public int balleperimetre = 3;
        public float balledeplacement = 7;
        private Sprite gentil;

        public ContentManager Content;

        public List<Sprite> listgentil = new List<Sprite>();
        public List<Sprite> listgentilsuppression = new List<Sprite>();



        public GestionPaysage(Registre registrev)
        {
            registre = registrev;
        }

        public void Load()
        {
            gentil = new Sprite(registre, "images/paysage/r1");
            gentil.positionpremiere = new Vector2(400, 240);
            gentil.deplacement = 0;
            gentil.directiondeplacement = new Vector2(0, 0);
            gentil.Center = registre.Center + gentil.positionpremiere;
            listgentil.Add(gentil);           
        }

        public void Update(GameTime gameTime)
        {
            timer += 1;


            foreach (Sprite instance in listgentil)
            {
                instance.Update(gameTime, rectangle);
            }
            // Removal waits until the update loop ends, because removing from a List while foreach
            // walks it throws InvalidOperationException; clearing afterwards stops the pending
            // list from growing across frames.
            foreach (Sprite instance in listgentilsuppression)
            {
                listgentil.Remove(instance);
            }
            listgentilsuppression.Clear();
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (Sprite instance in listgentil)
            {
                instance.Draw(spriteBatch);

            }

        }
    }
}
