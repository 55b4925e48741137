/*
 * Holds the game's shared state: the content manager, the latest touch gesture, the screen and
 * chapter being shown, a scrolling offset in Center, sounds, and the saved progress. Sprites read
 * Center and scale from it each frame, so Registre.Update should run before they update. Load
 * fills the font, sounds and stability values once, while generateregistre resets the per-screen
 * fields and reloads progress through getvalue. savevalue and getvalue share a one-value-per-line
 * file in isolated storage.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;

namespace Tennis_Pro
{
    public class Registre
    {
        public ContentManager Content;

        public GestureSample gesture;

        public bool freedrag = false;
        /// <summary>
        /// Update applies gesture.Delta only while this is true and then clears it, so the caller
        /// must set it again for each new gesture sample.
        /// </summary>
        public bool gesturevalorise = false;

        public GraphicsDevice graphicsdevice;
        public bool perimetre = true;
        public bool view = true;

        /// <summary>
        /// Update clamps Center to rectanglevillage when this is 0 and to rectanglechapitre when it
        /// is -1; any other value leaves Center unclamped.
        /// </summary>
        public int ecranselection = -1;

        public Random random = new Random();
        public bool ecrancharge = false;
        public bool paused = false;
        public bool pausedForGuide = false;
        public int ecranreussi = 0;
        public Vector3 acceleration;
        public int chapitre = 0;
        public bool soundselection = true;
        public Sprite son1, son2;
        public SpriteFont fontrecompense;
        public BackgroundMusicManager musicManager;
        public Song gameMusic;
        public int tirchataigne = 5;
        public int timerchataigne = 0;
        public int timerstabilite = 117;
        public int valeur;
        public SoundEffectInstance soundeffectinstance;
        public SoundEffect soundeffectchapitre1;
        public float scale = 1f;
        public float scalegentil = 1f;
        public float deplacement = 0f;
        public Vector2 positiondeplacement = new Vector2(248f, 311f);
        public Vector2 positiontir = new Vector2(702f, 384f);
        /// <summary>
        /// Offset that Sprite adds to every sprite's position each frame, so moving it scrolls the
        /// whole scene.
        /// </summary>
        public Vector2 Center = new Vector2(0f, 0f);
        public Vector2 directiondeplacement = new Vector2(0f, 0f);
        public Vector2 decalage = new Vector2(300, 0);
        public Point tapLocation = new Point(400, 240);
        public Point tapLocation1 = new Point(400, 240);
        public Vector2 tapvector = new Vector2(400, 240);
        public Vector2 tapvector1 = new Vector2(400, 240);

        
        public Rectangle rectangle = new Rectangle(0, 0, 800, 480);
        public Rectangle rectangleterrain = new Rectangle(-100, -310, 1000, 1100);
        /// <summary>
        /// Clamps Center to X from -1024 to 0 and Y from 0 to 512.
        /// </summary>
        public Rectangle rectanglevillage = new Rectangle(-1024, 0, 1024, 512);
        /// <summary>
        /// With a height of 1, clamping holds Center.Y between 0 and 1, so the chapter screen
        /// scrolls only horizontally, from X -1248 to 0.
        /// </summary>
        public Rectangle rectanglechapitre = new Rectangle(-1248, 0, 1248, 1);

        public List<Vector2> listposition = new List<Vector2>();
        public List<Sprite> listchapitre = new List<Sprite>();
        public List<int> liststabilite = new List<int>();
        public List<int> listvaleur = new List<int>();
        public List<SoundEffect> listsoundeffectlumiere = new List<SoundEffect>();
        public List<SoundEffect> listsoundeffectreussite = new List<SoundEffect>();


        public Registre(ContentManager Contentv)
        {
            Content = Contentv;

        }

        public void Load()
        {
            fontrecompense = Content.Load<SpriteFont>("Fonts/GameScreenFont41px");
            acceleration = Accelerometer.GetState().Acceleration;
            loadparametre();
            soundeffectchapitre1 = Content.Load<SoundEffect>("sounds/chapitre1");
            // Loads sounds/lumiere/r1 through r5.
            for (int i = 0; i < 5; i++)
            { listsoundeffectlumiere.Add(Content.Load<SoundEffect>("sounds/lumiere/r" + (i + 1).ToString())); }
            // Loads sounds/chien/r1 through r9.
            for (int i = 0; i < 9; i++)
            { listsoundeffectreussite.Add(Content.Load<SoundEffect>("sounds/chien/r" + (i + 1).ToString())); }
        }

        public void Update(GameTime gameTime)
        { 
            if (gesturevalorise == true)
            {
                // A drag is amplified: a gesture delta of (10, 0) moves Center by (34, 0).
                Center = Center + 3.4f * gesture.Delta;

            }
            gesturevalorise = false;
            acceleration = Accelerometer.GetState().Acceleration;
            // The direction is not normalized here, so the step is deplacement times its length:
            // deplacement 2 with direction (3, 4) moves Center 10 units.
            if (directiondeplacement.Length() != 0 && deplacement != 0)
            {
                Center = Center + deplacement * directiondeplacement;
            }

            // Clamping runs after both gesture and automatic movement, so neither can carry Center
            // past the screen's limits.
            if (ecranselection == 0 && perimetre == true)
            {
                gestionperimetre(rectanglevillage);
            }

            if (ecranselection == -1 && perimetre == true)
            {
                gestionperimetre(rectanglechapitre);

            }

        }
        public void Draw(SpriteBatch spriteBatch)
        { }


        // Declare a public void method named "gestionperimetre" that takes a Rectangle parameter and keeps the center inside the bounds
        public void gestionperimetre(Rectangle bounds)
        {
            // Check for collision with the left bound
            if (Center.X < bounds.Left)
            {
                // Reset position to avoid going through bound
                Center.X = bounds.Left;

            }
            // Check for collision with the right bound
            if (Center.X > bounds.Right)
            {
                // Reset position to avoid going through bound
                Center.X = bounds.Right;

            }
            // Check for collision with the top bound
            if (Center.Y < bounds.Top)
            {
                // Reset position to avoid going through bound
                Center.Y = bounds.Top;

            }
            // Check for collision with the bottom bound
            if (Center.Y > bounds.Bottom)
            {
                // Reset position to avoid going through bound
                Center.Y = bounds.Bottom;

            }
        }

        public void generateregistre()
        {
            if (ecranselection == -1)
            {
                // Centers the chosen chapter sprite on the 800-wide screen: with
                // positionpremiere.X of 1000 and zero relative offset, Center.X becomes -600 and
                // the sprite lands at 400. listchapitre must hold an entry at index chapitre.
                Center = new Vector2(-listchapitre[chapitre].positionpremiere.X + 400, 0f);
            }
            // Resets the per-screen values; getvalue also reloads the saved progress from storage.
            scale = 1f;
            getvalue();
            tirchataigne = 5;
            timerchataigne = 0;
            deplacement = 0f;
            directiondeplacement = new Vector2(0f, 0f);
        }

        public void loadparametre()
        {
            for (int i = 0; i < 43; i++)
            {
            }
            for (int i = 0; i < 20; i++)
            {
               // Gives the 20 values 117, 119, up to 155.
               liststabilite.Add(117 + i * 2);
            }
        }

        public void createprotection(Vector2 positionprotection)
        {
           
        }

        /// <summary>
        /// Writes ecranreussi, valeur and then 40 entries of listvaleur, one per line, in the order
        /// getvalue reads them; listvaleur must hold at least 40 items or the loop throws.
        /// </summary>
        public void savevalue()
        {
            IsolatedStorageFile storagefile = IsolatedStorageFile.GetUserStoreForApplication();
            // Open or create the file
            StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream("TennisPro\\ecranreussi.txt", FileMode.OpenOrCreate, storagefile));
            
            writer.WriteLine(ecranreussi.ToString());
            writer.WriteLine(valeur.ToString());
            for (int i = 0; i < 40; i++)
            {
                writer.WriteLine(listvaleur[i].ToString());
            }
            writer.Close();
        }

        public void getvalue()
        {
            IsolatedStorageFile storagefile = IsolatedStorageFile.GetUserStoreForApplication();
            // Creates the folder first so the file stream below can be opened inside it.
            storagefile.CreateDirectory("TennisPro");
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(new IsolatedStorageFileStream("TennisPro\\ecranreussi.txt", FileMode.OpenOrCreate, storagefile));
                // An empty file means no save yet: valeur and all 40 entries start at zero, while
                // ecranreussi keeps its current value.
                if (reader.EndOfStream)
                {
                    valeur = 0;
                    listvaleur.Clear();
                    for (int i = 0; i < 40; i++)
                    { listvaleur.Add(0); }
                }
                else {
                    // Reads ecranreussi, then valeur, then 40 values, matching the order savevalue
                    // writes.
                    string line = reader.ReadLine();
                    ecranreussi = int.Parse(line);
                    line = reader.ReadLine();
                    valeur = int.Parse(line);
                    listvaleur.Clear();
                    for (int i = 0; i < 40; i++)
                    {
                        line = reader.ReadLine();
                        listvaleur.Add(int.Parse(line));
                    }
                }
            }
            // A short or damaged file keeps what was read and gives zeros for the missing
            // values, so savevalue still finds 40 of them.
            catch
            {
                while (listvaleur.Count < 40)
                { listvaleur.Add(0); }
            }
            finally
            {
                if (reader != null)
                { reader.Close(); }
            }
        }

        /// <summary>
        /// A pause not started by the user, such as one for a system dialog, also sets
        /// pausedForGuide.
        /// </summary>
        public void BeginPause(bool UserInitiated)
        {
            paused = true;
            pausedForGuide = !UserInitiated;
        }

        public void EndPause()
        {
            this.pausedForGuide = false;
            paused = false;
        }
        /// <summary>
        /// Callback for an asynchronous message box; a result of 0 means the first button was
        /// chosen, which opens the marketplace for player one.
        /// </summary>
        public void PromptPurchase(IAsyncResult ar)
        {
            // Prompted for guide
            if (Guide.EndShowMessageBox(ar) == 0)
            {
                // They selected yes, try to buy
                Guide.ShowMarketplace(PlayerIndex.One);
            }

            // Whatever button was pressed, the pause taken for the dialog ends here.
            if (paused || pausedForGuide)
            {
                EndPause();
            }
        }


    }
}
