/*
 * Tests the match rules below the screens: most tests build a Court for a chapter from a one-frame
 * Game1 and drive its pieces directly, calling gestionpoint, generate or Update and reading their
 * public counters. Saved progress goes through Registre.savevalue and is read back with a fresh
 * Registre, so assertions see what storage holds rather than the match's own copy.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using Microsoft.Xna.Framework;
using Tennis_Pro;
using Xunit;

namespace TennisPro.Tests
{
    /// <summary>
    /// The rules that the match, its score and the saved progress rest on, through the court's
    /// pieces.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void PointsCountToGamesThroughDeuceAndAdvantage()
        {
            var court = new Court(Jeu.Start(), 0);
            var score = court.managementballe;
            // Shown builds the scoreboard racket side first: each side is a point label from
            // listmessagepoint plus an advantage label from listmessagesimilarite, indexed by that
            // side's counters.
            string Shown() => score.listmessagepoint[score.perimetrepointraquette] + score.listmessagesimilarite[score.perimetresimilariteraquette] + "-" + score.listmessagepoint[score.perimetrepointjoueur] + score.listmessagesimilarite[score.perimetresimilaritejoueur];
            score.gestionpoint(1, 0);
            Assert.Equal("15-0", Shown());
            score.gestionpoint(1, 0);
            score.gestionpoint(0, 1);
            score.gestionpoint(1, 0);
            Assert.Equal("40-15", Shown());
            score.gestionpoint(1, 0);
            Assert.Equal("0-0", Shown());
            Assert.Equal(1, score.perimetrejeuraquette);
            for (int i = 0; i < 3; i++)
            {
                score.gestionpoint(1, 0);
                score.gestionpoint(0, 1);
            }
            Assert.Equal("40-40", Shown());
            // From 40-40 the point's winner takes the advantage, a point for the other side
            // returns to 40-40, and a side holding the advantage that wins again takes the game;
            // the last three opponent points trace deuce, advantage, game at 1-1.
            score.gestionpoint(0, 1);
            Assert.Equal("40-40AV", Shown());
            score.gestionpoint(1, 0);
            Assert.Equal("40-40", Shown());
            score.gestionpoint(1, 0);
            Assert.Equal("40AV-40", Shown());
            score.gestionpoint(0, 1);
            score.gestionpoint(0, 1);
            score.gestionpoint(0, 1);
            Assert.Equal("0-0", Shown());
            Assert.Equal(1, score.perimetrejeuraquette);
            Assert.Equal(1, score.perimetrejeujoueur);
        }

        /// <summary>
        /// Lets the ball be at (x, y), low enough to touch the ground when low is set, after a
        /// stroke by the racket (1) or the opponent (0), and tells who wins the point.
        /// </summary>
        static string Point(Court court, float x, float y, bool low, int positiontouche, int rebondtouche = 0, int perimetretouche = 2)
        {
            var score = court.managementballe;
            // Both point counters are cleared so that a won point reads as exactly 1 and the
            // winner is the side whose counter moved.
            score.perimetrepointraquette = score.perimetrepointjoueur = 0;
            court.balle.Center = new Vector2(x, y);
            // A scale of 0.3 puts the ball low enough to meet the ground; 0.6 keeps it above.
            court.balle.scale = low ? 0.3f : 0.6f;
            court.balle.positiontouche = positiontouche;
            court.balle.rebondtouche = rebondtouche;
            court.balle.perimetretouche = perimetretouche;
            court.balle.tempsrebond = 0;
            // The racket and opponent go to opposite corners, away from every ball position tested
            // here.
            court.raquette.Center = new Vector2(0, 479);
            court.joueur.Center = new Vector2(799, 0);
            score.Update(new GameTime());
            // The result names the winner and naturemessage, the code of the fault, or "none" when
            // the point goes on.
            return score.perimetrepointraquette == 1 ? "racket " + score.naturemessage : score.perimetrepointjoueur == 1 ? "opponent " + score.naturemessage : "none";
        }

        [Fact]
        public void EachFaultEndsThePointForTheRightSide()
        {
            var court = new Court(Jeu.Start(), 0);
            // A ground touch in the bottom half (y 300) after a racket stroke, or in the top half
            // (y 100) after an opponent stroke, gives the point to the other side.
            Assert.Equal("opponent 2", Point(court, 400, 300, true, 1));
            Assert.Equal("racket 1", Point(court, 400, 100, true, 0));
            Assert.Equal("opponent 4", Point(court, 200, 60, true, 1));
            Assert.Equal("racket 3", Point(court, 700, 300, true, 0));
            // The racket's ball on its first bounce at (400, 100) plays on; with rebondtouche 1, a
            // second bounce there, the racket wins.
            Assert.Equal("none", Point(court, 400, 100, true, 1));
            Assert.Equal("racket 6", Point(court, 400, 100, true, 1, 1));
            Assert.Equal("opponent 5", Point(court, 400, 300, true, 0, 1));
            court.balle.naturetouche = 1;
            court.balle.positionservice = 0;
            // With naturetouche 1 and perimetretouche 1 the ball is judged in the air (scale 0.6):
            // at (450, 100) or (300, 60) the opponent wins, at (300, 100) play goes on.
            Assert.Equal("opponent 7", Point(court, 450, 100, false, 1, 0, 1));
            court.balle.positionservice = 0;
            Assert.Equal("opponent 4", Point(court, 300, 60, false, 1, 0, 1));
            court.balle.positionservice = 0;
            Assert.Equal("none", Point(court, 300, 100, false, 1, 0, 1));
            court.balle.naturetouche = 0;
            Assert.Equal("racket 8", Point(court, 450, 360, false, 0, 0, 1));
        }

        [Fact]
        public void NextServiceGoesToTheOtherBoxAndServerChangesWithTheGames()
        {
            var court = new Court(Jeu.Start(), 0);
            var balle = court.balle;
            balle.deplacement = 20;
            // With no games played, generate(1, 3) gives the racket the serve from box 1 at (310,
            // 340); after one opponent game the same call gives the opponent the serve from box 0
            // at (490, 59), its timerservice at 37.
            court.managementballe.generate(1, 3);
            Assert.Equal(1, balle.positionservice);
            Assert.Equal(new Vector2(310, 340), balle.positionpremiere);
            Assert.Equal(1, balle.naturetouche);
            Assert.Equal(0, balle.deplacement);
            Assert.Equal(balle.scalemodele, balle.scale);
            court.managementballe.perimetrejeujoueur = 1;
            court.managementballe.generate(1, 3);
            Assert.Equal(0, balle.positionservice);
            Assert.Equal(new Vector2(490, 59), balle.positionpremiere);
            Assert.Equal(0, balle.naturetouche);
            Assert.Equal(37, court.joueur.timerservice);
        }

        [Fact]
        public void StillRacketMarksTheHitAndASlowSwingSendsTheBallAtFour()
        {
            var court = new Court(Jeu.Start(), 0);
            court.balle.Center = new Vector2(490, 340);
            court.balle.deplacement = 9;
            // A still racket, with Centerprecedent equal to Center, marks the hit and sets
            // tempstouche to 7, while the ball keeps its speed of 9.
            court.raquette.Center = court.raquette.Centerprecedent = new Vector2(480, 350);
            court.managementballe.Update(new GameTime());
            Assert.Equal(9, court.balle.deplacement);
            Assert.Equal(1, court.balle.positiontouche);
            Assert.Equal(7, court.balle.tempstouche);
            court.balle.tempstouche = 0;
            // With tempstouche cleared, a one-pixel step of length √2 ≈ 1.41 is a slow swing, and
            // the ball goes at 4.
            court.raquette.Centerprecedent = new Vector2(479, 351);
            court.managementballe.Update(new GameTime());
            Assert.Equal(4, court.balle.deplacement);
        }

        /// <summary>
        /// Plays the transition until the menu comes back.
        /// </summary>
        static void Finish(Court court, int jeuraquette, int jeujoueur)
        {
            court.managementballe.perimetrejeuraquette = jeuraquette;
            court.managementballe.perimetrejeujoueur = jeujoueur;
            // The 200-update cap stops a transition that never ends from hanging the test; the
            // assertion after the loop fails instead.
            for (int i = 0; i < 200 && court.registre.ecranselection != -1; i++)
            {
                court.gestiontransition.Update(new GameTime());
            }
            Assert.Equal(-1, court.registre.ecranselection);
            Assert.False(court.registre.ecrancharge);
        }

        static Registre Saved()
        {
            // Reading into a fresh Registre shows what storage holds, not what a match keeps in
            // memory.
            var registre = new Registre(null);
            registre.getvalue();
            return registre;
        }

        [Fact]
        public void MatchEndsWithTwoGamesAheadAndAVictoryOnTheFurthestChapterUnlocksTheNext()
        {
            Jeu.Progress(2);
            var game = Jeu.Start();
            var court = new Court(game, 2);
            court.managementballe.perimetrejeuraquette = 6;
            court.managementballe.perimetrejeujoueur = 5;
            // At 6-5 one update leaves timerliaison at 0, so a one-game lead does not end the
            // match; 6-4 does, with the win message.
            court.gestiontransition.Update(new GameTime());
            Assert.Equal(0, court.gestiontransition.timerliaison);
            Finish(court, 6, 4);
            Assert.True(court.gestiontransition.messagegentilview);
            // With two chapters won, chapter 2 is the furthest open, so winning it raises
            // ecranreussi to 3 and stores 5 as its result; a win on chapter 0 stores its result
            // without moving ecranreussi, and a 2-6 loss on chapter 3 stores nothing.
            Assert.Equal(3, Saved().ecranreussi);
            Assert.Equal(5, Saved().listvaleur[2]);

            court = new Court(game, 0);
            Finish(court, 7, 5);
            Assert.Equal(3, Saved().ecranreussi);
            Assert.Equal(5, Saved().listvaleur[0]);

            court = new Court(game, 3);
            Finish(court, 2, 6);
            Assert.True(court.gestiontransition.messagemechantview);
            Assert.Equal(3, Saved().ecranreussi);
            Assert.Equal(0, Saved().listvaleur[3]);
        }

        [Fact]
        public void ProgressIsReadBackAsSavedAndAnEmptyFileGivesZeros()
        {
            var registre = new Registre(null) { ecranreussi = 7, valeur = 41 };
            for (int i = 0; i < 40; i++)
            {
                registre.listvaleur.Add(i + 1);
            }
            registre.savevalue();
            var saved = Saved();
            Assert.Equal(7, saved.ecranreussi);
            Assert.Equal(41, saved.valeur);
            Assert.Equal(registre.listvaleur, saved.listvaleur);

            IsolatedStorageFile.GetUserStoreForApplication().DeleteFile("TennisPro\\ecranreussi.txt");
            saved = Saved();
            // With the file deleted, reading gives zeros and still fills 40 results.
            Assert.Equal(0, saved.ecranreussi);
            Assert.Equal(0, saved.valeur);
            Assert.Equal(new int[40], saved.listvaleur);

            // A file cut short keeps what it holds, and the next save still writes all 40 results.
            using (var writer = new StreamWriter(IsolatedStorageFile.GetUserStoreForApplication().OpenFile("TennisPro\\ecranreussi.txt", FileMode.Create)))
            {
                writer.Write("3\n0\n5\n");
            }
            saved = Saved();
            // The first line reads back as ecranreussi and the third as the first result; the 39
            // missing results are filled with zeros.
            Assert.Equal(3, saved.ecranreussi);
            Assert.Equal(new[] { 5 }.Concat(new int[39]), saved.listvaleur);
            saved.savevalue();
            Assert.Equal(saved.listvaleur, Saved().listvaleur);
        }
    }
}
