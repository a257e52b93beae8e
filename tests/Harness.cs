extern alias Game;
using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Game1 = Game::Lazy_Gamer.Game1;
using GamePad = Game::Microsoft.Xna.Framework.Input.GamePad;
using Guide = Game::Microsoft.Xna.Framework.GamerServices.Guide;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One real Game1, stepped frame by frame with keys held on the keyboard pad, Guide
    /// answers on standard input and its storage folder in a fresh temporary folder.
    /// </summary>
    public sealed class Harness : IDisposable
    {
        public readonly Game1 Game;
        public readonly string Data = Path.Combine(Path.GetTempPath(), "lazy-tests-" + Guid.NewGuid().ToString("N"));
        public bool Exited;

        public Harness(string answers = "")
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Data);
            Console.SetIn(new StringReader(answers));
            // The test host keeps its few pool threads blocked, and a Guide answer read on a new
            // pool thread could wait longer than the frames a test allows.
            System.Threading.ThreadPool.SetMinThreads(8, 8);
            Guide.SimulateTrialMode = true;
            Game = new Game1();
            Game.IsFixedTimeStep = false;
            Game.Exiting += (s, e) => Exited = true;
        }

        public string SaveFile => Path.Combine(Data, "Lazy_Gamer", "Lazy_Gamer_Save", "Lazy_Gamer_Save.sav");

        public object this[string field] {
            get => Field(Game, field);
            set => typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Game, value);
        }

        public static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        public string State => this["State"].ToString();

        public object Call(string method, params object[] args) =>
            typeof(Game1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Game, args);

        /// <summary>Runs frames with the keys held.</summary>
        public void Frames(int count, params Keys[] keys)
        {
            GamePad.Held_Keys = keys;
            for (int a = 0; a < count; a++) Game.RunOneFrame();
        }

        /// <summary>Runs frames with nothing held until the condition holds.</summary>
        public void Until(Func<bool> done, int max = 600)
        {
            GamePad.Held_Keys = new Keys[0];
            for (int a = 0; !done(); a++) {
                Assert.True(a < max, "condition not reached in " + max + " frames; state " + State + " fade " + this["Fade"] + "/" + this["Fade_Target"] + " save " + this["SaveGameRequested"] + " loaded " + this["DataLoaded"] + " press " + this["Press_Start"]);
                Game.RunOneFrame();
            }
        }

        /// <summary>Presses a key for six frames, as a person does, once screen logic is running.</summary>
        public void Press(Keys key)
        {
            Until(() => (int)this["Fade"] == 0 && (int)this["Fade_Target"] == 0 && (int)this["SaveGameRequested"] == 0 && !Guide.IsVisible);
            Frames(6, key);
            Frames(1);
        }

        /// <summary>From start-up to the main menu, or with a corrupt save back to PRESS START.</summary>
        public void ToMenu()
        {
            Until(() => State == "Advisory");
            Press(Keys.A);
            Until(() => State == "Title");
            Press(Keys.Enter);
            Until(() => (bool)this["DataLoaded"] && (int)this["SaveGameRequested"] == 0 || (bool)this["Press_Start"]);
        }

        /// <summary>Main menu item 0 to the play screen.</summary>
        public void ToPlay()
        {
            ToMenu();
            Press(Keys.A);
            Until(() => State == "Play" && (int)this["Fade"] == 0);
        }

        public void Dispose()
        {
            GamePad.Held_Keys = null;
            // A dialog still open would read the next game's answers.
            while (Guide.IsVisible) System.Threading.Thread.Sleep(1);
            Game.Dispose();
            // MonoGame closes OpenAL on Dispose but keeps it marked as started; the next game opens it anew.
            typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
            if (Directory.Exists(Data)) Directory.Delete(Data, true);
        }
    }
}
