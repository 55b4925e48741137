/*
 * Plays a frame-by-frame animation for a sprite that moves relative to registre.Center, and reads
 * taps and drags on a chapter-selection screen. SpriteAnimation must have Load called before
 * Update or Draw, since its texture list is filled there. Update then moves the sprite, optionally
 * clamps it to its own rectangle field, and steps to the next texture on a frame count.
 * GestionManetteEcran1 drains the touch gesture queue each frame. A tap on an unlocked chapter
 * sets registre so that Game1 loads the second screen, a tap near the sound button toggles sound,
 * and drags reach registre through modifyposition.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.IsolatedStorage;

namespace Tennis_Pro
{
    /// <summary>
    /// A sprite that cycles through a list of textures and moves deplacement units along
    /// directiondeplacement on each update; the direction starts straight down.
    /// </summary>
    public class SpriteAnimation : SpriteClass
    {
        public const float BounceMagnitude = 1f;
        public bool perimetre;
        public bool animationunefois;
        public int timer;
        public int indicetextures;
        public float rajoutscale;
        /// <summary>
        /// The area gestionperimetre clamps against. Update passes this field, not its bounds
        /// argument.
        /// </summary>
        public Rectangle rectangle;  
        public string imagepath;
        /// <summary>
        /// X is the number of textures loadtextures reads.
        /// </summary>
        public Vector2 imagemany;
        public Vector2 Center;
        public Vector2 positionrelative;
        public Vector2 positionpremiere;
        public Texture2D texture;
        public Registre registre;
        public Rectangle HitBounds
        {
            get
            {
                return new Rectangle((int)(Center.X - (texture.Width / 2 * scale)), (int)(Center.Y - (texture.Height / 2 * scale)), (int)(texture.Width * scale), (int)(texture.Height * scale));
            }
        }
        public bool view = true;
        public bool animation = true;
        public int periodicity = 4;
        public float deplacement = 3f;
        public float scale = 1f;
        public float rajoutmin = 0.1f;
        public float rajoutmax = 1.9f;
        public Vector2 directiondeplacement = new Vector2(0f, 1f);
        public List<Texture2D> textures = new List<Texture2D>();

        

        public SpriteAnimation(Registre registrev, string imagepathv, Vector2 imagemanyv, Vector2 positionpremierev)
        {
            registre = registrev;
            imagepath = imagepathv;
            imagemany = imagemanyv;
            positionpremiere = positionpremierev;

        }

        /// <summary>
        /// Must run before Update or Draw. texture stays null and textures stays empty until then,
        /// and ElementAt in Update would throw on an empty list.
        /// </summary>
        public void Load()
        {
            loadtextures();
            texture = textures[0];
        }

        public void Update(GameTime gameTime, Rectangle bounds)
        {
            timer = timer + 1;
            // Same motion as SpriteRayon.Update. With the default deplacement 3 and direction
            // (0,1), positionrelative.Y grows by 3 per update, which registre.scale 2 turns into 6
            // pixels on screen.
            if (directiondeplacement.Length() != 0f && deplacement != 0f)
            {
                directiondeplacement.Normalize();
                positionrelative = positionrelative + deplacement * directiondeplacement;
            }
            Center = registre.Center + positionrelative * registre.scale + positionpremiere;
            scale = MathHelper.Clamp(scale = scale + rajoutscale, rajoutmin, rajoutmax);
            if (perimetre)
            {
                gestionperimetre(rectangle);
            }
            // Starting from timer 0, the first switch comes on the 4th update. timer is then reset
            // to 1, so with periodicity 4 later switches come every 3 updates. A periodicity of 0
            // makes the modulo throw DivideByZeroException.
            if (animation && timer % periodicity == 0)
            {
                // Load already showed textures[0], so the first switch shows it again. With three
                // textures and animationunefois set, the switches show 0, 1 and 2. The index then
                // wraps to 0, animation stops and texture 2 stays on screen.
                texture = textures.ElementAt(indicetextures);
                indicetextures = (indicetextures + 1) % textures.Count;
                timer = 1;
                if (indicetextures == 0 && animationunefois)
                {
                    animation = false;
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (view)
            {
                spriteBatch.Draw(texture, Center, null, Color.White, 0f, new Vector2(texture.Width / 2, texture.Height / 2), scale, SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// Asset names are imagepath followed by 1 to N, so imagemany.X 3 loads three names ending
        /// in 1, 2 and 3. A fractional X such as 2.5 also loads three.
        /// </summary>
        public void loadtextures()
        {
            for (int index = 0; index < imagemany.X; ++index)
            {
                textures.Add(registre.Content.Load<Texture2D>(imagepath + (index + 1).ToString()));
            }
        }

        /// <summary>
        /// Unlike in SpriteRayon, Center itself is clamped to the edges with no half-size margin,
        /// so half the sprite can sit outside. positionrelative is solved back from Center, and the
        /// direction component is flipped at unchanged speed because BounceMagnitude is the
        /// constant 1.
        /// </summary>
        public void gestionperimetre(Rectangle bounds)
        {
            if (Center.X < bounds.Left)
            {
                Center.X = bounds.Left;
                positionrelative.X = (Center.X - (registre.Center.X + positionpremiere.X)) / registre.scale;
                directiondeplacement.X = directiondeplacement.X * -BounceMagnitude;
            }
            if (Center.X > bounds.Right)
            {
                Center.X = bounds.Right;
                positionrelative.X = (Center.X - (registre.Center.X + positionpremiere.X)) / registre.scale;
                directiondeplacement.X = directiondeplacement.X * -BounceMagnitude;
            }
            if (Center.Y < bounds.Top)
            {
                Center.Y = bounds.Top;
                positionrelative.Y = (Center.Y - (registre.Center.Y + positionpremiere.Y)) / registre.scale;
                directiondeplacement.Y = directiondeplacement.Y * -BounceMagnitude;
            }
            if (Center.Y > bounds.Bottom)
            {
                Center.Y = bounds.Bottom;
                positionrelative.Y = (Center.Y - (registre.Center.Y + positionpremiere.Y)) / registre.scale;
                directiondeplacement.Y = directiondeplacement.Y * -BounceMagnitude;
            }
        }

        public override Vector2 getcenter()
        {
            return Center;
        }
    }

    /// <summary>
    /// Reads touch input on the chapter-selection screen.
    /// </summary>
    public class GestionManetteEcran1
    {
        public int timer;
        public int timertir;
        public Registre registre;
        public int periodicity = 197;
        public int presse = -1;
        public int presence = 1;
        private Vector2 positiontemps = new Vector2(130f, 74f);
        private Vector2 positionregistre = new Vector2(0f, 0f);
        private Vector2 positiongentil = new Vector2(0f, 0f);
        private Vector2 tapvectordrag = new Vector2(0f, 0f);
        public Microsoft.Xna.Framework.Content.ContentManager Content;
        public Rectangle rectangle = new Rectangle(0, 0, 800, 480);
        public List<Sprite> listpilotage = new List<Sprite>();
        public List<Sprite> listfleche = new List<Sprite>();

        public GestionManetteEcran1(Registre registrev)
        {
            registre = registrev;
        }

        public void Load()
        {
            loadpilotage();
        }

        public void Update(GameTime gameTime)
        {
            timer = timer + 1;
            if (timertir > 0)
            {
                timertir = timertir - 1;
            }
            // All queued gestures are read in this loop, so none carry into the next frame.
            while (TouchPanel.IsGestureAvailable)
            {
                var gesture = TouchPanel.ReadGesture();
                if (gesture.GestureType == GestureType.Tap)
                {
                    var position = new Point((int)gesture.Position.X, (int)gesture.Position.Y);
                    int index = 0;
                    // index counts entries in registre.listchapitre, and chapters up to
                    // registre.ecranreussi can be chosen; ecranreussi 2 allows 0, 1 and 2. The
                    // loop does not stop at a hit, so overlapping rectangles would each act.
                    foreach (var llist in registre.listchapitre)
                    {
                        if (llist.HitBounds.Contains(position) && index <= registre.ecranreussi)
                        {
                            // In trial mode only chapters 0 and 1 start. A higher one pauses the
                            // game and shows a two-button prompt whose result goes to
                            // registre.PromptPurchase.
                            if (Guide.IsTrialMode && index > 1)
                            {
                                registre.BeginPause(false);
                                var Buttons = new List<string>();
                                Buttons.Add("OK");
                                Buttons.Add("Cancel");
                                Guide.BeginShowMessageBox("Level 2 Complete", "Click OK to buy the game.", Buttons, 0,
                                MessageBoxIcon.None, registre.PromptPurchase, null);
                            }
                            else
                            {
                                // Clearing ecrancharge with ecranselection 0 makes Game1.Update
                                // build Ecran2 for this chapter on its next call.
                                registre.ecranselection = 0;
                                registre.chapitre = index;
                                registre.ecrancharge = false;
                                // A new instance is created on each start at full volume, but it
                                // only plays when sound is on.
                                registre.soundeffectinstance = registre.soundeffectchapitre1.CreateInstance();
                                registre.soundeffectinstance.Volume = 1f;
                                if (registre.soundselection)
                                {
                                    registre.soundeffectinstance.Play();
                                }
                            }
                        }
                        ++index;
                    }
                    {
                        // The sound button's hit area grows by 30 pixels on every side, so a 40x40
                        // box becomes 100x100 and taps just outside the icon still count.
                        var rectangle = registre.son1.HitBounds;
                        rectangle.Inflate(30, 30);
                        if (rectangle.Contains(position))
                        {
                            // Toggles sound. Turning it off also stops the background music at
                            // once; turning it on starts nothing here.
                            registre.soundselection = !registre.soundselection;
                            if (!registre.soundselection)
                            {
                                registre.musicManager.Stop();
                            }
                        }
                    }
                }
                // Positions are truncated to whole pixels. Unlike GestionManette, this class does
                // not set registre.tapvector.
                if (gesture.GestureType == GestureType.FreeDrag)
                {
                    tapvectordrag = new Vector2(((int)gesture.Position.X), ((int)gesture.Position.Y));
                    modifyposition(tapvectordrag, gesture);
                }
                if (gesture.GestureType == GestureType.DragComplete)
                {
                    registre.freedrag = false;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {

        }

        public void loadpilotage()
        {

        }

        /// <summary>
        /// Hands the raw gesture to registre and flags a drag in progress; DragComplete in Update
        /// clears freedrag again. The tapvector argument is not used.
        /// </summary>
        public void modifyposition(Vector2 tapvector, GestureSample gesture)
        {
            registre.gesturevalorise = true;
            registre.gesture = gesture;
            registre.freedrag = true;

        }
    }
}
