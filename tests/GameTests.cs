/*
 * xUnit tests play Form1 through the Game helper, which calls its private handlers by reflection
 * and closes any other form that opens. Each test shows a fresh Form1, usually starts a game with
 * button1_Click, writes private fields to place cannon, shells, paratroopers, mines and rockets,
 * then fires single timer ticks by hand. Nothing waits on real timers; a timer's Enabled flag is
 * only read to see whether the form started or stopped it. Keys go through KeyDown, one Keytimer
 * tick and KeyUp, so each press acts exactly once.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Pritevio.Tests
{
    public class GameTests
    {
        // Starts a game as "Начать игру" does.
        static Game Started()
        {
            // Constructing Game shows Form1 and closes whatever other form opens while it loads.
            var game = new Game();
            game.Call("button1_Click");
            return game;
        }

        // Puts the first shell one tick short of a paratrooper at (380, 155) and lets it fly.
        static void HitWithFirstShell(Game game)
        {
            // With no tick yet, the shell starts at (400, 500) with angle1 set to Math.PI, so a
            // single Shoottimer_Tick is enough for the hit.
            game.Set("desant1X", 380);
            game.Set("desant1Y", 155);
            game.Set("angle1", Math.PI);
            game.Set("X11", 400);
            game.Set("Y11", 500);
            game.Set("bullet_start", 250);
            game.Set("bullet_end", 200);
            // The timer is turned on first so that a later check that it is off shows the hit
            // stopped it.
            game.Turn("Shoottimer", true);
            game.Call("Shoottimer_Tick");
        }

        [Fact]
        public void StartingAGameResetsTheLabelsAndDropsAParatrooper()
        {
            using (var game = new Game())
            {
                // Exactly one other form opened and was closed while Form1 was being shown.
                Assert.Single(game.Dismissed);
                // Non-default score text and level 3 make any reset by the start button visible.
                game.Form.Controls["scorelbl"].Text = "7";
                game.Set("level", 3);

                game.Call("button1_Click");

                Assert.False(game.Get<bool>("gamestop"));
                Assert.Equal("0", game.Text("scorelbl"));
                Assert.Equal("1", game.Text("levlbl"));
                Assert.True(game.On("desanttimer1"));
            }
        }

        [Fact]
        public void KeysAndClicksBeforeTheStartDoNothing()
        {
            using (var game = new Game())
            {
                // Before button1_Click no game is running, so moving, turning, firing, raising the
                // barrier and clicking must all leave the defaults untouched.
                foreach (var key in new[] { Keys.Z, Keys.A, Keys.S, Keys.X })
                    game.Press(key);
                game.Click(500, 300);

                // 400 and 175 are the starting cannon position and barrel angle.
                Assert.Equal(400, game.Get<int>("X1"));
                Assert.Equal(175.0, game.Get<double>("ang"));
                Assert.False(game.On("Shoottimer"));
                Assert.False(game.Get<bool>("xpressed"));
                Assert.False(game.On("mousetimer"));
            }
        }

        [Fact]
        public void ZAndCMoveTheCannonWithinTheMarks()
        {
            using (var game = Started())
            {
                game.Press(Keys.Z);
                // One Z press moves the cannon 10 left, from 400 to 390, and X follows it.
                Assert.Equal(390, game.Get<int>("X1"));
                Assert.Equal(390, game.Get<int>("X"));
                game.Press(Keys.C);
                Assert.Equal(400, game.Get<int>("X1"));

                game.Set("X1", 100);
                game.Press(Keys.Z);
                game.Press(Keys.Z);
                // From 100 the first Z reaches 90 and the second is refused, so 90 is the left
                // mark; likewise 910 is the right mark for C.
                Assert.Equal(90, game.Get<int>("X1"));

                game.Set("X1", 900);
                game.Press(Keys.C);
                game.Press(Keys.C);
                Assert.Equal(910, game.Get<int>("X1"));
            }
        }

        [Fact]
        public void AAndDTurnTheBarrelWithinHalfACircle()
        {
            using (var game = Started())
            {
                game.Press(Keys.D);
                // One D press turns the barrel 5 degrees, 175 to 170, and the muzzle X and Y are
                // recomputed as 100 times the sine and cosine of the angle added to 400 and 500.
                Assert.Equal(170.0, game.Get<double>("ang"));
                Assert.Equal((int)(100 * Math.Sin(170 * Math.PI / 180)) + 400, game.Get<int>("X"));
                Assert.Equal((int)(100 * Math.Cos(170 * Math.PI / 180)) + 500, game.Get<int>("Y"));
                game.Press(Keys.A);
                Assert.Equal(175.0, game.Get<double>("ang"));

                game.Set("ang", 91.0);
                game.Press(Keys.D);
                game.Press(Keys.D);
                // From 91 one D reaches 86 and the next is refused; from 269 one A reaches 274 and
                // the next is refused.
                Assert.Equal(86.0, game.Get<double>("ang"));

                game.Set("ang", 269.0);
                game.Press(Keys.A);
                game.Press(Keys.A);
                Assert.Equal(274.0, game.Get<double>("ang"));
            }
        }

        [Fact]
        public void SFiresTwoShellsAtMostAndAShellAtTheEdgeExplodes()
        {
            using (var game = Started())
            {
                // Moving the paratrooper to X 800 keeps it out of the shells' path.
                game.Set("desant1X", 800);
                game.Press(Keys.S);
                Assert.True(game.On("Shoottimer"));
                // The first shot starts its shell with Y2 at 350.
                Assert.Equal(350, game.Get<int>("Y2"));
                game.Press(Keys.S);
                Assert.True(game.On("Shoottimer1"));
                // bullet_start is set to 500 as a marker: a third S while both shells fly must
                // leave it unchanged.
                game.Set("bullet_start", 500);
                game.Press(Keys.S);
                Assert.Equal(500, game.Get<int>("bullet_start"));

                // These values send the first shell to the edge; the loop is capped at 20 ticks so
                // a shell that never stops cannot hang the test.
                game.Set("bullet_start", 150);
                game.Set("bullet_end", 100);
                for (int tick = 0; tick < 20 && game.On("Shoottimer"); tick++)
                    game.Call("Shoottimer_Tick");

                Assert.False(game.On("Shoottimer"));
                Assert.True(game.On("Explodetimer"));
                // The explosion happens near the top, at Y4 of 70 or less, and scores nothing.
                Assert.True(game.Get<int>("Y4") <= 70);
                Assert.Equal("0", game.Text("scorelbl"));
            }
        }

        [Fact]
        public void EitherShellThatHitsAParatrooperScoresAndCallsTheNext()
        {
            using (var game = Started())
            {
                HitWithFirstShell(game);

                Assert.Equal("1", game.Text("scorelbl"));
                Assert.False(game.On("Shoottimer"));
                Assert.True(game.On("Explodetimer"));
                // A hit scores 1, swaps the shell timer for its explosion timer and moves the
                // paratrooper back to Y -100 while its drop timer keeps running.
                Assert.Equal(-100, game.Get<int>("desant1Y"));
                Assert.True(game.On("desanttimer1"));

                // The second shell is set up the same way through its own fields, and a hit scores
                // 2 with Explodetimer2.
                game.Set("desant1X", 380);
                game.Set("desant1Y", 155);
                game.Set("angle2", Math.PI);
                game.Set("X21", 400);
                game.Set("Y21", 500);
                game.Set("bullet_start2", 250);
                game.Set("bullet_end2", 200);
                game.Turn("Shoottimer1", true);
                game.Call("Shoottimer1_Tick");

                Assert.Equal("2", game.Text("scorelbl"));
                Assert.False(game.On("Shoottimer1"));
                Assert.True(game.On("Explodetimer2"));
                Assert.True(game.On("desanttimer1"));
            }
        }

        [Fact]
        public void TheTenthHitRaisesTheLevelAndTheThirdLevelWins()
        {
            using (var game = Started())
            {
                // With score 9, one hit is the tenth, so level goes to 2, score back to 0 and the
                // shell and drop timers get interval 60.
                game.Set("score", 9);
                HitWithFirstShell(game);

                Assert.Equal("2", game.Text("levlbl"));
                Assert.Equal("0", game.Text("scorelbl"));
                Assert.Equal(60, game.Get<Timer>("Shoottimer").Interval);
                Assert.Equal(60, game.Get<Timer>("Shoottimer1").Interval);
                Assert.Equal(60, game.Get<Timer>("desanttimer1").Interval);
                Assert.False(game.Get<bool>("gamestop"));
                Assert.True(game.On("desanttimer1"));

                // A tenth hit on level 3 sets gamestop, resets the labels to level 1 and score 0
                // and stops the drop.
                game.Set("level", 3);
                game.Set("score", 9);
                HitWithFirstShell(game);

                Assert.True(game.Get<bool>("gamestop"));
                Assert.Equal("1", game.Text("levlbl"));
                Assert.Equal("0", game.Text("scorelbl"));
                Assert.False(game.On("desanttimer1"));
            }
        }

        [Fact]
        public void ALandedParatrooperSendsAMineAtTheCannon()
        {
            using (var game = Started())
            {
                // A paratrooper at Y 400 lands on this tick: a mine starts at its X and Y 500, and
                // its own Y becomes -95 for the next drop.
                game.Set("desant1X", 300);
                game.Set("desant1Y", 400);
                game.Call("desanttimer1_Tick");

                Assert.True(game.On("CrawlTimer"));
                Assert.Equal(300, game.Get<int>("crawl1X"));
                Assert.Equal(500, game.Get<int>("crawl1Y"));
                Assert.Equal(-95, game.Get<int>("desant1Y"));

                game.Call("CrawlTimer_Tick");
                // Each CrawlTimer tick moves the mine 15 toward the cannon, 300 to 315.
                Assert.Equal(315, game.Get<int>("crawl1X"));
            }
        }

        [Fact]
        public void OnlyABarrierThatIsUpStopsAMineAndItCanBePutUpAgain()
        {
            using (var game = Started())
            {
                // With the cannon at 700 and no barrier raised, a mine at 385 keeps crawling.
                game.Set("X1", 700);
                game.Set("crawl1X", 385);
                game.Turn("CrawlTimer", true);
                game.Call("CrawlTimer_Tick");
                Assert.True(game.On("CrawlTimer"));

                // Z moves the cannon to 690 and X raises the barrier 40 to its right, at Xdef 730.
                game.Press(Keys.Z);
                game.Press(Keys.X);
                Assert.Equal(730, game.Get<int>("Xdef"));
                game.Set("crawl1X", 745);
                game.Call("CrawlTimer_Tick");

                // A mine at 745 meets the raised barrier: the mine stops, the barrier drops and
                // the cannon is unharmed.
                Assert.False(game.On("CrawlTimer"));
                Assert.False(game.Get<bool>("xpressed"));
                Assert.False(game.Get<bool>("CannonExploded"));

                game.Press(Keys.X);
                Assert.True(game.Get<bool>("xpressed"));
                // The picture box is repainted before the next tick, so the paint pass runs with
                // the barrier raised again.
                game.Form.Controls["pictureBox1"].Refresh();
                game.Set("crawl1X", 745);
                game.Turn("CrawlTimer", true);
                game.Call("CrawlTimer_Tick");
                Assert.False(game.On("CrawlTimer"));
            }
        }

        [Fact]
        public void AMineThatReachesTheCannonEndsTheGame()
        {
            using (var game = Started())
            {
                // Every moving timer is turned on so the test can show that the loss stops all of
                // them.
                foreach (var timer in new[] { "Shoottimer", "Shoottimer1", "mousetimer", "CrawlTimer" })
                    game.Turn(timer, true);
                game.Set("crawl1X", 425);
                game.Call("CrawlTimer_Tick");

                Assert.True(game.Get<bool>("CannonExploded"));
                // Either the cannon explosion is still running or its radius has already reached
                // 200.
                Assert.True(game.On("cannonexplode") || game.Get<int>("cannonexploderadius") == 200);
                Assert.True(game.Get<bool>("gamestop"));
                foreach (var timer in new[] { "Shoottimer", "Shoottimer1", "mousetimer", "CrawlTimer", "desanttimer1" })
                    Assert.False(game.On(timer), timer);
            }
        }

        [Fact]
        public void ARocketHitsAParatrooperOrStopsAMine()
        {
            using (var game = Started())
            {
                // A left click starts a rocket; the next tick puts it at (245, 310) against a
                // paratrooper at (300, 200), which counts as a hit.
                game.Click(500, 300);
                Assert.True(game.On("mousetimer"));
                game.Set("desant1X", 300);
                game.Set("desant1Y", 200);
                game.Set("Xrocket", 245);
                game.Set("Yrocket", 310);
                game.Call("mousetimer_Tick_1");

                // A rocket hit scores 1, stops the rocket, starts Explodetimer2 and sends the next
                // paratrooper.
                Assert.Equal("1", game.Text("scorelbl"));
                Assert.False(game.On("mousetimer"));
                Assert.True(game.On("Explodetimer2"));
                Assert.False(game.Get<bool>("gamestop"));
                Assert.True(game.On("desanttimer1"));

                game.Click(600, 100);
                game.Set("crawl1X", 500);
                game.Set("crawl1Y", 500);
                game.Turn("CrawlTimer", true);
                // A rocket at (470, 505) meets the mine at (500, 500): both stop and the score
                // stays 1.
                game.Set("Xrocket", 470);
                game.Set("Yrocket", 505);
                game.Call("mousetimer_Tick_1");

                Assert.False(game.On("CrawlTimer"));
                Assert.False(game.On("mousetimer"));
                Assert.Equal("1", game.Text("scorelbl"));
            }
        }

        [Fact]
        public void HelpOpensForm2AndTheGameGoesOnAfterIt()
        {
            using (var game = new Game())
            {
                // Help opens Form2, recorded with its title when the helper closes it.
                game.Call("button2_Click");

                Assert.Equal("Form2: Помочь Крыму", game.Dismissed[game.Dismissed.Count - 1]);
                ((Button)game.Form.Controls["button1"]).PerformClick();
                // After Form2 closes, a real click on the start button still starts a game.
                Assert.False(game.Get<bool>("gamestop"));
            }
        }
    }
}
