/*
 * Drives the real Game1 through its screens with Harness, which holds keys on the keyboard pad,
 * answers Guide dialogs from a string on standard input, and reads or sets Game1's private fields
 * by name. Each test builds its own Harness and disposes it, so the data folder and trial flag
 * start fresh. The tests walk start-up, the menu, the cover browser, the score table, a level,
 * game over, pause and the quit and trial dialogs, checking the fields each step should change.
 */
extern alias Game;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;
using bullet = Game::Lazy_Gamer.bullet;
using Guide = Game::Microsoft.Xna.Framework.GamerServices.Guide;
using VideoPlayer = Game::Microsoft.Xna.Framework.Media.VideoPlayer;

namespace Tests
{
    /// <summary>One test for each job of the game, through the real Game1.</summary>
    public class GameTests
    {
        /// <summary>
        /// The {0} is filled with ten rows built by Row, so a test can plant a save before the game
        /// reads it.
        /// </summary>
        const string Save = "<SaveGameData><Scores>{0}</Scores></SaveGameData>";

        static string Row(string name, int score, int level) =>
            "<score><Name>" + name + "</Name><Score>" + score + "</Score><Level>" + level + "</Level></score>";

        /// <summary>Waits until the level's A prompt takes input: count-up done, energy full.</summary>
        static void Ready(Harness h, int throws)
        {
            h.Until(() => (int)h["Bullet_Number_Target"] == throws && (int)h["Bullet_Target_Delay"] == 5 && (float)Harness.Field(h["Man"], "Energy") == 1);
            h.Frames(1);
        }

        /// <summary>
        /// The music volume is the first entry of the private _volume array inside the game's
        /// Volume object; the menu test expects it to switch between 0 and 1.
        /// </summary>
        static float MusicVolume(Harness h) => ((float[])Harness.Field(h["Volume"], "_volume"))[0];

        [Fact]
        public void Start_runs_load_splash_advisory_and_A_goes_to_title_while_B_quits()
        {
            using (var h = new Harness()) {
                var seen = new List<string>();
                // Each state is recorded the first time it appears, so the list gives the order of
                // screens up to Advisory with nothing between them.
                h.Until(() => { if (!seen.Contains(h.State)) seen.Add(h.State); return h.State == "Advisory"; });
                Assert.Equal(new[] { "Load", "Splash", "Advisory" }, seen);
                h.Press(Keys.A);
                h.Until(() => h.State == "Title");
                Assert.True((bool)h["Press_Start"]);
            }
            // A fresh game is needed, as the first one has left the advisory; B there ends the
            // game, seen through the Exiting event Harness hooks.
            using (var h = new Harness()) {
                h.Until(() => h.State == "Advisory");
                h.Press(Keys.B);
                Assert.True(h.Exited);
            }
        }

        [Fact]
        public void Press_start_opens_storage_writes_a_new_save_and_shows_the_menu()
        {
            using (var h = new Harness()) {
                h.ToMenu();
                Assert.False((bool)h["Press_Start"]);
                // Pad index 0 is PlayerIndex.One, the only pad the keyboard stub answers for.
                Assert.Equal(0, (int)h["Primary_Pad"]);
                // With no save in the fresh data folder, the game writes one: ten rows whose names
                // are eight dots each.
                Assert.Equal(10, Regex.Matches(File.ReadAllText(h.SaveFile), "<Name>\\.{8}</Name>").Count);
                // Escape is Back on the keyboard pad and brings PRESS START back.
                h.Press(Keys.Escape);
                Assert.True((bool)h["Press_Start"]);
            }
        }

        [Fact]
        public void Main_menu_wraps_over_five_items_in_trial_and_A_on_music_switches_it()
        {
            using (var h = new Harness()) {
                h.ToMenu();
                // Down five times from item 0 gives 1, 2, 3, 4 and then 0 again, so in trial the
                // menu has five items and wraps.
                for (int a = 1; a <= 5; a++) {
                    h.Press(Keys.Down);
                    Assert.Equal(a % 5, (int)h["Menu_Selection"]);
                }
                // Up from 0 wraps to 4; two more Ups reach item 2, which A switches between music
                // off (0) and on (1).
                h.Press(Keys.Up);
                Assert.Equal(4, (int)h["Menu_Selection"]);
                h.Press(Keys.Up);
                h.Press(Keys.Up);
                h.Press(Keys.A);
                Assert.Equal(0f, MusicVolume(h));
                h.Press(Keys.A);
                Assert.Equal(1f, MusicVolume(h));
            }
        }

        [Fact]
        public void AldaTia_slides_wraps_zooms_and_returns_to_title()
        {
            using (var h = new Harness()) {
                h.ToMenu();
                // Item 3 is set directly rather than reached by presses; A on it opens the cover
                // browser.
                h["Menu_Selection"] = 3;
                h.Press(Keys.A);
                h.Until(() => h.State == "MIROVIA");
                object carousel = h["MIROVIA"];
                int Image() => (int)Harness.Field(carousel, "Image");
                // A move or a zoom is over when Move_Duration and Zoom_Timer are both back to 0;
                // each check waits for this so the next press starts from rest.
                bool Idle() => (int)Harness.Field(carousel, "Move_Duration") == 0 && (int)Harness.Field(carousel, "Zoom_Timer") == 0;
                // The browser opens on cover 20; Right adds one and Left takes one away.
                Assert.Equal(20, Image());
                h.Press(Keys.Right);
                h.Until(Idle);
                Assert.Equal(21, Image());
                h.Press(Keys.Left);
                h.Until(Idle);
                h.Press(Keys.Left);
                h.Until(Idle);
                Assert.Equal(19, Image());
                // Setting Image to 40 tests the wrap: Right from 40 gives 0, and Left from 0 gives
                // 40 back.
                carousel.GetType().GetField("Image").SetValue(carousel, 40);
                h.Press(Keys.Right);
                h.Until(Idle);
                Assert.Equal(0, Image());
                h.Press(Keys.Left);
                h.Until(Idle);
                Assert.Equal(40, Image());
                h.Press(Keys.A);
                // A zooms in: Zoom_Timer reaches 15, the value of Zoom_Timer_Max, and Is_Zoomed is
                // set.
                h.Until(() => (int)Harness.Field(carousel, "Zoom_Timer") == 15);
                Assert.True((bool)Harness.Field(carousel, "Is_Zoomed"));
                // The first B only zooms out and the browser stays open; a second B leaves for the
                // title.
                h.Press(Keys.B);
                h.Until(Idle);
                Assert.Equal("MIROVIA", h.State);
                h.Press(Keys.B);
                h.Until(() => h.State == "Title");
            }
        }

        [Fact]
        public void Highscores_loads_the_save_and_shows_its_scores_in_order()
        {
            using (var h = new Harness()) {
                // Plants ten rows, two real scores and eight empty, before Start, so the game
                // reads this save rather than writing a new one.
                Directory.CreateDirectory(Path.GetDirectoryName(h.SaveFile));
                string rows = Row("Ann", 12345, 9) + Row("Bob", 420, 3);
                for (int a = 0; a < 8; a++) rows += Row("........", 0, 0);
                File.WriteAllText(h.SaveFile, string.Format(Save, rows));
                h.ToMenu();
                // Down then A picks item 1, the score table.
                h.Press(Keys.Down);
                h.Press(Keys.A);
                h.Until(() => h.State == "Highscores");
                object table = h["Highscore"];
                var display = (string[])Harness.Field(table, "Display");
                // Display holds each score padded to five digits: 420 shows as 00420 and an empty
                // row as 00000.
                Assert.Equal(new[] { "12345", "00420", "00000" }, display.Take(3));
                h.Press(Keys.Escape);
                h.Until(() => h.State == "Title");
            }
        }

        [Fact]
        public void Play_counts_up_throws_moves_the_man_and_clears_a_level()
        {
            using (var h = new Harness()) {
                h.ToPlay();
                Assert.Equal(1, (int)h["Level"]);
                // Level 1 counts up to 8 throws.
                Ready(h, 8);
                h.Press(Keys.A);
                Assert.False((bool)h["Begin_Level"]);
                h.Until(() => ((IList<bullet>)h["Bullet"]).Count > 0);
                var man = h["Man"];
                float x = ((Vector2)Harness.Field(man, "Position")).X;
                // Holding Right for ten frames moves the man right, and by then his energy is
                // below 1.
                h.Frames(10, Keys.Right);
                Assert.True(((Vector2)Harness.Field(man, "Position")).X > x);
                float energy = (float)Harness.Field(man, "Energy");
                Assert.True(energy < 1);
                // Every throw dodged: none left to come and none in the air.
                h["Bullet_Number"] = 0;
                h["Bullet"] = new List<bullet>();
                // One frame with no throws left clears the level: Level goes to 2 and
                // Bullet_Number_Max becomes 11.
                h.Frames(1);
                Assert.Equal(2, (int)h["Level"]);
                Assert.Equal(11, (int)h["Bullet_Number_Max"]);
                h.Until(() => (bool)h["Refilled"]);
                Assert.Equal(1f, (float)Harness.Field(man, "Energy"));
                // After the refill, the score is the energy left at the clear times 100, within
                // one point: energy 0.8 gives about 80.
                Assert.InRange((int)h["Score"], (int)(energy * 100) - 1, (int)(energy * 100) + 1);
            }
        }

        /// <summary>
        /// Ends the game on purpose: a bullet with no direction and no gravity sits on the man's
        /// position, so the next frame counts a hit and sets Lose; it then waits for End to reach a
        /// Y of 1440 and presses A.
        /// </summary>
        static void Hit(Harness h)
        {
            Ready(h, 8);
            h.Press(Keys.A);
            var shot = new bullet(0, 25f);
            shot.Position = (Vector2)Harness.Field(h["Man"], "Position");
            shot.Direction = shot.Gravity = Vector2.Zero;
            ((IList<bullet>)h["Bullet"]).Add(shot);
            h.Frames(1);
            Assert.True((bool)h["Lose"]);
            h.Until(() => ((Vector2)Harness.Field(h["End"], "Position")).Y >= 1440);
            h.Frames(1);
            h.Press(Keys.A);
        }

        [Fact]
        public void Game_over_returns_to_title_in_trial_and_records_a_highscore_when_bought()
        {
            using (var h = new Harness("Tester\n")) {
                h.ToPlay();
                Hit(h);
                h.Until(() => h.State == "Title");
                Assert.Null(Harness.Field(h["Highscore"], "Keyboard_Result"));
                // In trial no name is asked for, so the Tester line is still unread on standard
                // input.
                Assert.Equal("Tester", System.Console.ReadLine());
            }
            try {
                using (var h = new Harness("Tester\n")) {
                    // This is set after the Harness is built, as its constructor sets trial back
                    // to true; being static, it is reset in finally so later tests start in trial.
                    Guide.SimulateTrialMode = false;
                    h.ToPlay();
                    // A score of 500 earns the top row; the keyboard prompt reads Tester, and both
                    // the table and the save file hold Tester, 500, level 1.
                    h["Score"] = 500;
                    Hit(h);
                    h.Until(() => h.State == "Highscores");
                    var top = ((Game::Lazy_Gamer.score[])Harness.Field(h["Highscore"], "Score"))[0];
                    Assert.Equal(("Tester", 500, 1), (top.Name, top.Score, top.Level));
                    Assert.Matches("<Name>Tester</Name>\\s*<Score>500</Score>", File.ReadAllText(h.SaveFile));
                }
            }
            finally {
                Guide.SimulateTrialMode = true;
            }
        }

        [Fact]
        public void Pause_plays_the_video_A_sets_its_volume_and_B_resumes()
        {
            using (var h = new Harness()) {
                h.ToPlay();
                var player = (VideoPlayer)h["player"];
                // Enter is Start: it pauses and plays the video on the player held in Game1's
                // player field.
                h.Press(Keys.Enter);
                Assert.True((bool)h["Pause"]);
                Assert.Equal(MediaState.Playing, player.State);
                // A switches the video's volume to 0 and back to 1; B then resumes play and stops
                // the video.
                h.Press(Keys.A);
                Assert.Equal(0f, player.Volume);
                h.Press(Keys.A);
                Assert.Equal(1f, player.Volume);
                h.Press(Keys.B);
                Assert.False((bool)h["Pause"]);
                Assert.Equal(MediaState.Stopped, player.State);
            }
        }

        [Fact]
        public void Escape_in_play_asks_to_quit_and_1_returns_to_title_while_0_keeps_playing()
        {
            // Two answers wait: 0 for the first quit dialog, 1 for the second.
            using (var h = new Harness("0\n1\n")) {
                h.ToPlay();
                h.Press(Keys.Escape);
                h.Until(() => !(bool)Harness.Field(h["Error"], "Show"));
                // After answer 0 the dialog closes, and thirty more frames still find the game in
                // Play.
                h.Frames(30);
                Assert.Equal("Play", h.State);
                h.Press(Keys.Escape);
                h.Until(() => h.State == "Title");
            }
        }

        [Fact]
        public void Trial_stops_at_twenty_throws_with_the_unlock_message()
        {
            using (var h = new Harness("0\n")) {
                h.ToPlay();
                // With Bullet_Number_Max at 17, Init_Level sets up a count-up to 20 throws.
                h["Bullet_Number_Max"] = 17;
                h.Call("Init_Level");
                Ready(h, 20);
                h.Press(Keys.A);
                // In trial, A at 20 throws does not start the level: Begin_Level stays true and a
                // message for player 1 opens, which the 0 answer closes.
                Assert.True((bool)h["Begin_Level"]);
                Assert.Equal("MESSAGE FOR PLAYER 1", Harness.Field(h["Error"], "Title"));
            }
        }
    }
}
