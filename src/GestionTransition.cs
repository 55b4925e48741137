/*
 * Shows the end-of-match message and, after a short countdown, leaves the match screen. Each
 * Update compares the two scores held by the ManagementBalle instance, and when one side has more
 * than five and leads by more than one, it starts a countdown and raises the flag that Draw reads.
 * When the countdown ends, a racket win unlocks the next screen, keeps the best tirchataigne score
 * and saves through registre. After either result the screen selection is cleared and any sound
 * stops. Load must run before Draw, because it creates both message sprites.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Phone.Shell;
using System;
using Microsoft.Phone.Info;
using System.IO.IsolatedStorage;
#endregion

namespace Tennis_Pro {
    public class GestionTransition {
        #region Variables

        public bool rajoutmaison = true;

        public bool messagegentilview;
        public bool messagemechantview;

        //Calcul du temps de jeu global
        public int timer = 0;

        //Cadence de lancé des pierres
        public int periodicity = 30;

        public int periodicitymodele;

        public float deplacement = 3.0f;

        public int timerliaison;

        public int nature; //Permet de savoir quelle maison terminer 

        public Rectangle rectangle = new Rectangle(0, 0, 800, 480);
        public Sprite galaxie;

        public Registre registre;
        Sprite messagegentil;
        Sprite messagemechant;
        public ManagementBalle managementballe; //de ManagementCollision
        public ContentManager Content;

        #endregion

        #region Constructor

        public GestionTransition(Registre registrev, ManagementBalle managementballev) {
            this.registre = registrev;
            this.Content = registre.Content;
            this.managementballe = managementballev;
        }
        #endregion

        #region Load

        public void Load() {
            periodicitymodele = periodicity;

            //Petite valeure gentille pour le joueur
            messagegentil = new Sprite(registre, "images/message/victoireraquette"); 
            messagegentil.Center = new Vector2(400, 240);
            messagegentil.scale = 1;

            messagemechant = new Sprite(registre, "images/message/victoirejoueur"); 
            messagemechant.Center = new Vector2(400, 240);
            messagemechant.scale = 1;
        }
        #endregion

        #region Update
        public void Update(GameTime gameTime) {

            timer++;

            if (timerliaison > 0) {
                timerliaison--;
            }
            // Because the countdown is decremented first, this block runs once, on the frame the
            // value drops from 2 to 1.
            if (timerliaison == 1) {

                if (messagegentilview == true) {
                    // The next screen unlocks only when the chapter just won is the furthest one
                    // reached, and no further once ecranreussi passes 47. For example, with
                    // chapitre 5 and ecranreussi 5, it becomes 6.
                    if(registre.chapitre == registre.ecranreussi && registre.ecranreussi <= 47)
                    {
                        registre.ecranreussi++;
                    }
                    // listvaleur keeps the highest tirchataigne reached in each chapter.
                    if (registre.listvaleur[registre.chapitre] < registre.tirchataigne) {
                        registre.listvaleur[registre.chapitre] = registre.tirchataigne;
                    }
                    registre.savevalue();
                }
                registre.ecranselection = -1;
                registre.ecrancharge = false;

                if (registre.soundeffectinstance != null) {
                    registre.soundeffectinstance.Stop();
                }
            }

            // With scores of 6 for the player and 4 for the racket, the gap is 2, so the player's
            // message starts. The timerliaison == 0 test stops a running countdown from
            // restarting.
            if(managementballe.perimetrejeujoueur>5 && Math.Abs(managementballe.perimetrejeujoueur - managementballe.perimetrejeuraquette)>1 && managementballe.perimetrejeujoueur - managementballe.perimetrejeuraquette>0 && timerliaison == 0)
            {
                messagemechantview = true;
                timerliaison = 59;
            }
            if (managementballe.perimetrejeuraquette > 5 && Math.Abs(managementballe.perimetrejeujoueur - managementballe.perimetrejeuraquette) > 1 && managementballe.perimetrejeuraquette - managementballe.perimetrejeujoueur > 0 && timerliaison == 0) {
            
                messagegentilview = true;
                // A racket win waits 114 frames before leaving, against 59 for a player win.
                timerliaison = 114;
            }

        }
        #endregion

        #region Draw
        /// <summary>
        /// Each raised flag draws its own message.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch) {
            if(messagegentilview == true)
            {
                messagegentil.Draw(spriteBatch);
            }
            if (messagemechantview == true) {
                messagemechant.Draw(spriteBatch);
            }
        }
        #endregion
    }
}
