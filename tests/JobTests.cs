/*
 * Checks the game's jobs from outside: a test saves a progress with Jeu.Progress, starts Game1 and
 * runs it frame by frame, feeds taps and drags through TouchScreen.Touch, and reads the result off
 * the back buffer with Jeu.Sees. Saved progress is shared by all tests, so each one that shows the
 * menu writes its own first, and the assembly runs its tests one at a time.
 */
using System;
using System.IO;
using Microsoft.Phone.Shell;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Tennis_Pro;
using Xunit;

namespace TennisPro.Tests
{
    /// <summary>
    /// One test a job of the game, through Game1 and the touch screen where its private screens
    /// decide.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartShowsBothIntroImagesThenTheChapterMenu()
        {
            Jeu.Progress(0);
            // Ten frames in, the first intro image fills the centre, at frame 100 the second, and
            // by frame 180 the menu, which is why the menu tests start with 185 frames.
            var game = Jeu.Start(10);
            // Jeu.Sees indexes the back buffer as y * 800 + x, so every colour check rests on this
            // size.
            Assert.Equal(new Point(800, 480), new Point(game.GraphicsDevice.PresentationParameters.BackBufferWidth, game.GraphicsDevice.PresentationParameters.BackBufferHeight));
            Jeu.Sees(game, Jeu.Intro1, 400, 240);
            Jeu.Frames(game, 90);
            Jeu.Sees(game, Jeu.Intro2, 400, 240);
            Jeu.Frames(game, 80);
            Jeu.Sees(game, Jeu.Menu, 50, 50);
        }

        [Fact]
        public void MenuUnlocksTheChapterAfterTheFurthestWon()
        {
            Jeu.Progress(1);
            var game = Jeu.Start(185);
            // Each chapter shows its best result (s0, a white placeholder) at its middle.
            Jeu.Sees(game, Color.White, 210, 221);
            Jeu.Sees(game, Jeu.Chapter, 240, 221);
            Jeu.Sees(game, Jeu.Chapter, 414, 221);
            // One chapter won opens two: the chapters at x 240 and 414 show their colour, and the
            // third, at 558, is locked.
            Jeu.Sees(game, Jeu.Lock, 558, 221);
            Jeu.Sees(game, Color.White, 400, 421);
            Jeu.Sees(game, Jeu.Menu, 50, 300);
        }

        [Fact]
        public void DragScrollsTheChaptersWithinTheirBounds()
        {
            Jeu.Progress(0);
            var game = Jeu.Start(185);
            // 50 pixels of finger move the view 170: chapter 2's lock now stands where chapter 1 was.
            Jeu.Drag(game, new Vector2(600, 100), new Vector2(550, 100));
            Jeu.Sees(game, Jeu.Lock, 250, 221);
            Jeu.Sees(game, Jeu.Menu, 127, 221);
            // Far to the left the view stops with chapter 10 at 1776 - 1248.
            Jeu.Drag(game, new Vector2(700, 100), new Vector2(600, 100), new Vector2(500, 100), new Vector2(400, 100), new Vector2(300, 100));
            Jeu.Sees(game, Jeu.Lock, 528, 221);
            Jeu.Sees(game, Jeu.Menu2, 620, 221);
            // Far to the right it stops with chapter 1 back in its place.
            Jeu.Drag(game, new Vector2(100, 100), new Vector2(300, 100), new Vector2(500, 100), new Vector2(700, 100));
            Jeu.Sees(game, Jeu.Chapter, 240, 221);
            Jeu.Sees(game, Jeu.Menu, 100, 221);
        }

        [Fact]
        public void TapOnTheSoundIconOrItsMarginFlipsTheSound()
        {
            Jeu.Progress(0);
            var game = Jeu.Start(185);
            Jeu.Tap(game, 400, 421);
            Jeu.Sees(game, Jeu.SoundOff, 400, 421);
            // A tap 50 pixels right of the icon still lands in its margin and flips it back to
            // white.
            Jeu.Tap(game, 450, 421);
            Jeu.Sees(game, Color.White, 400, 421);
        }

        [Fact]
        public void TapOnAnUnlockedChapterStartsTheMatchAndOnALockedOneNothing()
        {
            Jeu.Progress(0);
            var game = Jeu.Start(185);
            // With nothing won, chapter 2 at 384 is locked and the tap leaves the menu, while
            // chapter 1 at 210 opens the court.
            Jeu.Tap(game, 384, 221);
            Jeu.Sees(game, Jeu.Menu, 50, 300);
            Jeu.Tap(game, 210, 221);
            Jeu.Sees(game, Jeu.Court, 50, 300);
        }

        [Fact]
        public void TrialOffersThePurchaseForTheThirdChapterAndStartsNoMatch()
        {
            Jeu.Progress(2);
            var game = Jeu.Start(185);
            var output = new StringWriter();
            var console = Console.Out;
            // Guide writes the purchase box to standard output, so output is captured here and
            // restored in finally even if the tap throws.
            Console.SetOut(output);
            try
            {
                Jeu.Tap(game, 558, 221);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("Click OK to buy the game.", output.ToString());
            Jeu.Sees(game, Jeu.Menu, 50, 300);
            // The pause is lifted: the second chapter still opens its match.
            Jeu.Tap(game, 384, 221);
            Jeu.Sees(game, Jeu.Court, 50, 300);
        }

        [Fact]
        public void RacketSwungThroughTheBallSendsItAndTheOpponentReturnsIt()
        {
            var game = Jeu.Start();
            var court = new Court(game, 0);
            // The press and a first move of (-25, -51) bring the racket to (505, 369) with the
            // finger, but the ball is not yet sent.
            TouchScreen.Touch(game.Window, TouchLocationState.Pressed, new Vector2(530, 420));
            court.Update();
            TouchScreen.Touch(game.Window, TouchLocationState.Moved, new Vector2(505, 369));
            court.Update(2);
            Assert.Equal(new Vector2(505, 369), court.raquette.Center);
            Assert.Equal(0, court.balle.deplacement);
            TouchScreen.Touch(game.Window, TouchLocationState.Moved, new Vector2(500, 360));
            court.Update(2);
            // The last step is (-5, -9), of length about 10.30, so the ball leaves at 1.17 × 10.30
            // ≈ 12.05 along that direction, with the hit sound playing.
            Assert.Equal(1.17f * new Vector2(-5, -9).Length(), court.balle.deplacement, 3);
            Assert.Equal(Vector2.Normalize(new Vector2(-5, -9)), court.balle.directiondeplacement);
            Assert.Equal(SoundState.Playing, court.registre.soundeffectinstance.State);
            TouchScreen.Touch(game.Window, TouchLocationState.Released, new Vector2(500, 360));
            // Up to 100 frames wait for positiontouche to fall back to 0, the opponent's stroke;
            // the ball must then have bounced once and be heading down the screen at 12 to 15,
            // with no point scored.
            for (int i = 0; i < 100 && court.balle.positiontouche != 0; i++)
            {
                court.Update();
            }
            Assert.Equal(0, court.balle.positiontouche);
            Assert.Equal(1, court.balle.rebond);
            Assert.InRange(court.balle.deplacement, 12, 15);
            Assert.True(court.balle.directiondeplacement.Y > 0);
            Assert.Equal(0, court.managementballe.perimetrepointraquette + court.managementballe.perimetrepointjoueur);
        }

        [Fact]
        public void LeavingAndResumingKeepsTheFrameCount()
        {
            Jeu.Progress(0);
            var game = Jeu.Start(60);
            // Leaving stores the 60 frames run under "TennisPro"; 40 more frames reach the second
            // intro image, yet one frame after resuming the first image shows again, as at frame
            // 60.
            PhoneApplicationService.Current.RaiseDeactivated();
            Assert.Equal(60, PhoneApplicationService.Current.State["TennisPro"]);
            Jeu.Frames(game, 40);
            Jeu.Sees(game, Jeu.Intro2, 400, 240);
            PhoneApplicationService.Current.RaiseActivated();
            Jeu.Frames(game, 1);
            Jeu.Sees(game, Jeu.Intro1, 400, 240);
        }
    }
}
