/*
 * Checks the rules under the screens: a truncated save and the five-digit score text through a
 * Harness, and MyMath's random ranges and angle vectors by calling it directly.
 */
extern alias Game;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;
using MyMath = Game::Lazy_Gamer.MyMath;

namespace Tests
{
    /// <summary>The rules and error paths the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void A_corrupt_save_gives_the_save_corrupt_message_and_returns_to_press_start()
        {
            using (var h = new Harness("0\n")) {
                Directory.CreateDirectory(Path.GetDirectoryName(h.SaveFile));
                // The save stops inside a score element, so reading it fails; ToMenu then stops
                // through its Press_Start case.
                File.WriteAllText(h.SaveFile, "<SaveGameData><Scores><score>");
                h.ToMenu();
                Assert.True((bool)h["Press_Start"]);
                Assert.Equal("Save Corrupt", Harness.Field(h["Error"], "Title"));
                h.Until(() => !(bool)Harness.Field(h["Error"], "Show") && h.State == "Title" && (int)h["Fade"] == 0);
            }
        }

        [Fact]
        public void The_score_is_zero_padded_to_five_digits()
        {
            using (var h = new Harness()) {
                // Update_Score_Display adds to the score: 42 gives 00042, and 99957 more gives 42
                // + 99957 = 99999.
                h.Call("Update_Score_Display", 42);
                Assert.Equal("00042", h["Score_Display"]);
                h.Call("Update_Score_Display", 99999 - 42);
                Assert.Equal("99999", h["Score_Display"]);
            }
        }

        [Fact]
        public void Random_integers_include_both_ends_and_nothing_outside()
        {
            // Both 0 and 1 must appear, as GetRandomInteger passes max + 1 to Random.Next, whose
            // upper bound is excluded.
            var draws = Enumerable.Range(0, 400).Select(a => MyMath.GetRandomInteger(0, 1)).ToList();
            Assert.Equal(new[] { 0, 1 }, draws.Distinct().OrderBy(n => n));
            Assert.All(Enumerable.Range(0, 400).Select(a => MyMath.Lerp(1f, 5f)), f => Assert.InRange(f, 1f, 5f));
        }

        [Fact]
        public void Angles_run_clockwise_from_straight_up_so_corner_throws_arc_into_the_room()
        {
            // Sine gives x and minus cosine gives y, so angle 0 points to negative y, up on
            // screen, and a quarter turn to positive x.
            Vector2 up = MyMath.GetVector(0), right = MyMath.GetVector(MathHelper.PiOver2);
            Assert.Equal(0f, up.X, 5);
            Assert.Equal(-1f, up.Y, 5);
            Assert.Equal(1f, right.X, 5);
            Assert.Equal(0f, right.Y, 5);
            // Bottom-left corner throws (5 to 30 degrees) go up and right, bottom-right (330 to 355) up and left.
            Vector2 left_corner = MyMath.GetVector(MathHelper.ToRadians(30)), right_corner = MyMath.GetVector(MathHelper.ToRadians(330));
            // At 30 degrees the vector is about (0.5, -0.87), and at 330 degrees about (-0.5,
            // -0.87).
            Assert.True(left_corner.X > 0 && left_corner.Y < 0);
            Assert.True(right_corner.X < 0 && right_corner.Y < 0);
        }
    }
}
