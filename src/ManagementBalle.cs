/*
 * Referees the rally and keeps the score. Each Update checks whether the racket or the player is
 * touching the ball and relaunches it, detects ground contacts from the ball's scale, and turns an
 * out ball, a double bounce, a bounce on the hitter's side or a serve fault into a point through
 * generate. generate awards the point with gestionpoint, picks the next server from the parity of
 * games played, puts ball, racket and player back in serve position and starts a short message.
 * Draw shows the effects, that message and a scoreboard of points, advantage and games for both
 * sides.
 */
using System;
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
using System.Threading;


namespace Tennis_Pro
{
    public class ManagementBalle
    {

        public Registre registre;

        public int periodicity = 197;

        public int periodicitymodele = 197;

        public int timer = 0;

        public Rectangle rectangle = new Rectangle(0, 0, 800, 480);

        public Vector2 repere = new Vector2(400, 240);

        public Vector2 positionpremiere = new Vector2(400, 376);

        public Raquette raquette;

        public Balle balle;

        public Joueur joueur;

        public Sprite message;

        public int victoire = 1;

        /// <summary>
        /// 1-based index into listmessage of the message shown after a point; 0 until the first
        /// point, while timermessage is 0 and nothing is drawn.
        /// </summary>
        public int naturemessage = 0;

        public int timermessage = 0;

        /// <summary>
        /// Point index per side, 0 to 3 shown through listmessagepoint as 0, 15, 30, 40; 4 exists
        /// only inside gestionpoint, which turns it into a game.
        /// </summary>
        public int perimetrepointraquette = 0;
        public int perimetrepointjoueur = 0;
        public int perimetrejeuraquette = 0;
        public int perimetrejeujoueur = 0;
        /// <summary>
        /// Advantage count per side at deuce: 1 shows AV, and 2 wins the game and is cleared at
        /// once.
        /// </summary>
        public int perimetresimilariteraquette = 0;
        public int perimetresimilaritejoueur = 0;

        public List<Sprite> listmessage = new List<Sprite>();
        public List<string> listmessagepoint = new List<string>();
        public List<string> listmessagesimilarite = new List<string>();
        public List<SpriteAnimation> listlumiere= new List<SpriteAnimation>();
        public List<SpriteAnimation> listlumieresuppression = new List<SpriteAnimation>();

        private SpriteAnimation lumiere;


        public List<SpriteRayon> listmissile = new List<SpriteRayon>();
        public List<SpriteRayon> listmissilesuppression = new List<SpriteRayon>();

        private SpriteRayon missile;





        public ManagementBalle( Registre registrev, Raquette raquettev, Joueur joueurv, Balle ballev)
        {
            registre = registrev;
            raquette = raquettev;
            joueur = joueurv;
            balle = ballev;
        }

        public void Load()
        {
            // The eight messages r10 to r41 fill indices 0 to 7, all at (703, 8); the two presence
            // sprites follow as indices 8 and 9, which Draw reads by number.
            for (int n = 0; n < 4; n++)
            {
                for (int m = 0; m < 2; m++)
                {
                    message = new Sprite(registre, "images/message/r" + (n + 1) + (m));
                    message.Center = new Vector2(703, 8);
                    message.scale = 0.59f;
                    listmessage.Add(message);
                }
            }
            message = new Sprite(registre, "images/message/presence");
            message.Center = new Vector2(97, 8);
            message.scale = 0.59f;
            listmessage.Add(message);
            message = new Sprite(registre, "images/message/presence");
            message.Center = new Vector2(703, 8);
            message.scale = 0.59f;
            listmessage.Add(message);
            // Indexed by the point counters: 0, 15, 30, 40, then 0 again for index 4.
            listmessagepoint.Add("0");
            listmessagepoint.Add("15");
            listmessagepoint.Add("30");
            listmessagepoint.Add("40");
            listmessagepoint.Add("0");
            listmessagesimilarite.Add("");
            listmessagesimilarite.Add("AV");
        }

        public void Update(GameTime gameTime)
        {
            timer += 1;
            // generate sets 4 and returns; the next three Updates take it to 3, 2 and 1, and at 1
            // Thread.Sleep stalls the game loop for a second while the point message is up. The
            // following Update takes it to 0 and the message stops being drawn.
            if (timermessage > 0)
            {
                timermessage -= 1;
            }
            if (timermessage == 1)
            {
                Thread.Sleep(1000);
            }
            Vector2 distanceraquette = raquette.Center - balle.Center;
            // A racket contact needs the centers within 30 pixels and no hit cooldown; since it
            // sets tempstouche, a player also within 30 pixels in the same frame is then skipped.
            if (distanceraquette.Length() < 30 && balle.tempstouche == 0)
            {
                // The ball takes the racket's movement, Center minus Centerprecedent, as its
                // direction and 1.17 times its length as speed, with a floor of 4: a 10-pixel
                // swing gives 11.7 and a 2-pixel one gives 4. A still racket leaves speed and
                // direction as they were, but the contact is still counted.
                Vector2 elanraquette = raquette.Center - raquette.Centerprecedent;
                if (elanraquette.Length() != 0)
                {
                    balle.deplacement = 1.17f * elanraquette.Length();
                    if (balle.deplacement < 4)
                    {
                        balle.deplacement = 4;
                    }
                    balle.directiondeplacement = elanraquette;
                    balle.directiondeplacement.Normalize();
                }
                // The seven-frame cooldown keeps one contact from registering again on the
                // following frames; rajoutscale 0.04 makes the ball climb.
                balle.tempstouche = 7;

                balle.rajoutscale = 0.04f;

                balle.positiontouche = 1;
                balle.rebondtouche = 0;
                balle.perimetretouche += 1;
                // Next(9) picks one of the first nine success sounds; the instance is created even
                // with sound off, but played only when soundselection is true.
                registre.soundeffectinstance = registre.listsoundeffectreussite[registre.random.Next(9)].CreateInstance();
                registre.soundeffectinstance.Volume = 1f;
                if (registre.soundselection)
                {
                registre.soundeffectinstance.Play();
                }
            }
            Vector2 distancejoueur = joueur.Center - balle.Center;
            if (distancejoueur.Length() < 30 && balle.tempstouche == 0)
            {
                // Return speed is 12 plus a random 0 to 3 + chapitre, so 12 to 15 in chapter 0 and
                // faster in later chapters.
                balle.deplacement = 12 + registre.random.Next(4 + registre.chapitre);

                // Before any bounce the shot is aimed from the player across X 410 on row 371:
                // from the left at X 410 to 628, from the right at X 192 to 410. A ball exactly at
                // X 410 matches neither test and keeps its old direction. After a bounce the
                // target spans X 187 to 627.
                if (balle.rebond == 0)
                {
                    if (balle.Center.X < 410)
                    {
                        balle.directiondeplacement = new Vector2(410 + registre.random.Next(219), 371) - joueur.Center;
                    }
                    if (balle.Center.X > 410)
                    {
                        balle.directiondeplacement = new Vector2(410 - registre.random.Next(219), 371) - joueur.Center;
                    }
                }
                else
                {
                    balle.directiondeplacement = new Vector2(187 + registre.random.Next(441), 371) - joueur.Center;
                }
                balle.directiondeplacement.Normalize();
                balle.tempstouche = 7;

                balle.rajoutscale = 0.04f;

                balle.positiontouche = 0;
                balle.rebondtouche = 0;
                balle.perimetretouche += 1;
                registre.soundeffectinstance = registre.listsoundeffectreussite[registre.random.Next(9)].CreateInstance();
                registre.soundeffectinstance.Volume = 1f;
                if (registre.soundselection)
                {
                registre.soundeffectinstance.Play();
                }
            }
            if (balle.scale < balle.rajoutmin + 0.17f)
            {
                balle.rebondservice += 1;
            }

            // From the third hit of a point rebond is set back to 2 every frame, so Balle shrinks
            // at its squared-speed rate and the player aims anywhere.
            if (balle.perimetretouche > 2)
            {
                balle.rebond = 2;
            }

            bool rebondtraite = false;
            // A ground contact is scale below rajoutmin, more than 30 pixels from both racket and
            // player, and outside the 14-frame bounce cooldown.
            if (balle.scale < balle.rajoutmin)
            {
                Vector2 distanceraquetterebond = raquette.Center - balle.Center;
                if (distanceraquetterebond.Length() > 30)
                {
                    Vector2 distancejoueurrebond = joueur.Center - balle.Center;
                    if (distancejoueurrebond.Length() > 30 && balle.tempsrebond == 0)
                    {
                        balle.rebond += 1;
                        balle.rebondtouche += 1;
                        // Y below 159 is the top half, coded 0 like a player hit; the bottom half
                        // is 1 like a racket hit, so equal values mean the ball landed on its
                        // hitter's own side.
                        if (balle.Center.Y < 159)
                        {
                            balle.positionrebond = 0;
                        }
                        else
                        {
                            balle.positionrebond = 1;
                        }
                        if (!(balle.positionrebond == balle.positiontouche))
                        {
                            // Out means off the rows 14 to 450 or outside a court that narrows
                            // toward the top: the left edge is 174 + (410 - Y) / 360 * 90, giving
                            // X 174 at Y 410 and X 264 at Y 50, and the right edge mirrors it from
                            // 647, giving 557 at Y 50.
                            if (balle.Center.Y < 14 || balle.Center.Y > 450 || balle.Center.X < 174 + (410 - balle.Center.Y) / 360 * 90 || balle.Center.X > 647 - (410 - balle.Center.Y) / 360 * 90)
                            {
                                // An out ball is judged only on the first bounce after the shot
                                // and the hitter loses: a racket shot out gives the player the
                                // point (nature 0), a player shot out gives it to the racket.
                                if (balle.rebondtouche == 1)
                                {
                                    if (balle.positiontouche == 1)
                                    {
                                        generate(0, 4);
                                        return;
                                    }
                                    if (balle.positiontouche == 0)
                                    {
                                        generate(1, 3);
                                        return;
                                    }
                                }
                            }
                            // A second bounce on the receiving side without a return wins the
                            // point for the hitter.
                            if (balle.rebondtouche == 2)
                            {
                                if (balle.positiontouche == 1)
                                {
                                    generate(1, 6);
                                    return;
                                }
                                if (balle.positiontouche == 0)
                                {
                                    generate(0, 5);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A bounce on the hitter's own side loses the point for that side.
                            if (balle.positionrebond == 1)
                            {
                                generate(0, 2);
                                return;
                            }
                            if (balle.positionrebond == 0)
                            {
                                generate(1, 1);
                                return;
                            }
                        }
                        // A bounce that decides nothing starts the 14-frame cooldown and plays one
                        // of five bounce sounds; every return above skips this and the rest of
                        // Update, effects included.
                        balle.tempsrebond = 14;
                        registre.soundeffectinstance = registre.listsoundeffectlumiere[registre.random.Next(5)].CreateInstance();
                        registre.soundeffectinstance.Volume = 1f;
                        if (registre.soundselection)
                        {
                            registre.soundeffectinstance.Play();
                        }
                        rebondtraite = true;
                    }
                }
            }

            // With exactly one hit since the point began the serve is in flight; naturetouche 1 is
            // a racket serve from the bottom and 0 a player serve from the top. The serve faults
            // if it reaches Y 117 (racket) or Y 349 (player) on the same half it was served from,
            // X below 410 when positionservice 1 placed it at X 310 and above 410 when 0 placed it
            // at 490. Failing that test, it also faults by passing Y 70 or Y 324 with no bounce
            // yet.
            if (!rebondtraite && balle.perimetretouche == 1)
            {
                if (balle.naturetouche == 1)
                {
                    if (balle.positionservice == 1)
                    {
                        if (balle.Center.Y < 117 && balle.Center.X < 410)
                        {
                            generate(0, 7);
                            return;
                        }
                        else if (balle.Center.Y < 70 && balle.rebondtouche == 0)
                        {
                            generate(0, 4);
                            return;
                        }
                    }
                    if (balle.positionservice == 0)
                    {
                        if (balle.Center.Y < 117 && balle.Center.X > 410)
                        {
                            generate(0, 7);
                            return;
                        }
                        else if (balle.Center.Y < 70 && balle.rebondtouche == 0)
                        {
                            generate(0, 4);
                            return;
                        }
                    }
                }
                if (balle.naturetouche == 0)
                {
                    if (balle.positionservice == 1)
                    {
                        if (balle.Center.Y > 349 && balle.Center.X < 410)
                        {
                            generate(1, 8);
                            return;
                        }
                        else if (balle.Center.Y > 324 && balle.rebondtouche == 0)
                        {
                            generate(1, 4);
                            return;
                        }
                    }
                    if (balle.positionservice == 0)
                    {
                        if (balle.Center.Y > 349 && balle.Center.X > 410)
                        {
                            generate(1, 8);
                            return;
                        }
                        else if (balle.Center.Y > 324 && balle.rebondtouche == 0)
                        {
                            generate(1, 4);
                            return;
                        }              
                    }
                }
            } 


            
            // Effects are updated, then removed after the loop so neither list changes while being
            // walked: missiles once timermissile passes 7, lights when their animation ends or
            // their scale passes 2.3.
            foreach (SpriteRayon instance in listmissile)
            {
                instance.Update(gameTime, registre.rectangle);
                if (instance.timermissile > 7)
                {
                    listmissilesuppression.Add(instance);
                }
            }
            foreach (SpriteRayon instance in listmissilesuppression)
            {
                listmissile.Remove(instance);
            }
            listmissilesuppression.Clear();


            foreach (SpriteAnimation instance in listlumiere)
            {
                instance.Update(gameTime, rectangle);
                if (instance.animation == false || instance.scale > 2.3f)
                {
                    listlumieresuppression.Add(instance);
                }
            }
            foreach (SpriteAnimation instance in listlumieresuppression)
            {
                listlumiere.Remove(instance);
            }
            listlumieresuppression.Clear();
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (SpriteRayon instance in listmissile)
            {
                instance.Draw(spriteBatch);

            }

            foreach (SpriteAnimation instance in listlumiere)
            {
                instance.Draw(spriteBatch);

            }
            // Index 9 and the point message both sit at (703, 8), so the message is drawn over the
            // presence sprite; naturemessage 1 to 8 maps to indices 0 to 7.
            listmessage[9].Draw(spriteBatch);
            if (timermessage != 0)
            {
                listmessage[naturemessage - 1].Draw(spriteBatch);
            }
            listmessage[8].Draw(spriteBatch);

            // Player row in red at Y 19, racket row in light green at Y 43, with points at X 41,
            // advantage at X 91 and games at X 137.
            spriteBatch.DrawString(registre.fontrecompense, listmessagepoint[perimetrepointjoueur], new Vector2(41, 19), Color.Red);
            spriteBatch.DrawString(registre.fontrecompense, listmessagepoint[perimetrepointraquette], new Vector2(41, 43), Color.LightGreen);

            spriteBatch.DrawString(registre.fontrecompense, listmessagesimilarite[perimetresimilaritejoueur], new Vector2(91, 19), Color.Red);
            spriteBatch.DrawString(registre.fontrecompense, listmessagesimilarite[perimetresimilariteraquette], new Vector2(91, 43), Color.LightGreen);

            spriteBatch.DrawString(registre.fontrecompense, perimetrejeujoueur.ToString(), new Vector2(137, 19), Color.Red);
            spriteBatch.DrawString(registre.fontrecompense, perimetrejeuraquette.ToString(), new Vector2(137, 43), Color.LightGreen);


        }
        /// <summary>
        /// Ends the point: nature 0 scores it for the player and 1 for the racket, naturemessagev
        /// picks the message, and positionservice flips so serves alternate halves.
        /// </summary>
        public void generate(int nature, int naturemessagev)
        {
            balle.positionservice += 1;
            balle.positionservice %= 2;
            raquette.Center = new Vector2(400, 430);
            naturemessage = naturemessagev;
            timermessage = 4;
                         
                if (nature == 0)
                {
                   gestionpoint(0,1); 
                }
                else
                {
                    gestionpoint(1, 0);
                }
                // nature is reused for the next server: an odd total of games makes the player
                // serve from Y 59, an even total the racket from Y 340. At no games played the
                // racket serves; after one game the player does.
                if ((perimetrejeuraquette + perimetrejeujoueur) % 2 != 0)
                {
                    nature = 0;
                }
                else
                {
                    nature = 1;
                }
                // The racket stands on the opposite half from the ball: a ball at X 490 puts it at
                // 310, a ball at 310 puts it at 490.
                if (nature == 0)
                {
                    if (balle.positionservice == 0)
                    {
                        balle.positionpremiere = new Vector2 (490,59);
                        raquette.Center.X = 310;
                    }
                    else
                    {
                        balle.positionpremiere = new Vector2(310, 59);
                        raquette.Center.X = 490;

                    }
                }
                else
                {
                    if (balle.positionservice == 0)
                    {
                        balle.positionpremiere = new Vector2(490, 340);
                        raquette.Center.X = 310;
                    }
                    else
                    {
                        balle.positionpremiere = new Vector2(310, 340);
                        raquette.Center.X = 490;

                    }
                
                }
            

            // Clears motion, height and the per-point counters; naturetouche records the server
            // for the serve-fault checks.
            balle.positionrelative = new Vector2(0, 0);
                balle.deplacement = 0;
                balle.directiondeplacement = new Vector2(0, 0);
                
                balle.scale = balle.scalemodele;
                

                balle.rajoutscale = 0;

                balle.rebond = 0;
                balle.rebondtouche = 0;
                balle.rebondservice = 0;
                balle.perimetretouche = 0;
                balle.naturetouche = nature;
                
                
                    // The player goes to the top row at the ball's X when serving, otherwise
                    // mirrored about X 410 using balle.Center as it stands now: a ball at 490
                    // gives 330.
                    joueur.Center = new Vector2(400, 1);
                    if (nature == 0)
                    {
                        joueur.Center.X = balle.Center.X;
                    }
                    else
                    {
                        joueur.Center.X = 410 - (balle.Center.X - 410);
                    }
                

                joueur.deplacement = 0;
                joueur.directiondeplacement = new Vector2(0, 0);
                




            if (nature == 0)
            {
                joueur.timerservice = 37;
            }




        }

        /// <summary>
        /// Adds the point to the flagged side. Outside deuce the point counter rises and the flag
        /// is cleared, so the deuce block sees only a point not yet spent. At 3 all, a point
        /// cancels the other side's advantage or adds to the scorer's, and a second advantage sets
        /// points to 4. Reaching 4 wins a game and resets both counters. Example: at 40-30 the
        /// trailing side scores for 40-40, its next point gives AV, and one more wins the game.
        /// </summary>
        public void gestionpoint(int pointraquette, int pointjoueur)
        {
            if (pointraquette == 1)
            {
                if (perimetrepointraquette < 4)
                {
                    if (!(perimetrepointjoueur == 3 && perimetrepointraquette == 3))
                    {
                        perimetrepointraquette++;
                        pointraquette = 0;
                    }
                }
            }
            if (pointjoueur == 1)
            {
                if (perimetrepointjoueur < 4)
                {
                    if (!(perimetrepointjoueur == 3 && perimetrepointraquette == 3))
                    {
                        perimetrepointjoueur++;
                        pointjoueur = 0;
                    }
                }
            }
            if (perimetrepointjoueur == 3 && perimetrepointraquette == 3)
            {
                if (pointraquette == 1)
                {
                    if (perimetresimilaritejoueur == 1)
                    {
                        perimetresimilaritejoueur = 0;
                    }
                    else
                    {
                        perimetresimilariteraquette++;
                    }
                }
                if (pointjoueur == 1)
                {
                    if (perimetresimilariteraquette == 1)
                    {
                        perimetresimilariteraquette = 0;
                    }
                    else
                    {
                        perimetresimilaritejoueur++;
                    }
                }
                if (perimetresimilariteraquette == 2)
                {
                    perimetrepointraquette = 4;
                    perimetresimilariteraquette = 0;
                    perimetresimilaritejoueur = 0;
                }
                if (perimetresimilaritejoueur == 2)
                {
                    perimetrepointjoueur = 4;
                    perimetresimilaritejoueur = 0;
                    perimetresimilariteraquette = 0;
                }
            }
            if (perimetrepointraquette == 4)
            {
                perimetrejeuraquette++;
                perimetrepointjoueur = 0;
                perimetrepointraquette = 0;
            }
            if (perimetrepointjoueur == 4)
            {
                perimetrejeujoueur++;
                perimetrepointjoueur = 0;
                perimetrepointraquette = 0;
            }
        }
    }
}
