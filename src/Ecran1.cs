/*
 * Shows the chapter selection screen. Load builds the landscape and controller managers and the
 * two sound icons. For each of ten chapters it adds a picture, a ball badge and, for chapters not
 * yet reached, a lock, then publishes the sound icons and chapter list on the shared Registre.
 * Update refreshes Registre first and then the managers and sprites, and Draw layers them in a
 * fixed order with the sound icon last.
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
    /// <summary>
    /// This class is where you place your menu buttons and game logic
    /// </summary>
    public class Ecran1
    {

        Registre registre;



        /// <summary>
        /// Screen-sized bounds passed to every sprite Update.
        /// </summary>
        private Rectangle perimetre = new Rectangle(0, 0, 800, 480);


        public ContentManager Content;


        private bool imageSaveInProgress;



        private Sprite paysage;

        private Sprite paysagetransparent;

        public Sprite son1;
        public Sprite son2;

        public Sprite soldat;


        public Sprite regle;

        private Sprite chapitre;

        

        private GestionPaysageEcran1 gestionpaysage;
        private GestionManetteEcran1 gestionmanette;

        public List<Sprite> listchapitre = new List<Sprite>();
        public List<Sprite> listballon = new List<Sprite>();
        public List<Sprite> listchaine = new List<Sprite>();



        public Ecran1(Registre registrev)
        {
            registre = registrev;
        }

        /// <summary>
        /// Load your menu content here
        /// </summary>
        public void Load(ContentManager Contentv)
        {
            Content = Contentv;

            gestionpaysage = new GestionPaysageEcran1(registre);
            gestionpaysage.Load();
            gestionmanette = new GestionManetteEcran1(registre);
            gestionmanette.Load();

            
            // Both icons share one spot; Draw shows son1 while registre.soundselection is true and
            // son2 otherwise.
            son1 = new Sprite(registre, "images/pilotage/son1");
            son1.scale = 1.2f;
            son1.Center = new Vector2(400, 421);
            son2= new Sprite(registre, "images/pilotage/son2");
            son2.scale = 1.2f;
            son2.Center = new Vector2(400, 421);
            registre.son1 = son1;
            registre.son2 = son2;


            for (int n = 0; n < 10; n++)
            {
                // Chapter n sits at X 210 + 174n, so the tenth chapter is at X 1776, well past the
                // 800-pixel width; positions are given through positionpremiere.
                chapitre = new Sprite(registre, "images/chapitre/r" + (n + 1));
                chapitre.scale = 0.48f;
                chapitre.positionpremiere = new Vector2(210 + n * 174, 221);
                listchapitre.Add(chapitre);
                // The badge image is chosen by registre.listvaleur[n], so that list needs at least
                // ten entries.
                chapitre = new Sprite(registre, "images/chapitre/s" + registre.listvaleur[n]);
                chapitre.scale = 1f;
                chapitre.positionpremiere = new Vector2(210 + n * 174, 221);
                listballon.Add(chapitre);
                
                // A lock is added for index n only when n > registre.ecranreussi: with ecranreussi
                // 2, indices 0 to 2 stay open and 3 to 9 get seven locks.
                if (1 + n > registre.ecranreussi+1)
                {
                    chapitre = new Sprite(registre, "images/chapitre/protection");
                    chapitre.scale = 0.48f;
                    chapitre.positionpremiere = new Vector2 (210 + n * 174, 221);
                    listchaine.Add(chapitre);
                }
            }

            registre.listchapitre = listchapitre;

        }

        public void Update(GameTime gameTime)
        {
            // Registre is updated before anything that reads it this frame.
            registre.Update(gameTime);
            gestionpaysage.Update(gameTime);
            gestionmanette.Update(gameTime);
            
            foreach (Sprite instance in listchaine)
            {
                instance.Update(gameTime, perimetre);
            }
            foreach (Sprite instance in listchapitre)
            {
                instance.Update(gameTime, perimetre);
            }
            foreach (Sprite instance in listballon)
            {
                instance.Update(gameTime, perimetre);
            }

            // listchaine is updated twice a frame; the locks have no movement of their own, so the
            // second update puts them at the same place as the first.
            foreach (Sprite instance in listchaine)
            {
                instance.Update(gameTime, perimetre);
            }
            

        }


        public void Draw(SpriteBatch spriteBatch)
        {
            gestionpaysage.Draw(spriteBatch);
            gestionmanette.Draw(spriteBatch);
            
            // Draw order sets layering: badges over chapter pictures, locks over both, and the
            // sound icon on top.
            foreach (Sprite instance in listchapitre)
            {
                instance.Draw(spriteBatch);
            }
            foreach (Sprite instance in listballon)
            {
                instance.Draw(spriteBatch);
            }
            foreach (Sprite instance in listchaine)
            {
                instance.Draw(spriteBatch);
            }

            if (registre.soundselection)
            {
                son1.Draw(spriteBatch);
            }
            else
            {

                son2.Draw(spriteBatch);
            } 

            

        }

        public void loadpilotage()
        {


           
        }

    }
}
