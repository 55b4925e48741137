using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Tennis_Pro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TennisPro.Tests
{
    /// <summary>
    /// Starts Game1 as Program.Main does and drives it one frame at a time: the finger goes through
    /// the touch screen stand-in, and what the player sees is read from the back buffer.
    /// </summary>
    static class Jeu
    {
        public static readonly Color Intro1 = new Color(0x20, 0x30, 0x70), Intro2 = new Color(0x60, 0x20, 0x70);
        public static readonly Color Menu = new Color(0x2e, 0x7d, 0x32), Menu2 = new Color(0x1b, 0x5e, 0x20), Court = new Color(0xb5, 0x56, 0x2a);
        public static readonly Color Chapter = new Color(0xe8, 0xd4, 0x4d), Lock = new Color(0x80, 0x80, 0x80);
        public static readonly Color SoundOff = new Color(0xd3, 0x2f, 0x2f);

        /// <summary>
        /// Saves a progress of the given number of chapters won, with no results, as the game saves it.
        /// </summary>
        public static void Progress(int ecranreussi)
        {
            var registre = new Registre(null) { ecranreussi = ecranreussi };
            registre.listvaleur.AddRange(new int[40]);
            registre.savevalue();
        }

        public static Game1 Start(int frames = 1)
        {
            var game = new Game1();
            game.IsFixedTimeStep = false;
            Frames(game, frames);
            return game;
        }

        public static void Frames(Game1 game, int count)
        {
            for (int i = 0; i < count; i++)
            {
                game.RunOneFrame();
            }
        }

        /// <summary>
        /// The player sees the placeholder's colour at (x, y), give or take what drawing rounds off.
        /// </summary>
        public static void Sees(Game1 game, Color expected, int x, int y)
        {
            var data = new Color[800 * 480];
            game.GraphicsDevice.GetBackBufferData(data);
            var seen = data[y * 800 + x];
            Assert.True(Math.Abs(seen.R - expected.R) + Math.Abs(seen.G - expected.G) + Math.Abs(seen.B - expected.B) < 8, expected + " expected at " + x + "," + y + ", seen " + seen);
        }

        public static void Tap(Game1 game, int x, int y)
        {
            TouchScreen.Touch(game.Window, TouchLocationState.Pressed, new Vector2(x, y));
            Frames(game, 1);
            TouchScreen.Touch(game.Window, TouchLocationState.Released, new Vector2(x, y));
            Frames(game, 3);
        }

        /// <summary>
        /// Presses at the first point and moves through the others, one frame each, then lifts.
        /// </summary>
        public static void Drag(Game1 game, params Vector2[] points)
        {
            TouchScreen.Touch(game.Window, TouchLocationState.Pressed, points[0]);
            for (int i = 1; i < points.Length; i++)
            {
                Frames(game, 1);
                TouchScreen.Touch(game.Window, TouchLocationState.Moved, points[i]);
            }
            Frames(game, 2);
            TouchScreen.Touch(game.Window, TouchLocationState.Released, points[points.Length - 1]);
            Frames(game, 2);
        }
    }

    /// <summary>
    /// A match: Ecran2 loaded with the game's ContentManager as Game1 loads it, its pieces read
    /// from its private fields, and updated as Game1 updates it.
    /// </summary>
    class Court
    {
        public Registre registre;
        public Ecran2 ecran2;
        public Raquette raquette;
        public Balle balle;
        public Joueur joueur;
        public ManagementBalle managementballe;
        public GestionTransition gestiontransition;

        public Court(Game1 game, int chapitre)
        {
            registre = new Registre(game.Content);
            registre.Load();
            registre.getvalue();
            registre.ecranselection = 0;
            registre.chapitre = chapitre;
            ecran2 = new Ecran2(registre);
            ecran2.Load(game.Content);
            registre.generateregistre();
            raquette = Piece<Raquette>("raquette");
            balle = Piece<Balle>("balle");
            joueur = Piece<Joueur>("joueur");
            managementballe = Piece<ManagementBalle>("managementballe");
            gestiontransition = Piece<GestionTransition>("gestiontransition");
        }

        T Piece<T>(string name)
        {
            return (T)typeof(Ecran2).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ecran2);
        }

        public void Update(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                ecran2.Update(new GameTime());
            }
        }
    }
}
