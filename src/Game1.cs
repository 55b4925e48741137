/*
 * Runs the game loop of a landscape 800x480 phone game. Game1 shows two splash images timed by a
 * frame counter, then builds and drives one of two screens chosen by registre.ecranselection, and
 * rebuilds a screen whenever registre.ecrancharge is cleared. Registre is the shared state that
 * every class here reads and writes. GestionManette copies drag positions into registre.tapvector,
 * and Raquette.Update copies that vector into its Center, so the racket follows the finger.
 * SpriteRayon and the background sprites of GestionPaysageEcran1 are placed relative to
 * registre.Center and registre.scale. The Back key returns to the first screen, or exits the game
 * when that screen is already showing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Phone.Shell;
using System.IO.IsolatedStorage;

namespace Tennis_Pro
{
    /// <summary>
    /// A sprite placed relative to registre.Center that can drift along a direction, grow or shrink
    /// each frame and bounce off a rectangle; it is drawn almost transparent, at a size that
    /// changes randomly every frame.
    /// </summary>
    public class SpriteRayon : SpriteClass
    {
        /// <summary>
        /// When true, Update clamps the sprite inside the bounds passed to it and bounces it off
        /// the edges.
        /// </summary>
        public bool perimetre;
        public bool view = true;
        public int timermissile;
        public float scale = 1f;
        /// <summary>
        /// Added to scale on every Update, then clamped to the range rajoutmin to rajoutmax; a
        /// negative value shrinks the sprite.
        /// </summary>
        public float rajoutscale;
        public float rajoutmin = 0.4f;
        public float rajoutmax = 1.9f;
        public float BounceMagnitude = 1f;
        public float deplacement;
        /// <summary>
        /// Upper limit for the random draw size in Draw; see the comment there.
        /// </summary>
        public float reglagesize = 10f;
        public string imagepath;
        public Vector2 Center;
        /// <summary>
        /// Offset from registre.Center in unscaled units; Update multiplies it by registre.scale
        /// when it computes Center.
        /// </summary>
        public Vector2 positionrelative;
        /// <summary>
        /// Fixed screen offset added after scaling, so registre.scale does not change it.
        /// </summary>
        public Vector2 positionpremiere;
        public Vector2 directiondeplacement = new Vector2(0f, 0f);
        public Texture2D texture;
        public Registre registre;
        public Rectangle HitBounds
        {
            get
            {
                // The texture's half-size uses integer division before scaling. A 65-pixel-wide
                // texture at scale 2 gives a left edge 64 pixels from Center but a width of 130.
                // This box uses the scale field, not the random size used in Draw.
                return new Rectangle((int)(Center.X - (texture.Width / 2 * scale)), (int)(Center.Y - (texture.Height / 2 * scale)), (int)(texture.Width * scale), (int)(texture.Height * scale));
            }
        }

        public SpriteRayon(Registre registrev, string imagepathv)
        {
            registre = registrev;
            imagepath = imagepathv;
            // The texture is loaded in the constructor, so HitBounds and Draw work at once; a
            // missing asset makes ContentManager.Load throw here.
            texture = registre.Content.Load<Texture2D>(imagepath);
        }

        public void Update(GameTime gameTime, Rectangle bounds)
        {
            timermissile++;
            // Normalizing keeps the step equal to deplacement whatever length the direction has,
            // and the zero-length check avoids normalizing a zero vector into NaN. With
            // deplacement 7 and direction (3,4), positionrelative moves by (4.2, 5.6).
            if (directiondeplacement.Length() != 0f && deplacement != 0f)
            {
                directiondeplacement.Normalize();
                positionrelative = positionrelative + deplacement * directiondeplacement;
            }
            // The screen position is rebuilt from the offsets every frame. Center (400,240),
            // positionrelative (10,0), registre.scale 2 and positionpremiere (0,0) give (420,240).
            Center = registre.Center + positionrelative * registre.scale + positionpremiere;
            // With rajoutscale 0.1 and scale 1.85, the sum 1.95 is clamped to 1.9.
            scale = MathHelper.Clamp(scale = scale + rajoutscale, rajoutmin, rajoutmax);
            // Bounds are checked after Center is rebuilt, so Draw uses the clamped position.
            if (perimetre)
            {
                gestionperimetre(bounds);
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (view)
            {
                // The draw size: with reglagesize 10, Next(10) gives 0 to 9, so the size flickers
                // between 0.1 and 1.0 each frame. A reglagesize below 1 makes Next return 0 and
                // fixes the size at 0.1, and a negative value throws.
                var size = (float)((1 + registre.random.Next((int)reglagesize)) / 10.0);
                // The tint keeps white's colour channels with an alpha of 3. The origin at the
                // texture's middle makes Center the drawn centre.
                spriteBatch.Draw(texture, Center, null, new Color((int)Color.White.R, (int)Color.White.G, (int)Color.White.B, 3), 0, new Vector2(texture.Width / 2, texture.Height / 2), size, SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// Keeps the hit box inside bounds. Center is pulled in by half the box's width or height.
        /// positionrelative is then solved back from the Center formula in Update, so the next
        /// frame starts from the clamped spot. The matching direction component is reversed and
        /// multiplied by BounceMagnitude.
        /// </summary>
        public void gestionperimetre(Rectangle bounds)
        {
            if (Center.X < bounds.Left + HitBounds.Width / 2)
            {
                Center.X = bounds.Left + HitBounds.Width / 2;
                positionrelative.X = (Center.X - (registre.Center.X + this.positionpremiere.X)) / registre.scale;
                directiondeplacement.X = directiondeplacement.X * -BounceMagnitude;
            }
            if (Center.X > bounds.Right - HitBounds.Width / 2)
            {
                Center.X = bounds.Right - HitBounds.Width / 2;
                positionrelative.X = (Center.X - (registre.Center.X + this.positionpremiere.X)) / registre.scale;
                directiondeplacement.X = directiondeplacement.X * -BounceMagnitude;
            }
            if (Center.Y < bounds.Top + HitBounds.Height / 2)
            {
                Center.Y = bounds.Top + HitBounds.Height / 2;
                positionrelative.Y = (Center.Y - (registre.Center.Y + this.positionpremiere.Y)) / registre.scale;
                directiondeplacement.Y = directiondeplacement.Y * -BounceMagnitude;
            }
            if (Center.Y > bounds.Bottom - HitBounds.Height / 2)
            {
                Center.Y = bounds.Bottom - HitBounds.Height / 2;
                positionrelative.Y = (Center.Y - (registre.Center.Y + this.positionpremiere.Y)) / registre.scale;
                directiondeplacement.Y = directiondeplacement.Y * -BounceMagnitude;
            }
        }

        public override Vector2 getcenter()
        {
            return Center;
        }
    }

    /// <summary>
    /// Holds background sprites: two images placed 1024 units apart, updated against an 800x400
    /// rectangle and drawn in list order.
    /// </summary>
    public class GestionPaysageEcran1
    {
        public int timer;
        public int periodicity = 197;
        public int balleperimetre = 3;
        public float balledeplacement = 7f;
        public Registre registre;
        private Sprite gentil;
        public Microsoft.Xna.Framework.Content.ContentManager Content;
        public Rectangle rectangle = new Rectangle(0, 0, 800, 400);
        public List<Sprite> listgentil = new List<Sprite>();
        public List<Sprite> listgentilsuppression = new List<Sprite>();

        public GestionPaysageEcran1(Registre registrev)
        {
            registre = registrev;
        }

        public void Load()
        {
            // Loads images/paysage/r11 and r12 at x offsets 512 and 1536, both at y 240, and gives
            // them no motion.
            for (int index = 0; index < 2; ++index)
            {
                gentil = new Sprite(registre, "images/paysage/r1" + (index + 1).ToString());
                gentil.positionpremiere = new Vector2(512 + 1024 * index, 240f);
                gentil.deplacement = 0f;
                gentil.directiondeplacement = new Vector2(0.0f, 0.0f);
                gentil.Center = registre.Center + gentil.positionpremiere;
                listgentil.Add(gentil);
            }
        }

        public void Update(GameTime gameTime)
        {
            timer = timer + 1;
            foreach (var gentil in listgentil)
            {
                gentil.Update(gameTime, rectangle);
            }
            // Removals are applied only after the update loop, because removing from listgentil
            // inside the foreach above would throw InvalidOperationException. The queue is then
            // cleared so nothing is removed twice.
            foreach (var gentilsuppression in listgentilsuppression)
            {
                listgentil.Remove(gentilsuppression);
            }
            listgentilsuppression.Clear();
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (var gentil in listgentil)
            {
                gentil.Draw(spriteBatch);
            }
        }
    }

    /// <summary>
    /// A racket sprite that follows the last drag position stored in registre.tapvector and grows
    /// as it moves down the screen.
    /// </summary>
    public class Raquette : SpriteClass
    {
        public bool perimetre;
        public bool view = true;
        public int timerdeplacement;
        public int tempsdeplacement;
        public int naturejardin;
        public float scale = 1f;
        public float rajoutscale;
        public float rajoutmin = 0.1f;
        public float rajoutmax = 1.9f;
        public float BounceMagnitude = 1f;
        public float deplacement;
        public string imagepath;
        public Vector2 Center;
        public Vector2 Centerprecedent;
        public Vector2 positionrelative;
        public Vector2 positionpremiere;
        public Vector2 directiondeplacement = new Vector2(0f, 0f);
        public Vector2 cadre = new Vector2(1f, 1f);
        public Texture2D texture;
        /// <summary>
        /// Flip flags passed to SpriteBatch.Draw.
        /// </summary>
        public SpriteEffects visuel;
        public Registre registre;
        public Rectangle HitBounds
        {
            get
            {
                return new Rectangle((int)(Center.X - (texture.Width / 2 * scale)), (int)(Center.Y - (texture.Height / 2 * scale)), (int)(texture.Width * scale), (int)(texture.Height * scale));
            }
        }

        public Raquette(Registre registrev, string imagepathv)
        {
            registre = registrev;
            imagepath = imagepathv;
            texture = registre.Content.Load<Texture2D>(imagepath);
            // positionpremiere is still zero here, so the racket starts at registre.Center, and
            // Centerprecedent equals Center so the first frame shows no motion.
            Center = registre.Center + positionpremiere;
            Centerprecedent = Center;
        }

        public void Update(GameTime gameTime, Rectangle bounds)
        {
            // Counts down to zero and stops there; it never goes negative.
            if (timerdeplacement > 0)
            {
                timerdeplacement = timerdeplacement - 1;
            }
            // Centerprecedent keeps the previous frame's position before Center is overwritten, so
            // Center minus Centerprecedent is the racket's movement over one frame.
            Centerprecedent = Center;
            // The position comes straight from registre.tapvector. positionrelative, deplacement
            // and directiondeplacement play no part here.
            Center = registre.tapvector ;
            // Size grows linearly with height: Y 0 gives 0.395, Y 240 gives 0.5925 and Y 480 gives
            // 0.79. rajoutscale and its limits are not applied here.
            scale = 0.5f* (1+Center.Y/480) * 0.79f;

            if (perimetre)
            {
                gestionperimetre(bounds);
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (view)
            {
                {
                    spriteBatch.Draw(texture, Center, null, Color.White, 0, new Vector2(texture.Width / 2, texture.Height / 2),scale, visuel, 0);
                }
            }
        }

        /// <summary>
        /// Same clamp as SpriteRayon.gestionperimetre, except that positionrelative is not divided
        /// by registre.scale. Since Update takes Center from registre.tapvector, the clamped Center
        /// is what the current frame draws.
        /// </summary>
        public void gestionperimetre(Rectangle bounds)
        {
            if (Center.X < bounds.Left + HitBounds.Width / 2)
            {
                Center.X = bounds.Left + HitBounds.Width / 2;
                positionrelative.X = Center.X - (registre.Center.X + this.positionpremiere.X);
                directiondeplacement.X = directiondeplacement.X * -BounceMagnitude;
            }
            if (Center.X > bounds.Right - HitBounds.Width / 2)
            {
                Center.X = bounds.Right - HitBounds.Width / 2;
                positionrelative.X = Center.X - (registre.Center.X + this.positionpremiere.X);
                directiondeplacement.X = directiondeplacement.X * -BounceMagnitude;
            }
            if (Center.Y < bounds.Top + HitBounds.Height / 2)
            {
                Center.Y = bounds.Top + HitBounds.Height / 2;
                positionrelative.Y = Center.Y - (registre.Center.Y + this.positionpremiere.Y);
                directiondeplacement.Y = directiondeplacement.Y * -BounceMagnitude;
            }
            if (Center.Y > bounds.Bottom - HitBounds.Height / 2)
            {
                Center.Y = bounds.Bottom - HitBounds.Height / 2;
                positionrelative.Y = Center.Y - (registre.Center.Y + this.positionpremiere.Y);
                directiondeplacement.Y = directiondeplacement.Y * -BounceMagnitude;
            }
        }

        public override Vector2 getcenter()
        {
            return Center;
        }
    }

    /// <summary>
    /// Sets up an 800x480 landscape full-screen display at about 30 updates a second, shows two
    /// splash images, then loads and runs the selected screen.
    /// </summary>
    public class Game1 : Game
    {
        public bool isTrial;
        /// <summary>
        /// Counts unpaused Update calls. It drives the splash timing in Update and Draw and is
        /// saved and restored across deactivation.
        /// </summary>
        int timer;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        bool imageSaveInProgress;
        /// <summary>
        /// Escape state from the last Update, so a key held down acts only once.
        /// </summary>
        bool escapeprecedent;
        Registre registre;
        Ecran1 ecran1;
        Ecran2 ecran2;
        Microsoft.Xna.Framework.Media.Song gameMusic;
        Microsoft.Phone.Shell.PhoneApplicationService service;
        BackgroundMusicManager musicManager;
        /// <summary>
        /// Frame counts for the splash: image one shows for p1 frames and image two until p1 + p2.
        /// At 30 frames a second that is about 2.3 s and 3.3 s.
        /// </summary>
        int p1=70;
        int p2=100;
        int p3 = 3;
        int p4 = 3;
        int p5 = 100;

        List<Sprite> presentations = new List<Sprite>();

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            this.graphics.IsFullScreen = true;
            this.graphics.SupportedOrientations = DisplayOrientation.LandscapeLeft;
            this.graphics.PreferredBackBufferWidth = 800;
            this.graphics.PreferredBackBufferHeight = 480;


            // Create our background music manager.
            this.musicManager = new BackgroundMusicManager(this);

            // Wire events on the music manager to let us know if we're going to miss
            // out on audio due to the user's background music or a launch error.
            this.musicManager.PromptGameHasControl += new EventHandler<EventArgs>(
                MusicManagerPromptGameHasControl);
            this.musicManager.PlaybackFailed += new EventHandler<EventArgs>(
                MusicManagerPlaybackFailed);

            // Since we'll be playing music from inside this game, we want to add its
            // component so it will be managed across deactivation and reactivation.
            Components.Add(musicManager);

            service = PhoneApplicationService.Current;
            service.Activated += service_Activated;
            service.Deactivated += service_Deactivated;
            // 333333 ticks of 100 ns is about 33.3 ms, so Update runs about 30 times a second.
            // Every frame counter in this file counts in thirtieths of a second.
            this.TargetElapsedTime = TimeSpan.FromTicks(333333);
        }
        protected override void Initialize()
        {
            // ReadGesture returns only the gesture types listed here. The input classes rely on
            // this for Tap, FreeDrag and DragComplete.
            TouchPanel.EnabledGestures = GestureType.Tap | GestureType.DoubleTap | GestureType.Hold | GestureType.FreeDrag | GestureType.Pinch | GestureType.Flick | GestureType.DragComplete;
            Accelerometer.Initialize();
            base.Initialize();
        }
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Read once here; nothing in this class updates it later.
            this.isTrial = Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode;
            // Registre must exist before the presentation sprites, since each Sprite is built with
            // it. musicManager and graphicsdevice are handed over after its Load and getvalue
            // calls.
            registre = new Registre(Content);
            registre.Load();
            registre.getvalue();
            registre.musicManager = this.musicManager;
            registre.graphicsdevice = GraphicsDevice;
            for (int index = 0; index < 2; ++index)
            {
                presentations.Add(new Sprite(registre, "images/presentation/presentation" + (index + 1).ToString()));
                presentations[index].scale = 1.017f;
                // (400,240) is the middle of the 800x480 back buffer, and the scale of 1.017
                // enlarges the images slightly.
                presentations[index].Center = new Vector2(400f, 240f);
            }
        }
        protected override void UnloadContent()
        {
        }
        protected override void Update(GameTime gameTime)
        {
            // Escape stands for the phone's Back key on the desktop; a key held down acts once.
            bool escape = Keyboard.GetState().IsKeyDown(Keys.Escape);
            if (Microsoft.Xna.Framework.Input.GamePad.GetState(PlayerIndex.One).Buttons.Back == Microsoft.Xna.Framework.Input.ButtonState.Pressed || (escape && !escapeprecedent))
            {
                // Any screen other than the first returns to it. Setting ecranselection to -1 and
                // ecrancharge to false makes the loading branch below build a fresh Ecran1, and
                // any sound effect instance is stopped.
                if (registre.ecranselection != -1)
                {
                    registre.ecranselection = -1;
                    registre.ecrancharge = false;
                    if (registre.soundeffectinstance != null)
                    {
                        registre.soundeffectinstance.Stop();
                    }
                }
                else
                {
                    Exit();
                }
            }
            escapeprecedent = escape;
            // While paused, nothing advances: the timer, the screens and base.Update are all
            // skipped, and base.Update also updates components such as the music manager.
            if (!registre.paused)
            {
                timer = timer + 1;
                // Screens start at timer 169 (p1 + p2 - 2 = 168). Draw begins drawing them on that
                // same frame.
                if (timer > p1 + p2 - 2)
                {
                    // A screen updates only once it is loaded, so a screen loaded below first
                    // updates on the next call.
                    if (registre.ecrancharge && registre.ecranselection == -1)
                    {
                        ecran1.Update(gameTime);
                    }
                    if (registre.ecrancharge && registre.ecranselection == 0)
                    {
                        ecran2.Update(gameTime);
                    }
                    // Builds the screen named by ecranselection whenever ecrancharge is false: -1
                    // is Ecran1 and 0 is Ecran2. ecrancharge is set true for any other value too,
                    // so nothing is retried.
                    if (!registre.ecrancharge)
                    {
                        if (registre.ecranselection == -1)
                        {
                            ecran1 = new Ecran1(registre);
                            ecran1.Load(Content);
                            registre.generateregistre();
                        }
                        if (registre.ecranselection == 0)
                        {
                            ecran2 = new Ecran2(registre);
                            ecran2.Load(Content);
                            registre.generateregistre();
                        }
                        registre.ecrancharge = true;
                    }
                }
                base.Update(gameTime);
            }
        }
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();
            {
                // With p1 70 and p2 100, timer 0 to 69 draws image one, 69 to 169 image two, and
                // 169 on the screen. Frames 69 and 169 draw two layers, with the later one on top.
                if (timer < p1)
                {
                    presentations[0].Draw(spriteBatch);
                }
                if (timer > p1 - 2 && timer < p1 + p2)
                {
                    presentations[1].Draw(spriteBatch);
                }
                if (timer > p1 + p2 - 2)
                {
                    if (registre.ecranselection == -1)
                    {
                        ecran1.Draw(spriteBatch);
                    }
                    if (registre.ecranselection == 0)
                    {
                        ecran2.Draw(spriteBatch);
                    }
                }
            }
            spriteBatch.End();
            base.Draw(gameTime);
        }
        /// <summary>
        /// Restores the splash timer saved on deactivation, so the sequence resumes instead of
        /// restarting. The cast expects an int stored under "TennisPro".
        /// </summary>
        void service_Activated(object sender, Microsoft.Phone.Shell.ActivatedEventArgs e)
        {
            this.timer = (Int32)PhoneApplicationService.Current.State["TennisPro"];
        }
        void service_Deactivated(object sender, Microsoft.Phone.Shell.DeactivatedEventArgs e)
        {
            // Stores the timer in the phone's transient state, which service_Activated reads back
            // under the same key.
            PhoneApplicationService.Current.State["TennisPro"] = this.timer;
        }

        void MusicManagerPromptGameHasControl(object sender, EventArgs e)
        {
            // Asks whether to stop the user's own music; button 0 is Yes. selected is null when
            // the box is dismissed without a choice, and then the music keeps playing.
            Microsoft.Xna.Framework.GamerServices.Guide.BeginShowMessageBox(
                "Use game music?",
                "Would you like to turn off your music to listen to the game's music?",
                new string[] { "Yes", "No" }, 0, Microsoft.Xna.Framework.GamerServices.MessageBoxIcon.None,
                result =>
                {
                    var selected = Microsoft.Xna.Framework.GamerServices.Guide.EndShowMessageBox(result);
                    if (selected != null && selected.Value == 0)
                    {
                        MediaPlayer.Stop();
                    }
                }, null);
        }

        /// <summary>
        /// Only informs the player; nothing is retried.
        /// </summary>
        void MusicManagerPlaybackFailed(object sender, EventArgs e)
        {
            Microsoft.Xna.Framework.GamerServices.Guide.BeginShowMessageBox(
                "Music playback failed",
                "Music playback cannot begin if the phone is connected to a PC running Zune.",
                new string[] { "Ok" }, 0, Microsoft.Xna.Framework.GamerServices.MessageBoxIcon.None,
                null, null);
        }
    }

    /// <summary>
    /// Reads drag input. Each frame it updates its sprites, then drains the gesture queue. While
    /// registre.tirchataigne is positive, it copies FreeDrag positions into registre.tapvector and
    /// clears registre.freedrag when a drag ends.
    /// </summary>
    public class GestionManette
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

        public GestionManette(Registre registrev)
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
            // timertir counts down to zero and stops there.
            if (timertir > 0)
            {
                timertir = timertir - 1;
            }
            foreach (var pilotage in listpilotage)
            {
                pilotage.Update(gameTime, rectangle);
            }
            foreach (var fleche in listfleche)
            {
                fleche.Update(gameTime, rectangle);
            }
            // ReadGesture removes each sample from the shared queue. Looping until none are left
            // handles every gesture of the frame and leaves none for a later reader.
            while (TouchPanel.IsGestureAvailable)
            {
                GestureSample gesture = TouchPanel.ReadGesture();
                if (gesture.GestureType == GestureType.FreeDrag && registre.tirchataigne > 0)
                {
                    // Positions are truncated to whole pixels, and Raquette.Update copies this
                    // vector into its Center.
                    registre.tapvector = new Vector2(((int)gesture.Position.X), ((int)gesture.Position.Y));
                    modifyposition(tapvectordrag, gesture);
                }
                if (gesture.GestureType == GestureType.DragComplete && registre.tirchataigne > 0)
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

        public void modifyposition(Vector2 tapvector, GestureSample gesture)
        {
        }

        public void modifypositiontir(Vector2 tapvector)
        {
        }
    }
}
