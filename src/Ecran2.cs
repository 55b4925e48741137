/*
 * Runs the match screen. Load creates the racket, the ball and the player that holds that ball,
 * then the managers in dependency order: ManagementBalle takes all three sprites and
 * GestionTransition takes ManagementBalle. Each Update refreshes Registre, moves the sprites
 * within registre.rectangle and only then runs the managers, so hit and scoring checks see this
 * frame's positions.
 */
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
    public class Ecran2
    {

        Registre registre;


        private Rectangle perimetre = new Rectangle(0, 0, 800, 480);


        public ContentManager Content;


        private bool imageSaveInProgress;

        

        private Sprite paysage;

        

        
        private Raquette raquette;
        private Joueur joueur;
        private Balle balle;
        

        private GestionPaysage gestionpaysage;
        private GestionManette gestionmanette;
        private GestionTransition gestiontransition;
        private ManagementBalle managementballe;




        public Ecran2(Registre registrev)
        {
            registre = registrev;
        }

        /// <summary>
        /// Load your menu content here
        /// </summary>
        public void Load(ContentManager Contentv)
        {
            Content = Contentv;

           

           
            raquette = new Raquette(registre, "images/paysage/raquette");
            registre.tapvector = new Vector2(400, 430);
            // positionpremiere is set before Load, and Balle.Update adds it to registre.Center to
            // place the ball.
            balle = new Balle(registre, "images/paysage/balle");
            balle.positionpremiere = new Vector2(490, 340);
            balle.Load();
            joueur = new Joueur(registre, "images/paysage/joueur"+(registre.chapitre+1), balle);
            joueur.Center = new Vector2(310, 47);
            gestionpaysage = new GestionPaysage(registre);
            gestionpaysage.Load();
            gestionmanette = new GestionManette(registre);
            gestionmanette.Load();
            managementballe = new ManagementBalle(registre, raquette, joueur, balle);
            managementballe.Load();
            // Created last because it needs the finished ManagementBalle.
            gestiontransition = new GestionTransition(registre, managementballe);
            gestiontransition.Load();

            // Resets the shared origin that Balle adds its offsets to, after every Load call above
            // has run.
            registre.Center = new Vector2(0, 0);

            

        }

        public void Update(GameTime gameTime)
        {
            registre.Update(gameTime);

            raquette.Update(gameTime, registre.rectangle);
            joueur.Update(gameTime, registre.rectangle);
            balle.Update(gameTime, registre.rectangle);
            
          

            gestionpaysage.Update(gameTime);
            gestionmanette.Update(gameTime);
            gestiontransition.Update(gameTime);
            managementballe.Update(gameTime);

           

                        
            

           

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            gestionpaysage.Draw(spriteBatch);
            gestionmanette.Draw(spriteBatch);
            // Player, ball and racket are drawn over the landscape; ball effects, score and
            // transition come last so they stay on top.
            joueur.Draw(spriteBatch);
            balle.Draw(spriteBatch);
            raquette.Draw(spriteBatch);
            managementballe.Draw(spriteBatch);
            gestiontransition.Draw(spriteBatch);
            
        }


       

    }
}
