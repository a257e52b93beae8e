/*
 * Runs a couch-bound dodging game for Xbox 360 on XNA. A seated figure slides along a couch to
 * dodge objects thrown across the room, and around that play sit a splash, an advisory screen, a
 * title menu, a scrolling cover gallery, a highscore table and storage-backed saving. Update and
 * Draw both branch on the shared State field, so each screen is a Nav method for logic plus a Draw
 * method. Screens change only through FadeTo, whose fade completes in FadeScreen and then runs the
 * new screen's initializer. Screen logic is held while a fade, a pending save or a queued Guide
 * message box is active. Highscores move between the Highscore table and SaveGameData on load and
 * save.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;
using System.IO;

namespace Lazy_Gamer {

    // Base Game Class .........................................................
    public partial class Game1 : Microsoft.Xna.Framework.Game {

        // Standard ............................................................
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Scratch copy of the pad state last polled; each Nav method refreshes it before reading
        /// buttons.
        /// </summary>
        GamePadState Control;

        // Game States ........................................................
        state State = state.Load;
        /// <summary>
        /// Screen that FadeScreen assigns to State once the fade reaches full black; it is written
        /// only by FadeTo.
        /// </summary>
        state TargetState;

        // Standard Data .......................................................
        SpriteFont Font;
        SpriteFont Font2;
        int Score2;

        // Save Data ..........................................................
        bool DataLoaded;
        /// <summary>
        /// Device picked in the storage selector by LoadData and used later by SaveData and
        /// Check_Profile; it is cleared whenever the title returns to PRESS START, so the next
        /// player picks a device again.
        /// </summary>
        StorageDevice Storage_Device;
        StorageContainer Storage_Container;
        /// <summary>
        /// Pending selector call, polled by LoadData on later frames through IsCompleted.
        /// </summary>
        IAsyncResult Selector_Result;
        /// <summary>
        /// Besides holding the open request, this serves as a progress marker in LoadData's catch:
        /// null there means the failure came before a container was requested.
        /// </summary>
        IAsyncResult Container_Result;
        /// <summary>
        /// True once the selector has been opened; clearing it together with DataLoaded makes
        /// Check_Profile restart LoadData from the selector.
        /// </summary>
        bool StorageDeviceSelected;
        /// <summary>
        /// Countdown in frames before a save: code sets it to 30 and Update writes the file when it
        /// reaches 1. While it is above zero, screen logic and fades are held and a SAVING banner
        /// covers the screen.
        /// </summary>
        int SaveGameRequested;

        // Audio ..............................................................
        AudioEngine MyAudioEngine;
        WaveBank MyWaveBank;
        SoundBank MySoundBank;
        AudioCategory Volume;
        /// <summary>
        /// Current music cue; a stopped XACT cue cannot be played again, so every Stop below is
        /// followed by a fresh GetCue before the next Play.
        /// </summary>
        Cue Music;

        // Images ..............................................................
        Texture2D image_title;
        Texture2D image_box;
        Texture2D image_mirovia_bar;
        Texture2D image_mirovia_back;
        Texture2D image_mirovia_arrow;
        Texture2D image_mirovia_controls;
        Texture2D image_mirovia_logo;
        Texture2D image_mirovia_coin;
        Texture2D image_control_a;
        Texture2D image_control_b;
        Texture2D image_control_x;
        Texture2D image_control_y;
        Texture2D image_control_back;
        Texture2D image_menu_pointer;
        /// <summary>
        /// One cover per entry in Titles. The gallery indexes both arrays with the same
        /// MIROVIA.Image, so the two lengths must stay equal at 41.
        /// </summary>
        Texture2D[] image_covers = new Texture2D[41];
        /// <summary>
        /// Last frame taken from the video player; it is refreshed only while the player is not
        /// stopped.
        /// </summary>
        Texture2D videoTexture;
        Texture2D image_volume0;
        Texture2D image_volume1;
        Texture2D image_video_title;
        Texture2D image_upsell;

        // Play Screen Images ..................................................
        Texture2D image_man_body;
        Texture2D image_man_brow;
        Texture2D image_man_eye;
        Texture2D image_man_gamepad;
        Texture2D image_man_hand;
        Texture2D image_man_head;
        Texture2D image_man_legs;
        Texture2D image_couch_back;
        Texture2D image_couch_seat;
        Texture2D image_num_back;
        Texture2D image_num_top;
        Texture2D image_energy;
        Texture2D image_big_a;
        Texture2D image_bolt;
        Texture2D image_out;
        Texture2D image_room;
        Texture2D image_gamepad;
        Texture2D image_glass;
        Texture2D image_lazy;
        Texture2D image_blade;
        Texture2D image_highscores;
        Texture2D image_free;
        Texture2D image_help;
        Texture2D image_advisory;

        // Input Fix ...........................................................
        bool Back_Pressed;
        bool Start_Pressed;
        bool A_Pressed;
        bool B_Pressed;
        bool X_Pressed;
        bool Y_Pressed;
        bool Move_Pressed;
        /// <summary>
        /// Latch for the switch from trial to full: Init_Game clears it in trial mode and
        /// Check_Trial_Mode sets it once when the Guide stops reporting trial.
        /// </summary>
        bool I_Bought_The_Game;

        // Utility .............................................................
        string File_Name = "Lazy_Gamer_Save";
        /// <summary>
        /// Caption for each gallery cover, indexed like image_covers and drawn above the strip by
        /// MIROVIA_Draw.
        /// </summary>
        string[] Titles = new string[] {
            "A Killer's Dream",
            "Crisis Nuclear Holocaust",
            "Mirror",
            "Advanced Rock Paper Scissors",
            "Arrow Run",
            "Bed Time Nursery Rhymes",
            "Blow",
            "Cassie's Corner",
            "Drop Zone",
            "Head Shot",
            "Head Shot 2",
            "Head Shot Z",
            "The Secret To The Perfect Pickup Line",
            "Reef Rave",
            "The Drinking Game",
            "The Headsman",
            "Wacky Water Fun",
            "War: The Card Game Advanced",
            "Who Did I Date Last Night?",
            "Don't Be Nervous Talking To Girls",
            "Hotel Danger",
            "Boom Chick Chick",
            "Mind Warp",
            "Murder On Snake Road",
            "Asylum",
            "Hockey Fights",
            "Toad Man's Bizarre Quest",
            "Catch Me If You Can",
            "Johnny's Minefield",
            "Johnny's Skydiving Lessons",
            "Ranger",
            "Try Not To Fart",
            "RAID",
            "So Many Girls So Little Time",
            "Game 35",
            "Outbreak On Uranus",
            "Shooting Models",
            "Fortune Cookies In Bed",
            "Office Affairs",
            "LOAD",
            "Lazy Gamer",
        };

        // Audio ...............................................................
        Cue Speak;

        // Man and TV ..........................................................
        PlayerFigure Man = new PlayerFigure();
        /// <summary>
        /// Mouth frames 0 to 2; Man.Mouth picks the frame drawn by Man_Draw.
        /// </summary>
        Texture2D[] image_mouth = new Texture2D[3];
        /// <summary>
        /// Sprites for thrown objects; a sprite's index also selects its entries in Radius and
        /// Spin, so all three arrays need 15 entries.
        /// </summary>
        Texture2D[] image_bullet = new Texture2D[15];
        /// <summary>
        /// Collision radius for each sprite index, handed to the bullet constructor when Play_Nav
        /// throws an object of that sprite.
        /// </summary>
        float[] Radius = new float[] { 25f, 23f, 14f, 20f, 24f, 24f, 49f, 12f, 16f, 12f, 36f, 37f, 11f, 19f, 17f };
        /// <summary>
        /// Degrees of rotation per frame for each sprite index, added or subtracted by Bullet_Move
        /// according to the object's Spin_Right.
        /// </summary>
        float[] Spin = new float[] { 10f, 3f, 4f, 5f, 9f, 10f, 1f, 5f, 5f, 8f, 2f, 6f, 5f, 10f, 5f };
        /// <summary>
        /// Objects in flight. Bullet_Move removes those that leave past the top or bottom, and an
        /// empty list with none left to throw ends the level.
        /// </summary>
        List<bullet> Bullet = new List<bullet>();
        /// <summary>
        /// Flicker state whose Colour tints the room, couch and figure during play.
        /// </summary>
        TelevisionState TV = new TelevisionState();
        /// <summary>
        /// Game-over animation state; Init_Title replaces it with a fresh instance for each new
        /// game.
        /// </summary>
        EndSequence End = new EndSequence();

        // Splash Screen .......................................................
        int Splash_Counter;

        // Title Screen ........................................................
        bool Press_Start = true;
        /// <summary>
        /// Number of Update calls for which Load does nothing, so that Draw can present the LOADING
        /// screen before the blocking content loads begin.
        /// </summary>
        int Load_Wait = 3;
        /// <summary>
        /// Darkness of the fade overlay, from 0 (clear) to Fade_Speed (black), moved one step per
        /// Draw by FadeScreen. Example: Fade 6 with speed 15 draws black at 0.4 opacity.
        /// </summary>
        int Fade;
        /// <summary>
        /// Nonzero while a fade to black is under way: FadeTo sets it to Fade_Speed and FadeScreen
        /// returns it to 0 when the new screen is entered. Update runs screen logic only when this
        /// and Fade are both 0.
        /// </summary>
        int Fade_Target;
        int Fade_Speed = 15;
        /// <summary>
        /// The last item is offered only in trial mode; Title_Nav and Draw_Main_Menu_Long use
        /// Length - 1 instead of Length when the game is full.
        /// </summary>
        string[] Menu_Items = new string[] { "Play", "Highscores", "Music", "AldaTia", "Unlock Full Game" };
        /// <summary>
        /// Row selected in the long menu. Check_Trial_Mode zeroes it when the game turns full, so
        /// it cannot be left on the unlock row that is then dropped.
        /// </summary>
        int Menu_Selection;
        /// <summary>
        /// Frame counter for the blinking PAUSE label; Play_Nav cycles it from 0 to 30.
        /// </summary>
        int Pause_Counter;

        // Misc .................................................................
        bool Pause;
        /// <summary>
        /// True when the pause was caused by the Xbox Guide opening. Update then lifts the pause by
        /// itself when the Guide closes, and Play_Draw draws no video pause screen while it is set.
        /// </summary>
        bool Guide_Paused;
        /// <summary>
        /// Chooses the short button-per-action menu over the long pointer menu; Title_Nav and
        /// Title_Draw both branch on it.
        /// </summary>
        bool Menu_Short = false;
        /// <summary>
        /// Phase in radians for the sine-driven pulsing of prompts and the menu pointer; it rises
        /// by 0.1 per frame.
        /// </summary>
        float Pulse;
        /// <summary>
        /// Angle in degrees of the spinning coin on the splash and gallery screens, wrapped back to
        /// 0 at 360 by Update.
        /// </summary>
        float Coin;
        /// <summary>
        /// Pad that pressed Start at PRESS START; from then on, input, profile checks, storage and
        /// message boxes all use this pad.
        /// </summary>
        int Primary_Pad;
        int Secondary_Pad;

        // Play Screen ..........................................................
        Color Text_Color = Color.White;
        Video video;
        VideoPlayer player = new VideoPlayer();
        /// <summary>
        /// Tracks the music category volume toggled from the menu; the menu labels read it to show
        /// on or off.
        /// </summary>
        bool Music_Is_On = true;
        /// <summary>
        /// When false, Start opens the menu at once, Check_Profile does nothing and no save or load
        /// banners are drawn.
        /// </summary>
        bool Uses_Data = true;
        #region Utility Data
        bool[] A_Press = new bool[4];
        bool[] B_Press = new bool[4];
        /// <summary>
        /// True from level start until the player presses A. During it, the object count ticks up
        /// on the meter and leftover energy is turned into score.
        /// </summary>
        bool Begin_Level;
        /// <summary>
        /// Set by Man_Lose on the first hit; Play_Nav then runs the game-over sequence instead of
        /// normal movement and throwing.
        /// </summary>
        bool Lose;
        /// <summary>
        /// Marks that this level's energy has already been converted and refilled, so the drain in
        /// Begin_Level runs once per level.
        /// </summary>
        bool Refilled;
        /// <summary>
        /// Set when A is pressed at the end of the game-over sequence. From then on, each frame
        /// goes to Highscores_Name_Entry, or to the title in trial mode.
        /// </summary>
        bool Enter_Highscores;
        /// <summary>
        /// Objects still to be thrown this level; the meter shows it once Begin_Level ends.
        /// </summary>
        int Bullet_Number;
        /// <summary>
        /// Objects per level: Init_Title sets 5 and each Init_Level adds 3, capped at 999. Level 1
        /// has 8, level 2 has 11 and level 5 has 20; several checks key off these values.
        /// </summary>
        int Bullet_Number_Max;
        /// <summary>
        /// Animated count shown on the meter during Begin_Level as it climbs toward
        /// Bullet_Number_Max.
        /// </summary>
        int Bullet_Number_Target;
        /// <summary>
        /// Frames until the next object is thrown; it counts down only during normal play.
        /// </summary>
        int Bullet_Delay;
        /// <summary>
        /// Frames since the last step of the count-up animation; a step happens when it has reached
        /// 5.
        /// </summary>
        int Bullet_Target_Delay;
        int Score;
        /// <summary>
        /// Amount added to the animated count at each step; it grows by one per step, so the count
        /// speeds up.
        /// </summary>
        int Inc;
        /// <summary>
        /// Frames of screen shake left, started at 10 by the smash in the game-over sequence.
        /// </summary>
        int Shake_Counter;
        /// <summary>
        /// Cycles 0 to 3 while energy is empty; the bolt icon is drawn only for values below 2, so
        /// it blinks.
        /// </summary>
        int Energy_Flash;
        /// <summary>
        /// Frames of freeze after a hit, during which objects, shake and the game-over sequence all
        /// wait.
        /// </summary>
        int Show_Hit_Pause;
        int Level;
        /// <summary>
        /// Frames until the next mom line, drawn at random between 10 * 60 and 20 * 60 each time
        /// the dialogue cycle restarts.
        /// </summary>
        int Speak_Counter;
        /// <summary>
        /// Score as the five-digit text built by Update_Score_Display.
        /// </summary>
        string Score_Display;
        /// <summary>
        /// Angle in degrees of the title-screen blade.
        /// </summary>
        float Blade_Rot;
        /// <summary>
        /// Random offset added to the room, couch and figure while Shake_Counter runs; it is zero
        /// otherwise.
        /// </summary>
        Vector2 Shake;
        #endregion

        // Error ................................................................
        error Error = new error();

        // MIROVIA ..................................................................
        CoverCarousel MIROVIA = new CoverCarousel();

        // Highscores ...........................................................
        highscore Highscore = new highscore(false);

        // Data .................................................................
        public class SaveGameData {
            /// <summary>
            /// XmlSerializer needs this public nested type, its public field and its default
            /// constructor; Save_Set and Load_Set copy values between this array and
            /// Highscore.Score.
            /// </summary>
            public score[] Scores = new score[10];
        }

        /// <summary>
        /// Buffer written by SaveData; LoadData replaces it with the copy read from the save file.
        /// </summary>
        SaveGameData savegamedata = new SaveGameData();

        // Say .................................................................
        SpeechSource Say;
        // .....................................................................


        // Constructor ..........................................................
        public Game1() {

            // Graphics
            graphics = new GraphicsDeviceManager(this);
            // Screen positions in this class assume this 1280 by 720 back buffer, such as 640,360
            // for the center and 128 and 1152 for the left and right edges of the title-safe area.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;

            // Standard
            Content.RootDirectory = "Content";

            // Components
            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
        }

        
        // Initialization Logic .................................................
        protected override void Initialize()
        {
            // Load Audio
            MyAudioEngine = new AudioEngine("Content\\audio.xgs");
            // The wave and sound banks are tied to this engine, which Update pumps once per frame.
            MyWaveBank = new WaveBank(MyAudioEngine, "Content\\Wave Bank.xwb");
            MySoundBank = new SoundBank(MyAudioEngine, "Content\\Sound Bank.xsb");
            Volume = MyAudioEngine.GetCategory("Music");
            // Both cues are fetched here because Init_Title, Pause_Game and UnPause_Game call
            // Stop, IsPlaying and IsPaused on them before they have ever been played.
            Music = MySoundBank.GetCue("title");
            Speak = MySoundBank.GetCue("mom");

            // Base Class
            base.Initialize();
        }


        // Load Graphics Content ................................................
        protected override void LoadContent() {

            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Load Fonts
            Font = Content.Load<SpriteFont>("Font");
            // These fonts and the upsell image below are all that the LOADING screen in Draw
            // needs; the rest of the content waits for Load so the first frames appear quickly.
            Font2 = Content.Load<SpriteFont>("Font2");

            // Load Graphics
            image_upsell = Content.Load<Texture2D>("upsell");
        }


        // Unload Graphics Content ..............................................
        protected override void UnloadContent() {
        }


        // Update Logic .........................................................
        protected override void Update(GameTime gameTime) {

            // Was the Xbox Guide requested?
            if (Error.Show) Error_Show();

            // Guide not requested?
            if (!Error.Show && !Guide.IsVisible) {
                // A pending save pre-empts all screen logic. The file is written on the frame the
                // countdown reaches 1, so the SAVING banner shows for the whole countdown before
                // the write.
                if (SaveGameRequested > 0) {
                    if (SaveGameRequested == 1) SaveData();
                    SaveGameRequested--;
                }
                else if (Fade == 0 && Fade_Target == 0) {
                    // Screen logic runs only when no fade is under way, so input cannot act on a
                    // screen while it fades out or in.
                    if (State == state.Load) Load();
                    else if (State == state.Splash) Splash_Nav();
                    else if (State == state.Title) Title_Nav();
                    else if (State == state.MIROVIA) MIROVIA_Nav();
                    else if (State == state.Advisory) Advisory_Nav();
                    else if (State == state.Highscores) Highscores_Nav();
                    else Play_Nav();
                    // Profile and trial checks run after the screen logic on every frame that
                    // isn't fading, saving or showing a message box.
                    Check_Profile();
                    Check_Trial_Mode();
                }
            }

            // Clock Rotation
            if (State == state.Splash || State == state.MIROVIA) {
                // Coin counts in degrees, wrapping at 360.
                Coin++;
                if (Coin == 360) Coin = 0;
            }

            // Xbox Guide Pause?
            if (Guide.IsVisible && State == state.Play && !Pause) {
                // Guide_Paused records that the pause came from the Guide, so only this kind of
                // pause is lifted automatically below.
                Guide_Paused = true;
                Pause_Game();
            }

            // A pause chosen with Start leaves Guide_Paused false, so it lasts until the player
            // resumes it.
            if (!Guide.IsVisible && State == state.Play && Pause && Guide_Paused) UnPause_Game();

            // Update Sound Logic
            MyAudioEngine.Update();

            // Base Class
            base.Update(gameTime);
        }


        // Draw Logic ...........................................................
        protected override void Draw(GameTime gameTime) {
            // Everything is drawn in one SpriteBatch, in this order: the current screen, then the
            // save and load banners, then the fade overlay on top of all of it.
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();

            // Display Loading Message at very beginning, to remove green Microsoft screen.
            if (State == state.Load) {

                // Draw Upsell Screen
                spriteBatch.Draw(image_upsell, Vector2.Zero, Color.White);

                // Draw Loading Text
                spriteBatch.DrawString(Font, "LOADING", new Vector2(640, 485), Color.White, 0, new Vector2(Font.MeasureString("LOADING").X / 2, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
            }

            // Title Screen
            else if (State == state.Title) Title_Draw();

            // Splash Screen
            else if (State == state.Splash) Splash_Draw();

            // MIROVIA Screen
            else if (State == state.MIROVIA) MIROVIA_Draw();

            // Advisory Screen
            else if (State == state.Advisory) Advisory_Draw();

            // Highscores Screen
            else if (State == state.Highscores) Highscores_Draw();

            // Play Screen
            else Play_Draw();

            // Saving Game Data ...............................................
            if (Uses_Data) {
                // SAVING covers the screen for the whole countdown, while Update also holds input.
                if (SaveGameRequested > 0) {
                    spriteBatch.Draw(image_mirovia_bar, new Vector2(640, 360), null, Color.White, 0, new Vector2(image_mirovia_bar.Width / 2, image_mirovia_bar.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.DrawString(Font, "SAVING", new Vector2(640, 360), Color.White, 0, new Vector2(Font.MeasureString("SAVING").X / 2, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                }

                // Loading Game Data ..................................
                if (!Press_Start && !DataLoaded && !Error.No_Load) {
                    // LOADING shows from the moment Start is pressed until LoadData finishes,
                    // unless No_Load was set after a removed memory unit.
                    spriteBatch.Draw(image_mirovia_bar, new Vector2(640, 360), null, Color.White, 0, new Vector2(image_mirovia_bar.Width / 2, image_mirovia_bar.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.DrawString(Font, "LOADING", new Vector2(640, 360), Color.White, 0, new Vector2(Font.MeasureString("LOADING").X / 2, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                }
            }

            // Fade In
            FadeScreen();
            // FadeScreen runs here in Draw, so the fade moves one step per drawn frame. The
            // overlay's opacity is Fade / Fade_Speed: with speed 15, Fade 15 is solid black and
            // Fade 3 is 0.2.
            if (Fade > 0) spriteBatch.Draw(image_box, new Rectangle(0, 0, 1280, 720), Color.Black * MathHelper.Lerp(0, 1, (float)Fade / Fade_Speed));

            spriteBatch.End();

            // Base Class
            base.Draw(gameTime);
        }


        // Begin Load Process -----------------
        void Load() {
            // For the first three calls nothing loads, which lets Draw show the LOADING screen
            // before the blocking loads below stall the frame.
            if (Load_Wait > 0) Load_Wait--;
            else {

                // Load Video
                video = Content.Load<Video>("video");

                // Load Images
                image_out = Content.Load<Texture2D>("out");
                image_advisory = Content.Load<Texture2D>("advisory");
                image_help = Content.Load<Texture2D>("help");
                image_free = Content.Load<Texture2D>("free");
                image_highscores = Content.Load<Texture2D>("highscores");
                image_blade = Content.Load<Texture2D>("blade");
                image_lazy = Content.Load<Texture2D>("lazy");
                image_glass = Content.Load<Texture2D>("glass");
                image_gamepad = Content.Load<Texture2D>("gamepad");
                image_room = Content.Load<Texture2D>("room");
                image_bolt = Content.Load<Texture2D>("bolt");
                image_big_a = Content.Load<Texture2D>("big_a");
                image_energy = Content.Load<Texture2D>("energy");
                image_num_back = Content.Load<Texture2D>("num_back");
                image_num_top = Content.Load<Texture2D>("num_top");
                image_couch_back = Content.Load<Texture2D>("couch_back");
                image_couch_seat = Content.Load<Texture2D>("couch_seat");
                image_man_body = Content.Load<Texture2D>("man_body");
                image_man_brow = Content.Load<Texture2D>("man_brow");
                image_man_eye = Content.Load<Texture2D>("man_eye");
                image_man_gamepad = Content.Load<Texture2D>("man_gamepad");
                image_man_hand = Content.Load<Texture2D>("man_hand");
                image_man_head = Content.Load<Texture2D>("man_head");
                image_man_legs = Content.Load<Texture2D>("man_legs");
                image_volume0 = Content.Load<Texture2D>("volume0");
                image_volume1 = Content.Load<Texture2D>("volume1");
                image_video_title = Content.Load<Texture2D>("video_title");
                image_title = Content.Load<Texture2D>("title");
                image_box = Content.Load<Texture2D>("box");
                image_control_a = Content.Load<Texture2D>("control_a");
                image_control_b = Content.Load<Texture2D>("control_b");
                image_control_x = Content.Load<Texture2D>("control_x");
                image_control_y = Content.Load<Texture2D>("control_y");
                image_control_back = Content.Load<Texture2D>("back");
                image_menu_pointer = Content.Load<Texture2D>("menu_pointer");
                image_mirovia_bar = Content.Load<Texture2D>("MIROVIA/mirovia_bar");
                image_mirovia_back = Content.Load<Texture2D>("MIROVIA/mirovia_back");
                image_mirovia_arrow = Content.Load<Texture2D>("MIROVIA/mirovia_arrow");
                image_mirovia_controls = Content.Load<Texture2D>("MIROVIA/mirovia_controls");
                image_mirovia_coin = Content.Load<Texture2D>("MIROVIA/mirovia_coin");
                image_mirovia_logo = Content.Load<Texture2D>("MIROVIA/mirovia_logo");

                // MIROVIA Covers
                for (int a = 0; a < image_covers.Length; a++) image_covers[a] = Content.Load<Texture2D>("MIROVIA/cover (" + a + ")");

                // Man's Dialogue
                for (int a = 0; a < image_mouth.Length; a++) image_mouth[a] = Content.Load<Texture2D>("mouth" + a);
                // Sprite files are numbered from 0, matching the indexes used by Man.Mouth, Radius
                // and Spin.
                for (int a = 0; a < image_bullet.Length; a++) image_bullet[a] = Content.Load<Texture2D>("bullet" + a);

                // Load Data
                Init_Game();

                // Go To Splash Screen
                FadeTo(state.Splash);
            }
        }


        // Initialize Game Data ..................................................
        void Init_Game() {
            // In trial mode the flag stays false, so Check_Trial_Mode can react once when a
            // purchase turns the game full.
            if (Guide.IsTrialMode) I_Bought_The_Game = false;
            // Each slot gets its own score object in both tables; Load_Set and Save_Set then copy
            // field values between them rather than sharing objects.
            for (int a = 0; a < Highscore.Score.Length; a++) {
                Highscore.Score[a] = new score();
                savegamedata.Scores[a] = new score();
            }
            Guide.NotificationPosition = NotificationPosition.BottomCenter;
        }


        // Initialize Title Screen ...............................................
        void Init_Title() {

            // Stop Music If Any
            Speak.Stop(AudioStopOptions.Immediate);
            // The old cue is stopped and a fresh one fetched, because a stopped cue cannot play
            // again. The dialogue wait restarts at a random length between 10 * 60 and 20 * 60
            // frames.
            Speak = MySoundBank.GetCue("mom");
            Say = SpeechSource.None;
            Speak_Counter = MyMath.GetRandomInteger(10 * 60, 20 * 60);
            // Level restarts at 0, so the first Init_Level makes it 1.
            Level = 0;
            Music.Stop(AudioStopOptions.Immediate);
            Music = MySoundBank.GetCue("title");
            Music.Play();

            // Initialize Misc
            End = new EndSequence();
            TV = new TelevisionState();
            Score = 0;
            Update_Score_Display(0);
            Lose = false;
            Man = new PlayerFigure();
            // Starting at 5 means the first Init_Level, which adds 3, gives level 1 eight objects;
            // the help picture and the movement and refill rules key off that 8.
            Bullet_Number_Max = 5;
            // Only a return to PRESS START drops the storage device; returning to the menu after a
            // game keeps it, so no new selector appears.
            if (Press_Start) {
                StorageDeviceSelected = false;
                Storage_Device = null;
                Storage_Container = null;
                Container_Result = null;
            }
            Menu_Selection = 0;
            State = state.Title;
            Pause = false;
            Guide_Paused = false;
        }


        // Initialize Play Screen ..............................................
        void Init_Level() {
            // Runs when the fade into Play completes and again from Bullet_Move after each cleared
            // level, so everything set here is reset for every level.
            Level++;
            Music.Stop(AudioStopOptions.Immediate);
            // The level music is only fetched here; it starts playing when the player presses A to
            // leave Begin_Level.
            Music = MySoundBank.GetCue("music");
            TV.Colour = Color.White;
            Enter_Highscores = false;
            Refilled = false;
            Begin_Level = true;
            // The cap holds the count at 999 once 5 + 3 × level would pass it: level 332 would
            // give 1001 and is cut to 999.
            Bullet_Number_Max += 3;
            if (Bullet_Number_Max > 999) Bullet_Number_Max = 999;
            Bullet_Number = Bullet_Number_Max;
            // The meter restarts at 0 and climbs back up during Begin_Level.
            Bullet_Number_Target = 0;
            // The first object comes between 1 * 60 and 5 * 60 frames after play begins; later
            // ones use the shorter range set in Play_Nav.
            Bullet_Delay = MyMath.GetRandomInteger(1 * 60, 5 * 60);
            // A new list drops any objects left over from the previous level.
            Bullet = new List<bullet>();
            Inc = 1;
            Pause = false;
            Guide_Paused = false;
        }


        // Splash Screen Logic ..............................................
        void Splash_Nav() {
            // The "dalsaza" cue plays on the first frame; on frame 120 the fade to the advisory
            // screen begins.
            Splash_Counter++;
            if (Splash_Counter == 1) MySoundBank.PlayCue("dalsaza");
            if (Splash_Counter == 120) FadeTo(state.Advisory);
        }


        // Splash Screen Drawing ..............................................
        void Splash_Draw() {
            spriteBatch.Draw(image_mirovia_coin, new Vector2(640, 360), null, Color.White, MathHelper.ToRadians(Coin), new Vector2(image_mirovia_coin.Width / 2, image_mirovia_coin.Height / 2), 1, SpriteEffects.None, 0);
            spriteBatch.Draw(image_mirovia_logo, new Vector2(640, 360), null, Color.White, 0, new Vector2(image_mirovia_logo.Width / 2, image_mirovia_logo.Height / 2), 1, SpriteEffects.None, 0);
        }


        // Advisory Logic ...........................................
        void Advisory_Nav() {
            // Any of the four pads may continue or quit here, because no primary pad has been
            // chosen yet.
            for (int a = 0; a < 4; a++) {
                Control = GamePad.GetState((PlayerIndex)a);

                // Continue
                if (Control.Buttons.A == ButtonState.Pressed) {
                    MySoundBank.PlayCue("click");
                    FadeTo(state.Title);
                }

                // Quit
                else if (Control.Buttons.B == ButtonState.Pressed) Exit();
            }
        }


        // Advisory Screen Drawing .................................
        void Advisory_Draw() {
            spriteBatch.Draw(image_advisory, Vector2.Zero, Color.White);
        }


        // Title Screen Logic ....................................
        void Title_Nav() {
            #region Press Start
            // In the PRESS START phase any pad may claim the game. Back_Pressed is cleared only
            // when Back is up on all four pads, so a Back press still held from the menu's NEW
            // PROFILE action cannot fall through to Exit.
            if (Press_Start) {

                // Back to Exit
                if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Released &&
                    GamePad.GetState(PlayerIndex.Two).Buttons.Back == ButtonState.Released &&
                    GamePad.GetState(PlayerIndex.Three).Buttons.Back == ButtonState.Released &&
                    GamePad.GetState(PlayerIndex.Four).Buttons.Back == ButtonState.Released) Back_Pressed = false;

                // On
                if (!Back_Pressed) {
                    // Pads are scanned from player one upward and the loop breaks on the first
                    // Start, so the lowest-numbered pad wins if several press at once.
                    for (int a = 0; a < 4; a++) {
                        Control = GamePad.GetState((PlayerIndex)a);

                        // Set Controller
                        if (Control.Buttons.Start == ButtonState.Pressed) {
                            // Create_Set gives the table defaults first. Clearing DataLoaded and
                            // StorageDeviceSelected hands control to Check_Profile, which calls
                            // LoadData on the following frames and opens the device selector.
                            if (Uses_Data) {
                                Create_Set();
                                DataLoaded = false;
                                StorageDeviceSelected = false;
                            }
                            else DataLoaded = true;
                            Menu_Selection = 0;
                            Press_Start = false;
                            // From here on every screen reads only this pad.
                            Primary_Pad = a;
                            MySoundBank.PlayCue("click");
                            break;
                        }

                        // Close Game
                        else if (Control.Buttons.Back == ButtonState.Pressed) Exit();
                    }
                }
            }
            #endregion
    #region Main Menu
            else if (!Uses_Data || (DataLoaded && Storage_Device != null && Storage_Device.IsConnected && SaveGameRequested == 0)) {
                // The menu answers only once data is loaded, the chosen device is still connected
                // and no save is pending; until then, Check_Profile and LoadData drive this
                // screen.
                Control = GamePad.GetState((PlayerIndex)Primary_Pad);
                // These latches stop a held button from acting on every frame: an action needs its
                // button to be released and then pressed again.
                if (Control.Buttons.A == ButtonState.Released) A_Pressed = false;
                if (Control.Buttons.Back == ButtonState.Released) Back_Pressed = false;

                #region Short
                // The short menu maps each action to its own button: A plays, B toggles music, Y
                // opens the gallery and X unlocks the full game.
                if (Menu_Short) {
                    if (Control.Buttons.B == ButtonState.Released) B_Pressed = false;
                    if (Control.Buttons.X == ButtonState.Released) X_Pressed = false;

                    // Play
                    if (Control.Buttons.A == ButtonState.Pressed) {
                        if (!A_Pressed) {
                            FadeTo(state.Play);
                            MySoundBank.PlayCue("click");
                            A_Pressed = true;
                        }
                    }

                    // Music
                    else if (Control.Buttons.B == ButtonState.Pressed) {
                        if (!B_Pressed) {
                            // Muting goes through the Music category volume, so the current cue
                            // keeps running silently instead of stopping.
                            if (Music_Is_On) {
                                Music_Is_On = false;
                                Volume.SetVolume(0f);
                            }
                            else {
                                Music_Is_On = true;
                                Volume.SetVolume(1f);
                            }
                            MySoundBank.PlayCue("click");
                            B_Pressed = true;
                        }
                    }

                    // Dalsaza Games
                    else if (Control.Buttons.Y == ButtonState.Pressed) {
                        // Y needs no latch: the fade started by FadeTo blocks further input until
                        // the gallery is entered, so a held Y acts once.
                        FadeTo(state.MIROVIA);
                        MySoundBank.PlayCue("click");
                    }

                    // Full Game
                    else if (Control.Buttons.X == ButtonState.Pressed) {
                        if (!X_Pressed) {
                            // Outside trial mode, X only sets its latch.
                            if (Guide.IsTrialMode) {

                                // Valid Profile
                                if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] != null && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].IsSignedInToLive && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Privileges.AllowPurchaseContent) {
                                    // The Marketplace opens only for a profile that is signed in
                                    // to LIVE and allowed to purchase; every other case gets the
                                    // message below.
                                    MySoundBank.PlayCue("click");
                                    Guide.ShowMarketplace((PlayerIndex)Primary_Pad);
                                }

                                // Error
                                else Error_Call((PlayerIndex)Primary_Pad, "MESSAGE FOR PLAYER " + (Primary_Pad + 1), "A signed in gamer profile is required to unlock the full game.  A LIVE profile is also required.  There are no profiles currently signed in, or the profile is not signed in to LIVE.", new List<string>() { "Ok" }, MessageBoxIcon.Alert);
                            }
                            X_Pressed = true;
                        }
                    }
                }
        #endregion
        #region Long

                else {

                    // Menu Navigation
                    if (Control.DPad.Down == ButtonState.Released && Control.DPad.Up == ButtonState.Released && Control.ThumbSticks.Left.Y == 0) Move_Pressed = false;

                    // Down
                    if (Control.DPad.Down == ButtonState.Pressed || Control.ThumbSticks.Left.Y < 0) {
                        // Move_Pressed clears only when both D-pad directions are up and the
                        // stick's Y is exactly 0, so each push moves one row.
                        if (!Move_Pressed) {
                            Menu_Selection++;
                            // Moving down past the last visible row wraps to the top: there are
                            // five rows in trial mode and four when full. Example in full mode:
                            // from 3, Down gives 4, which equals Length - 1, so it becomes 0.
                            if ((Guide.IsTrialMode && Menu_Selection == Menu_Items.Length) || (!Guide.IsTrialMode && Menu_Selection == Menu_Items.Length - 1)) Menu_Selection = 0;
                            MySoundBank.PlayCue("nav");
                            Move_Pressed = true;
                        }
                    }

                    // Up
                    else if (Control.DPad.Up == ButtonState.Pressed || Control.ThumbSticks.Left.Y > 0) {
                        if (!Move_Pressed) {
                            Menu_Selection--;
                            // Moving up from the top wraps to the last visible row: index 4 in
                            // trial mode, 3 when full.
                            if (Menu_Selection == -1) {
                                if (Guide.IsTrialMode) Menu_Selection = Menu_Items.Length - 1;
                                else Menu_Selection = Menu_Items.Length - 2;
                            }
                            MySoundBank.PlayCue("nav");
                            Move_Pressed = true;
                        }
                    }

                    // Accept
                    else if (Control.Buttons.A == ButtonState.Pressed) {
                        if (!A_Pressed) {

                            // Play
                            if (Menu_Selection == 0) {
                                FadeTo(state.Play);
                            }

                            // Highscores
                            if (Menu_Selection == 1) {
                                FadeTo(state.Highscores);
                            }

                            // Set Music
                            else if (Menu_Selection == 2) {
                                if (Music_Is_On) {
                                    Music_Is_On = false;
                                    Volume.SetVolume(0f);
                                }
                                else {
                                    Music_Is_On = true;
                                    Volume.SetVolume(1f);
                                }
                            }

                            // AldaTia
                            else if (Menu_Selection == 3) {
                                FadeTo(state.MIROVIA);
                            }

                            // Full Game
                            else if (Menu_Selection == 4) {

                                // Valid Profile
                                if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] != null && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].IsSignedInToLive && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Privileges.AllowPurchaseContent) {
                                    // Resetting to 0 leaves the pointer on Play, which is still a
                                    // valid row if the purchase removes this one.
                                    Menu_Selection = 0;
                                    MySoundBank.PlayCue("click");
                                    Guide.ShowMarketplace((PlayerIndex)Primary_Pad);
                                }

                                // Error
                                else Error_Call((PlayerIndex)Primary_Pad, "MESSAGE FOR PLAYER " + (Primary_Pad + 1), "A signed in gamer profile is required to unlock the full game.  A LIVE profile is also required.  There are no profiles currently signed in, or the profile is not signed in to LIVE.", new List<string>() { "Ok" }, MessageBoxIcon.Alert);
                            }

                            // The click and the latch apply to every accepted row, including those
                            // that start a fade.
                            MySoundBank.PlayCue("click");
                            A_Pressed = true;
                        }
                    }
                }
        #endregion

                // Back
                if (Control.Buttons.Back == ButtonState.Pressed) {
                    // Back on the menu returns to PRESS START and forgets the storage device, so
                    // the next Start, possibly on another pad, picks a profile and device afresh.
                    // The label drawn for this is NEW PROFILE.
                    if (!Back_Pressed) {
                        Press_Start = true;
                        StorageDeviceSelected = false;
                        Storage_Device = null;
                        Storage_Container = null;
                        Container_Result = null;
                        MySoundBank.PlayCue("click");
                        Back_Pressed = true;
                    }
                }
            }
        #endregion

            // Pulse Menu
            Pulse += 0.1f;
            if (Pulse >= 360) Pulse -= 360;

            // Rotate Blade
            Blade_Rot += 5;
            // At 5 degrees per frame the blade turns once every 72 frames; it keeps turning during
            // PRESS START too.
            if (Blade_Rot >= 360) Blade_Rot -= 360;
        }


        // Title Screen Drawing .................................. ..
        void Title_Draw() {
            spriteBatch.Draw(image_title, Vector2.Zero, Color.White);
            // The blade spins about its own center at a fixed point on the title art.
            spriteBatch.Draw(image_blade, new Vector2(926, 140), null, Color.White, MathHelper.ToRadians(Blade_Rot), new Vector2(image_blade.Width / 2, image_blade.Height / 2), 1, SpriteEffects.None, 0);
            spriteBatch.Draw(image_lazy, new Vector2(640, 110), null, Color.White, 0, new Vector2(image_lazy.Width / 2, 0), 1, SpriteEffects.None, 0);
            // The prompt's scale swings between 0.70 and 0.80, since sin(Pulse) / 20 stays within
            // ±0.05.
            if (Press_Start) spriteBatch.DrawString(Font, "PRESS START", new Vector2(640, 560), Text_Color, 0, new Vector2(Font.MeasureString("PRESS START").X / 2, Font.MeasureString("0").Y / 2), 0.75f + (float)Math.Sin(Pulse) / 20, SpriteEffects.None, 0);
            else if (DataLoaded && SaveGameRequested == 0) {
                // The menu is drawn only once data is loaded and no save is pending, so it stays
                // hidden behind the LOADING and SAVING banners.
                if (Menu_Short) Draw_Main_Menu_Short();
                else Draw_Main_Menu_Long();
            }
            // Controls sit on a baseline at y 648 at the title-safe left edge, with the Back icon
            // and its label beside it.
            spriteBatch.Draw(image_control_back, new Vector2(128, 648 - (image_control_back.Height / 2)), null, Color.White, 0, new Vector2(0, image_control_back.Height / 2), 1, SpriteEffects.None, 0);
            if (Press_Start) spriteBatch.DrawString(Font, "EXIT", new Vector2(128 + image_control_back.Width + 5, 648 - (image_control_back.Height / 2) + 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
            else spriteBatch.DrawString(Font, "NEW PROFILE", new Vector2(128 + image_control_back.Width + 5, 648 - (image_control_back.Height / 2) + 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
        }


        // Initialize AldaTia Logic ..............................................
        void MIROVIA_Init() {
            // The gallery opens on the middle cover: 41 / 2 = 20.
            MIROVIA.Image = image_covers.Length / 2;
            // The thumbnail row spans 1152 pixels: integer division gives 1152 / 41 = 28 pixels
            // per slot, and Scale is 28 / 1280 = 0.021875 of each cover's size.
            MIROVIA.Width = 1152 / image_covers.Length;
            MIROVIA.Scale = (float)MIROVIA.Width / 1280;
        }


        // AldaTia Logic ............................................
        void MIROVIA_Nav() {

            // Get Input
            Control = GamePad.GetState((PlayerIndex)Primary_Pad);
            // Back and both face buttons have release latches so that one press acts once. The
            // D-pad and stick need none, because a new move starts only after the previous one has
            // finished.
            if (Control.Buttons.Back == ButtonState.Released) Back_Pressed = false;
            if (Control.Buttons.A == ButtonState.Released) MIROVIA.A_Pressed = false;
            if (Control.Buttons.B == ButtonState.Released) MIROVIA.B_Pressed = false;

            // Moving
            if (MIROVIA.Move_Duration > 0) {
                // A move drains Move_Duration by the speed's size and slides Move_Amount by the
                // signed speed each frame, so the strip shifts by Duration_Max pixels in all,
                // which is one cover's spacing. Duration_Max must be a multiple of both speeds for
                // the count to land exactly on 0 and run the rundown below.
                MIROVIA.Move_Duration -= Math.Abs(MIROVIA.Move_Speed);
                MIROVIA.Move_Amount += MIROVIA.Move_Speed;

                // Rundown
                if (MIROVIA.Move_Duration == 0) {
                    // A negative speed slides the strip left and brings the next cover to the
                    // center, so the index rises; a positive speed brings the previous one. Both
                    // wrap around the 41 covers: 40 + 1 becomes 0, and 0 - 1 becomes 40.
                    if (MIROVIA.Move_Speed < 0) {
                        MIROVIA.Image++;
                        if (MIROVIA.Image > image_covers.Length - 1) MIROVIA.Image = 0;
                    }
                    else {
                        MIROVIA.Image--;
                        if (MIROVIA.Image < 0) MIROVIA.Image = image_covers.Length - 1;
                    }
                    MIROVIA.Move_Amount = 0;
                }
            }

            // Reset
            else MIROVIA.Move_Amount = 0;

            // Left
            if (Control.DPad.Left == ButtonState.Pressed) {
                // A move starts only when the cover is not zoomed at all and no move is running.
                // D-pad Left uses the positive speed, which shows the previous cover.
                if (MIROVIA.Zoom_Timer == 0 && MIROVIA.Move_Duration == 0) {
                    MIROVIA.Move_Duration = MIROVIA.Duration_Max;
                    MIROVIA.Move_Speed = MIROVIA.Speed_Dpad;
                    MIROVIA.Move_Amount = 0;
                    MySoundBank.PlayCue("nav");
                }
            }

            // Right
            else if (Control.DPad.Right == ButtonState.Pressed) {
                if (MIROVIA.Zoom_Timer == 0 && MIROVIA.Move_Duration == 0) {
                    MIROVIA.Move_Duration = MIROVIA.Duration_Max;
                    MIROVIA.Move_Speed = -MIROVIA.Speed_Dpad;
                    MIROVIA.Move_Amount = 0;
                    MySoundBank.PlayCue("nav");
                }
            }

            // Left Stick
            else if (Control.ThumbSticks.Left.X != 0) {
                // The stick uses its own speed, Speed_LS, under the same start conditions; any
                // nonzero X starts a move, and holding it chains moves back to back.
                if (MIROVIA.Zoom_Timer == 0 && MIROVIA.Move_Duration == 0) {

                    // Left
                    if (Control.ThumbSticks.Left.X < 0) {
                        MIROVIA.Move_Duration = MIROVIA.Duration_Max;
                        MIROVIA.Move_Speed = MIROVIA.Speed_LS;
                        MIROVIA.Move_Amount = 0;
                        MySoundBank.PlayCue("nav");
                    }

                    // Right
                    if (Control.ThumbSticks.Left.X > 0) {
                        MIROVIA.Move_Duration = MIROVIA.Duration_Max;
                        MIROVIA.Move_Speed = -MIROVIA.Speed_LS;
                        MIROVIA.Move_Amount = 0;
                        MySoundBank.PlayCue("nav");
                    }
                }
            }

            // Back
            else if (Control.Buttons.Back == ButtonState.Pressed) {
                if (!Back_Pressed) {
                    // Back first takes a zoomed cover out of zoom; only when Zoom_Timer is back at
                    // 0 does it return to the title. While the zoom is still shrinking neither
                    // happens, but the click still plays.
                    if (MIROVIA.Move_Duration == 0 && MIROVIA.Is_Zoomed) MIROVIA.Is_Zoomed = false;
                    else if (MIROVIA.Zoom_Timer == 0) FadeTo(state.Title);
                    MySoundBank.PlayCue("click");
                    Back_Pressed = true;
                }
            }

            // A
            else if (Control.Buttons.A == ButtonState.Pressed) {
                // Turning zoom on resets Zoom_Timer to 0, so a cover caught part-way through
                // shrinking grows again from the small size.
                if (MIROVIA.Move_Duration == 0 && !MIROVIA.A_Pressed) {
                    if (!MIROVIA.Is_Zoomed) {
                        MIROVIA.Is_Zoomed = true;
                        MIROVIA.Zoom_Timer = 0;
                    }
                    else MIROVIA.Is_Zoomed = false;
                    MySoundBank.PlayCue("click");
                    MIROVIA.A_Pressed = true;
                }
            }

            // B
            else if (Control.Buttons.B == ButtonState.Pressed) {
                // B acts exactly like Back, with its own latch.
                if (!MIROVIA.B_Pressed) {
                    if (MIROVIA.Move_Duration == 0 && MIROVIA.Is_Zoomed) MIROVIA.Is_Zoomed = false;
                    else if (MIROVIA.Zoom_Timer == 0) FadeTo(state.Title);
                    MySoundBank.PlayCue("click");
                    MIROVIA.B_Pressed = true;
                }
            }

            // Zooming
            if (MIROVIA.Is_Zoomed) {
                // Zoom_Timer climbs to Zoom_Timer_Max while zoomed and falls back to 0 afterwards,
                // one step per frame; MIROVIA_Draw uses its ratio to the maximum to place and
                // scale the enlarged cover.
                if (MIROVIA.Zoom_Timer < MIROVIA.Zoom_Timer_Max) MIROVIA.Zoom_Timer++;
            }
            else if (MIROVIA.Zoom_Timer > 0) MIROVIA.Zoom_Timer--;
        }


        // AldaTia Drawing ..............................................
        void MIROVIA_Draw() {
            // Each cover a is drawn at x = 640 + (a - Image) × Duration_Max + Move_Amount and
            // shrinks with its distance from the center, at scale 0.25 - 0.0001 × |x - 640|; a
            // cover 200 pixels off center draws at 0.23. During a move, the covers leaving and
            // entering the center blend between that size and the large 0.3 by Move_Duration /
            // Duration_Max.
            int height = 300;
            // height is the y of the cover strip and height2 the y of the thumbnail row.
            int height2 = 154;
            spriteBatch.Draw(image_mirovia_back, Vector2.Zero, Color.White);
            spriteBatch.Draw(image_mirovia_coin, new Vector2(640, 360 + 107), null, Color.White, MathHelper.ToRadians(Coin), new Vector2(image_mirovia_coin.Width / 2, image_mirovia_coin.Height / 2), 1, SpriteEffects.None, 0);
            spriteBatch.Draw(image_mirovia_logo, new Vector2(640, 360 + 107), null, Color.White, 0, new Vector2(image_mirovia_logo.Width / 2, image_mirovia_logo.Height / 2), 1, SpriteEffects.None, 0);
            spriteBatch.Draw(image_mirovia_bar, new Vector2(640 - image_mirovia_bar.Width / 2, 72), Color.White);
            // The caption comes from Titles at the same index as the centered cover.
            spriteBatch.DrawString(Font, Titles[MIROVIA.Image], new Vector2(640, 72 + image_mirovia_bar.Height / 2), Color.White, 0, new Vector2(Font.MeasureString(Titles[MIROVIA.Image]).X / 2, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);

            // Cover Draw
            for (int a = 0; a < image_covers.Length; a++) {

                // Moving
                if (MIROVIA.Move_Duration > 0) {

                    // Main Image
                    if (a == MIROVIA.Image) spriteBatch.Draw(image_covers[a], new Vector2(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount, height), null, Color.White, 0, new Vector2(image_covers[a].Width / 2, image_covers[a].Height / 2), MathHelper.Lerp(0.25f - 0.0001f * (Math.Abs(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount - 640)), 0.3f, (float)(MIROVIA.Move_Duration) / MIROVIA.Duration_Max), SpriteEffects.None, 0);

                    // Image Rolling In From Left
                    else if (MIROVIA.Move_Amount < 0 && a == MIROVIA.Image + 1) spriteBatch.Draw(image_covers[a], new Vector2(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount, height), null, Color.White, 0, new Vector2(image_covers[a].Width / 2, image_covers[a].Height / 2), MathHelper.Lerp(0.3f, 0.25f - 0.0001f * (Math.Abs(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount - 640)), (float)(MIROVIA.Move_Duration) / MIROVIA.Duration_Max), SpriteEffects.None, 0);

                    // Image Rolling In From Right
                    else if (MIROVIA.Move_Amount > 0 && a == MIROVIA.Image - 1) spriteBatch.Draw(image_covers[a], new Vector2(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount, height), null, Color.White, 0, new Vector2(image_covers[a].Width / 2, image_covers[a].Height / 2), MathHelper.Lerp(0.3f, 0.25f - 0.0001f * (Math.Abs(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount - 640)), (float)(MIROVIA.Move_Duration) / MIROVIA.Duration_Max), SpriteEffects.None, 0);

                    // Image Rolling In Normally
                    else spriteBatch.Draw(image_covers[a], new Vector2(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount, height), null, Color.White, 0, new Vector2(image_covers[a].Width / 2, image_covers[a].Height / 2), 0.25f - 0.0001f * (Math.Abs(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount - 640)), SpriteEffects.None, 0);
                }

                // Not Moving
                else spriteBatch.Draw(image_covers[a], new Vector2(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount, height), null, Color.White, 0, new Vector2(image_covers[a].Width / 2, image_covers[a].Height / 2), 0.25f - 0.0001f * (Math.Abs(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount - 640)), SpriteEffects.None, 0);
            }

            // Draw Large Cover Last
            if (MIROVIA.Move_Duration == 0) spriteBatch.Draw(image_covers[MIROVIA.Image], new Vector2(640, height), null, Color.White, 0, new Vector2(image_covers[MIROVIA.Image].Width / 2, image_covers[MIROVIA.Image].Height / 2), 0.3f, SpriteEffects.None, 0);
            else {
                // The cover coming into the center is drawn once more after the loop, so it lies
                // on top of its neighbors while it grows.
                int a;
                if (MIROVIA.Move_Speed < 0) a = MIROVIA.Image + 1;
                else a = MIROVIA.Image - 1;
                if (a < 0) a = image_covers.Length - 1;
                if (a > image_covers.Length - 1) a = 0;
                spriteBatch.Draw(image_covers[a], new Vector2(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount, height), null, Color.White, 0, new Vector2(image_covers[a].Width / 2, image_covers[a].Height / 2), MathHelper.Lerp(0.3f, 0.25f - 0.0001f * (Math.Abs(640 + a * MIROVIA.Duration_Max - MIROVIA.Image * MIROVIA.Duration_Max + MIROVIA.Move_Amount - 640)), (float)(MIROVIA.Move_Duration) / MIROVIA.Duration_Max), SpriteEffects.None, 0);
            }

            // Draw Image Counter
            for (int a = 0; a < image_covers.Length; a++) {
                // The thumbnails start at x 64 with one Width-sized slot each; for example, cover
                // 10 starts at 64 + 10 × 28 = 344.
                spriteBatch.Draw(image_covers[a], new Vector2(64 + a * MIROVIA.Width, height2), null, Color.White, 0, new Vector2(0, image_covers[a].Height / 2), MIROVIA.Scale, SpriteEffects.None, 0);
            }
            // The arrow is centered under the current cover's thumbnail and hangs just below the
            // row, using cover 0's size for the offset.
            spriteBatch.Draw(image_mirovia_arrow, new Vector2(64 + image_covers[0].Width / 2 * MIROVIA.Scale + MIROVIA.Image * MIROVIA.Width, height2 + image_covers[0].Height / 2 * MIROVIA.Scale), null, Color.LightGreen, 0, new Vector2(image_mirovia_arrow.Width / 2, 0), 1, SpriteEffects.None, 0);

            // Draw Controls
            spriteBatch.Draw(image_mirovia_controls, new Vector2(640, 648 - image_mirovia_controls.Height), null, Color.White, 0, new Vector2(image_mirovia_controls.Width / 2, 0), 1, SpriteEffects.None, 0);

            // Draw Back
            spriteBatch.Draw(image_control_back, new Vector2(128, 648 - (image_control_back.Height / 2)), null, Color.White, 0, new Vector2(0, image_control_back.Height / 2), 1, SpriteEffects.None, 0);
            spriteBatch.DrawString(Font, "BACK", new Vector2(128 + image_control_back.Width + 5, 648 - (image_control_back.Height / 2) + 2), Color.White, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);

            // Zoom Draw
            if (MIROVIA.Zoom_Timer > 0) spriteBatch.Draw(image_covers[MIROVIA.Image], Vector2.Lerp(new Vector2(640, height), new Vector2(640, 360), MIROVIA.Zoom_Timer / MIROVIA.Zoom_Timer_Max), null, Color.White, 0, new Vector2(image_covers[MIROVIA.Image].Width / 2, image_covers[MIROVIA.Image].Height / 2), MathHelper.Lerp(0.3f, 1, MIROVIA.Zoom_Timer / MIROVIA.Zoom_Timer_Max), SpriteEffects.None, 0);
        }


        // PLAY SCREEN ..............................................................
        void Play_Nav() {
            // All play input reads only the primary pad; a disconnect queues a message box, which
            // halts screen logic until it is closed.
            Control = GamePad.GetState((PlayerIndex)Primary_Pad);

            // Valid Controller?
            if (!Control.IsConnected) Error_Call((PlayerIndex)Primary_Pad, "GAMEPAD " + (Primary_Pad + 1) + " DISCONNECTED", "Your Xbox 360 Gamepad has become disconnected!", new List<string>() { "Ok" }, MessageBoxIcon.Alert);

            // Outside pause only Start is watched here; pausing also starts the video that the
            // pause screen shows.
            if (!Pause) {

                // Start
                if (Control.Buttons.Start == ButtonState.Released) Start_Pressed = false;
                if (Control.Buttons.Start == ButtonState.Pressed && !Start_Pressed) {
                    Pause_Game();
                    MySoundBank.PlayCue("click");
                    player.Play(video);
                    Start_Pressed = true;
                }
            }

            // Pause!
            else {
                if (Control.Buttons.Start == ButtonState.Released) Start_Pressed = false;
                if (Control.Buttons.B == ButtonState.Released) B_Pressed = false;
                if (Control.Buttons.A == ButtonState.Released) A_Pressed = false;

                // Start or B
                if (Control.Buttons.Start == ButtonState.Pressed || Control.Buttons.B == ButtonState.Pressed) {
                    // Start and B share one condition, but each needs its own release, so the
                    // Start press that paused cannot resume on the next frame.
                    if (!Start_Pressed && !B_Pressed) {
                        UnPause_Game();
                        MySoundBank.PlayCue("click");
                        Start_Pressed = true;
                        B_Pressed = true;
                    }
                }

                // A
                else if (Control.Buttons.A == ButtonState.Pressed && !A_Pressed) {
                    if (!A_Pressed) {
                        // A switches only the video's volume between 0 and 1; the game's cues stay
                        // paused.
                        if (player.Volume == 1) player.Volume = 0;
                        else player.Volume = 1;
                        MySoundBank.PlayCue("click");
                        A_Pressed = true;
                    }
                }

                // Flashing Pause
                Pause_Counter++;
                // The counter wraps after 30, so PAUSE shows while it is below 15, for 15 of every
                // 31 frames.
                if (Pause_Counter > 30) Pause_Counter = 0;
            }

            // This second check sees the pause state after any change made above, so a frame that
            // pauses runs no game logic.
            if (!Pause) {

                // Begin Level
                if (Begin_Level) {

                    // Man Energy
                    if (Bullet_Number_Max > 10) {
                        // From level 2, where the maximum is 11, leftover energy turns into score
                        // before the refill: 0.01 energy and one point per frame. Example: 0.3
                        // energy left gives about 30 points over 30 frames. On level 1 energy is
                        // simply set to full.
                        if (!Refilled) {

                            // Decrement Energy
                            if (Man.Energy > 0) {
                                Man.Energy -= 0.01f;
                                if (Man.Energy <= 0) {
                                    Refilled = true;
                                    Man.Energy = 1;
                                }

                                // Update Score
                                else Update_Score_Display(1);
                            }

                            // Energy Back To Normal
                            else {
                                // With no energy left there is nothing to convert, so the bar
                                // refills at once.
                                Refilled = true;
                                Man.Energy = 1;
                            }
                        }
                    }
                    else Man.Energy = 1;

                    // Display Init Bullet Count
                    if (Bullet_Target_Delay < 5) Bullet_Target_Delay++;
                    else if (Bullet_Number_Target < Bullet_Number_Max) {
                        // A step happens every sixth frame and adds 1, 2, 3 and so on; for a
                        // maximum of 11 the meter shows 1, 3, 6, 10, then 15 capped to 11, playing
                        // the ticker cue each time.
                        Bullet_Target_Delay = 0;
                        Bullet_Number_Target += Inc;
                        Inc++;
                        if (Bullet_Number_Target > Bullet_Number_Max) Bullet_Number_Target = Bullet_Number_Max;
                        MySoundBank.PlayCue("ticker");
                    }

                    // Enable A Button
                    else if (Man.Energy == 1) {
                        if (Control.Buttons.A == ButtonState.Released) A_Pressed = false;
                        if (Control.Buttons.A == ButtonState.Pressed) {
                            // In trial mode a level with 20 or more objects, which is level 5
                            // since 5 + 3 × 5 = 20, cannot start: A opens the Marketplace or
                            // explains why it can't, and the level stays waiting.
                            if (!A_Pressed) {

                                // Trial Mode
                                if (Guide.IsTrialMode && Bullet_Number_Max >= 20) {

                                    // Valid Profile
                                    if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] != null && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].IsSignedInToLive && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Privileges.AllowPurchaseContent) {
                                        MySoundBank.PlayCue("click");
                                        Guide.ShowMarketplace((PlayerIndex)Primary_Pad);
                                    }

                                    // Error
                                    else Error_Call((PlayerIndex)Primary_Pad, "MESSAGE FOR PLAYER " + (Primary_Pad + 1), "A signed in gamer profile is required to unlock the full game.  A LIVE profile is also required.  There are no profiles currently signed in, or the profile is not signed in to LIVE.", new List<string>() { "Ok" }, MessageBoxIcon.Alert);
                                }

                                // Commence
                                else {
                                    // Leaving Begin_Level starts normal play and the level music.
                                    Begin_Level = false;
                                    A_Pressed = true;
                                    MySoundBank.PlayCue("go");
                                    Music.Play();
                                }
                            }
                        }
                    }

                    // Move Man
                    if (Bullet_Number_Max > 8) {
                        // From level 2 (a maximum above 8) the figure may be placed before
                        // starting, at 5 pixels per frame at full stick, clamped so the body stays
                        // on the seat: x from 640 - seatWidth / 2 + bodyWidth / 2 to 640 +
                        // seatWidth / 2 - bodyWidth / 2. Moving here costs no energy.
                        Man.Position.X += Control.ThumbSticks.Left.X * 5;
                        if (Man.Position.X < 640 - image_couch_seat.Width / 2 + image_man_body.Width / 2) Man.Position.X = 640 - image_couch_seat.Width / 2 + image_man_body.Width / 2;
                        if (Man.Position.X > 640 + image_couch_seat.Width / 2 - image_man_body.Width / 2) Man.Position.X = 640 + image_couch_seat.Width / 2 - image_man_body.Width / 2;
                    }

                    // Play Screen Animation
                    Pulse += 0.1f;
                    if (Pulse >= 360) Pulse -= 360;
                }
                // Normal
                else {

                    // Pause for Hit
                    if (Show_Hit_Pause > 0) Show_Hit_Pause--;
                    else {

                        // Shake Screen
                        if (Shake_Counter > 0) {
                            // Shake takes a new random offset every frame while the counter runs,
                            // then snaps back to zero.
                            Shake_Counter--;
                            Shake = new Vector2(MyMath.GetRandomInteger(0, 20), MyMath.GetRandomInteger(0, 20));
                        }
                        else Shake = Vector2.Zero;

                        if (!Lose) {

                            // Move Man
                            if (Man.Energy > 0) {
                                // Old_X holds the position before moving, so that only the
                                // distance actually travelled after clamping is charged to energy
                                // below.
                                Man.Old_X = Man.Position.X;
                                Man.Position.X += Control.ThumbSticks.Left.X * 5;
                                if (Man.Position.X < 640 - image_couch_seat.Width / 2 + image_man_body.Width / 2) Man.Position.X = 640 - image_couch_seat.Width / 2 + image_man_body.Width / 2;
                                if (Man.Position.X > 640 + image_couch_seat.Width / 2 - image_man_body.Width / 2) Man.Position.X = 640 + image_couch_seat.Width / 2 - image_man_body.Width / 2;

                                // Man Voice
                                if (Man.Position.X != 640 - image_couch_seat.Width / 2 + image_man_body.Width / 2 && Man.Position.X != 640 + image_couch_seat.Width / 2 - image_man_body.Width / 2) {
                                    // Stick size builds up each frame and plays the move cue
                                    // whenever it reaches 1: every frame at full deflection, every
                                    // second frame at half. Nothing builds up while the figure is
                                    // pressed against either end of the couch.
                                    Man.Distance += Math.Abs(Control.ThumbSticks.Left.X);
                                    if (Man.Distance >= 1) {
                                        Man.Distance = 0;
                                        MySoundBank.PlayCue("move");
                                    }
                                }

                                // Move Man Energy
                                Man.Energy -= Math.Abs(Man.Old_X - Man.Position.X) / 1000;
                                // Energy drops by the pixels moved divided by 1000: full stick
                                // costs 0.005 per frame, so a full bar lasts 200 frames of
                                // full-speed movement. At 0 the figure cannot move until the next
                                // level refills it.
                                if (Man.Energy <= 0) {
                                    Man.Energy = 0;
                                    MySoundBank.PlayCue("energy");
                                }
                            }

                            // Move Man Anim
                            Man_Move();

                            // Bullet Timer
                            if (Bullet_Number > 0) {
                                // Objects are thrown only while some remain; each throw reloads
                                // the delay to between 30 and 2 * 60 frames and picks a random
                                // sprite, whose radius comes from the matching Radius entry.
                                if (Bullet_Delay > 0) {
                                    Bullet_Delay--;
                                    if (Bullet_Delay <= 0) {
                                        Bullet_Delay = MyMath.GetRandomInteger(30, 2 * 60);
                                        Bullet_Number--;

                                        // Add New Bullet
                                        int Sub = MyMath.GetRandomInteger(0, image_bullet.Length - 1);
                                        Bullet.Add(new bullet(Sub, Radius[Sub]));
                                        MySoundBank.PlayCue("release");
                                    }
                                }
                            }

                            // Move TV
                            TV_Move();
                        }

                        // Uh-Oh...
                        else {
                            // Game over runs in stages. Stage 0 lasts 60 frames; stage 1 lasts
                            // End.Counter_Max frames and ends with the smash and a 10-frame shake;
                            // then the dropped pad falls 20 pixels per frame until its y reaches
                            // 1440, after which A moves on.
                            if (End.Stage == 0) {
                                End.Counter++;
                                if (End.Counter == 1 * 60) {
                                    End.Counter = 0;
                                    End.Stage = 1;
                                    MySoundBank.PlayCue("dammit");
                                }
                            }

                            // Grab Gamepad
                            else if (End.Stage == 1) {
                                End.Counter++;
                                if (End.Counter == End.Counter_Max) {
                                    End.Counter = 0;
                                    End.Stage = 2;
                                    // The glass crack is placed where the pad was at the moment of
                                    // the smash.
                                    End.Glass = End.Position;
                                    Shake_Counter = 10;
                                    MySoundBank.PlayCue("smash");
                                }
                            }

                            // Gamepad Drop
                            else if (End.Position.Y < 720 + 720) {
                                End.Position.Y += 20;
                            }
                            else {

                                // Press A
                                if (!Enter_Highscores) {

                                    // Release
                                    if (Control.Buttons.A == ButtonState.Released) A_Pressed = false;

                                    // Push
                                    if (Control.Buttons.A == ButtonState.Pressed) {
                                        if (!A_Pressed) {
                                            // Once this is set, each following frame calls
                                            // Highscores_Name_Entry, which runs the keyboard and
                                            // fades onward; in trial mode no score is recorded and
                                            // the title follows.
                                            Enter_Highscores = true;
                                            A_Pressed = true;
                                            MySoundBank.PlayCue("click");
                                        }
                                    }
                                }
                                // Check For Highscore...
                                else {

                                    // Normal mode...
                                    if (!Guide.IsTrialMode) Highscores_Name_Entry();
                                    else FadeTo(state.Title);
                                }
                            }
                        }
                        // Objects keep moving through the game-over sequence, but Bullet_Move
                        // skips collisions and the level change once Lose is set.
                        Bullet_Move();

                        // Energy Flash
                        if (Man.Energy == 0) {
                            Energy_Flash++;
                            if (Energy_Flash >= 4) Energy_Flash = 0;
                        }
                    }

                    // Man's Dialogue
                    if (!Lose) {

                        // Set Dialogue
                        if (Say == SpeechSource.None) {
                            // The dialogue runs on normal play frames until a hit; when the wait
                            // runs out, the mom line plays.
                            Speak_Counter--;
                            if (Speak_Counter <= 0) {
                                Say = SpeechSource.Mom;
                                Speak = MySoundBank.GetCue("mom");
                                Speak.Play();
                            }
                        }

                        // Play Dialogue
                        else if (Say == SpeechSource.Mom) {
                            // When the mom line ends, the son answers, and setting Mouth_Delay to
                            // 1 starts the talking mouth in Man_Move. If Begin_Level has been set
                            // meanwhile, as when Bullet_Move started the next level earlier on
                            // this frame, the wait restarts instead.
                            if (!Speak.IsPlaying) {
                                if (Begin_Level || Lose) {
                                    Say = SpeechSource.None;
                                    Speak_Counter = MyMath.GetRandomInteger(10 * 60, 20 * 60);
                                }
                                else {
                                    Say = SpeechSource.Son;
                                    Speak = MySoundBank.GetCue("son");
                                    Speak.Play();
                                    Man.Mouth_Delay = 1;
                                }
                            }
                        }

                        // Play Dialogue
                        else if (Say == SpeechSource.Son) {
                            // After the son's line, the cycle waits again for a random 10 * 60 to
                            // 20 * 60 frames.
                            if (!Speak.IsPlaying) {
                                Say = SpeechSource.None;
                                Speak_Counter = MyMath.GetRandomInteger(10 * 60, 20 * 60);
                            }
                        }
                    }
                }
            }

            // Back
            if (Control.Buttons.Back == ButtonState.Released) Back_Pressed = false;
            // Back opens a two-button box, during pause too. Error_Show recognizes it by the title
            // WARNING, and picking the second button stops the video and returns to the title.
            if (Control.Buttons.Back == ButtonState.Pressed && !Back_Pressed) {
                Error_Call((PlayerIndex)Primary_Pad, "WARNING", "QUIT GAME?", new List<string>() { "Keep Playing", "Return To Title Screen" }, MessageBoxIcon.Warning);
                MySoundBank.PlayCue("click");
                Back_Pressed = true;
            }
        }


        // Draw Play Screen ................
        void Play_Draw() {

            // Draw Game
            if (!Pause) {
                // The room, couch and figure are tinted with TV.Colour to imitate TV light and
                // offset by Shake; the meters, text and objects are not.
                spriteBatch.Draw(image_room, Vector2.Zero + Shake, TV.Colour);

                // Draw Couch
                spriteBatch.Draw(image_couch_back, new Vector2(640, Man.Position.Y + image_man_body.Height / 2) + Shake, null, TV.Colour, 0, new Vector2(image_couch_back.Width / 2, image_couch_back.Height), 1, SpriteEffects.None, 0);
                spriteBatch.Draw(image_couch_seat, new Vector2(640, Man.Position.Y + image_man_body.Height / 2) + Shake, null, TV.Colour, 0, new Vector2(image_couch_seat.Width / 2, 0), 1, SpriteEffects.None, 0);

                // Draw Man
                Man_Draw();

                // Draw Meter
                spriteBatch.Draw(image_num_back, new Vector2(640, 75), null, Color.White, 0, new Vector2(image_num_back.Width / 2, 0), 1, SpriteEffects.None, 0);
                if (Begin_Level) {
                    // During Begin_Level the meter shows the climbing count; afterwards it shows
                    // the objects still to come.
                    spriteBatch.DrawString(Font2, Bullet_Number_Target.ToString(), new Vector2(625, 72), new Color(128, 255, 128), 0, new Vector2(Font2.MeasureString(Bullet_Number_Target.ToString()).X / 2, 0), 1, SpriteEffects.None, 0);
                    // The big A prompt appears exactly when Play_Nav accepts A: the count is at
                    // its maximum and energy is full.
                    if (Bullet_Number_Target == Bullet_Number_Max && Man.Energy == 1) {
                        spriteBatch.Draw(image_big_a, new Vector2(640, 605 - image_big_a.Height / 2), null, Color.White, 0, new Vector2(image_big_a.Width / 2, image_big_a.Height / 2), 1, SpriteEffects.None, 0);
                        if (Guide.IsTrialMode && Bullet_Number_Max >= 20) spriteBatch.DrawString(Font, "(unlock the full game to keep playing and save your highscores)", new Vector2(625, 648 - Font.MeasureString("0").Y), Color.White, 0, new Vector2(Font.MeasureString("(unlock the full game to keep playing and save your highscores)").X / 2, 0), 1, SpriteEffects.None, 0);
                    }
                }
                else spriteBatch.DrawString(Font2, Bullet_Number.ToString(), new Vector2(625, 72), new Color(128, 255, 128), 0, new Vector2(Font2.MeasureString(Bullet_Number.ToString()).X / 2, 0), 1, SpriteEffects.None, 0);
                spriteBatch.Draw(image_num_top, new Vector2(640, 75), null, Color.White, 0, new Vector2(image_num_top.Width / 2, 0), 1, SpriteEffects.None, 0);
                // A small copy of sprite 0 labels the meter.
                spriteBatch.Draw(image_bullet[0], new Vector2(690, 104), null, Color.White, 0, new Vector2(image_bullet[0].Width / 2, image_bullet[0].Height / 2), 0.75f, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font2, "LEVEL " + Level, new Vector2(640, 142), Text_Color * 0.5f, 0, new Vector2(Font2.MeasureString("LEVEL " + Level).X / 2, Font2.MeasureString("0").Y / 2), 0.5f, SpriteEffects.None, 0);

                // Energy Meter
                spriteBatch.Draw(image_box, new Rectangle(540, 460, 200, 25), Color.Black);
                // The yellow bar's width is Energy × 200 pixels; 0.25 energy gives 50.
                spriteBatch.Draw(image_box, new Rectangle(540, 460, (int)MathHelper.Lerp(0, 200, Man.Energy), 25), Color.Yellow);
                spriteBatch.Draw(image_energy, new Vector2(540, 460), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                // The bolt blinks while energy is empty, because it is skipped while Energy_Flash
                // is 2 or 3.
                if (Man.Energy > 0 || Energy_Flash < 2) spriteBatch.Draw(image_bolt, new Vector2(527, 442), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                if (Man.Energy == 0) spriteBatch.Draw(image_out, new Vector2(646, 472), null, Color.White, 0, new Vector2(image_out.Width / 2, image_out.Height / 2), 1, SpriteEffects.None, 0);

                // Draw Score
                spriteBatch.DrawString(Font, Score_Display, new Vector2(640, 480), Color.White, 0, new Vector2(Font.MeasureString(Score_Display).X / 2, 0), 1, SpriteEffects.None, 0);

                // Draw Bullet
                Bullet_Draw();

                // Game Over
                if (Lose) {

                    // Closing In
                    if (End.Stage == 1) spriteBatch.Draw(image_gamepad, End.Position, null, Color.White, MathHelper.ToRadians(MathHelper.Lerp(45, 315, End.Counter / End.Counter_Max)), new Vector2(image_gamepad.Width / 2, image_gamepad.Height / 2), MathHelper.Lerp(0.2f, 1, End.Counter / End.Counter_Max), SpriteEffects.None, 0);

                    // Grabbed
                    else if (End.Stage == 2) {
                        spriteBatch.Draw(image_gamepad, End.Position, null, Color.White, MathHelper.ToRadians(315), new Vector2(image_gamepad.Width / 2, image_gamepad.Height / 2), 1, SpriteEffects.None, 0);
                        spriteBatch.Draw(image_glass, End.Glass, null, Color.White, 0, new Vector2(image_glass.Width / 2, image_glass.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    // Show Screen A Command
                    if (End.Position.Y >= 720 + 720) spriteBatch.Draw(image_big_a, new Vector2(640, 648 - image_big_a.Height / 2), null, Color.White, 0, new Vector2(image_big_a.Width / 2, image_big_a.Height / 2), 1, SpriteEffects.None, 0);
                }

                // Draw Help
                if (Begin_Level && Bullet_Number_Max == 8) spriteBatch.Draw(image_help, new Vector2(640, 120), null, Color.White, 0, new Vector2(image_help.Width / 2, 0), 1, SpriteEffects.None, 0);
            }

            // Draw Video Pause Screen
            else if (!Guide_Paused) {

                // Get Texture
                if (player.State != MediaState.Stopped) videoTexture = player.GetTexture();

                // Draw the video
                if (videoTexture != null) spriteBatch.Draw(videoTexture, new Vector2(640, 360), null, Color.White, 0, new Vector2(videoTexture.Width / 2, videoTexture.Height / 2), 1, SpriteEffects.None, 0);

                // Draw Pause Bar & label
                spriteBatch.Draw(image_mirovia_bar, new Vector2(640 - image_mirovia_bar.Width / 2, 360 + videoTexture.Height / 2 - image_mirovia_bar.Height / 2), Color.White);
                // The pause bar and the button labels are placed relative to the video frame's
                // height, around the screen center at 360.
                if (Pause_Counter < 15) spriteBatch.DrawString(Font, "PAUSE", new Vector2(640 - Font.MeasureString("PAUSE").X / 2, 360 + videoTexture.Height / 2 - Font.MeasureString("0").Y / 2 + 2), Color.Yellow, 0, Vector2.Zero, 1, SpriteEffects.None, 0);

                // B = Resume
                spriteBatch.Draw(image_control_b, new Vector2(1152 - image_control_b.Width, 360 + videoTexture.Height / 2 - image_control_b.Height / 2), Color.White);
                // RETURN TO GAME is right-aligned to x 1152 by subtracting the icon width, a
                // 5-pixel gap and the text's measured width.
                spriteBatch.DrawString(Font, "RETURN TO GAME", new Vector2(1152 - image_control_b.Width - 5 - Font.MeasureString("RETURN TO GAME").X, 360 + videoTexture.Height / 2 - Font.MeasureString("0").Y / 2 + 2), Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 0);

                // Back = Exit
                spriteBatch.Draw(image_control_back, new Vector2(128, 360 + videoTexture.Height / 2 - image_control_back.Height / 2), Color.White);
                spriteBatch.DrawString(Font, "QUIT GAME", new Vector2(128 + image_control_back.Width + 5, 360 + videoTexture.Height / 2 - Font.MeasureString("0").Y / 2 + 2), Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 0);

                // Games Title
                spriteBatch.Draw(image_video_title, new Vector2(640, 360 - videoTexture.Height / 2), null, Color.White, 0, new Vector2(image_video_title.Width / 2, image_video_title.Height / 2), 1, SpriteEffects.None, 0);

                // Change A = Set Video Volume
                spriteBatch.Draw(image_control_a, new Vector2(640 - videoTexture.Width / 2, 360 - videoTexture.Height / 2), null, Color.White, 0, new Vector2(image_control_a.Width / 2, image_control_a.Height / 2), 1, SpriteEffects.None, 0);
                // The volume icon follows the video player's volume as set by A in Play_Nav.
                if (player.Volume == 0) spriteBatch.Draw(image_volume0, new Vector2(640 - videoTexture.Width / 2 + image_control_a.Width / 2 + 5, 360 - videoTexture.Height / 2), null, Color.White, 0, new Vector2(0, image_volume0.Height / 2), 1, SpriteEffects.None, 0);
                else spriteBatch.Draw(image_volume1, new Vector2(640 - videoTexture.Width / 2 + image_control_a.Width / 2 + 5, 360 - videoTexture.Height / 2), null, Color.White, 0, new Vector2(0, image_volume1.Height / 2), 1, SpriteEffects.None, 0);
            }
        }


        // Draw Man ..........................................................................
        void Man_Draw() {

            // Body
            spriteBatch.Draw(image_man_body, Man.Position + Shake, null, TV.Colour, 0, new Vector2(image_man_body.Width / 2, image_man_body.Height / 2), 1, SpriteEffects.None, 0);

            // Head
            if (!Lose) spriteBatch.Draw(image_man_head, new Vector2(Man.Position.X, Man.Position.Y - 50) + Shake, null, TV.Colour, 0, new Vector2(image_man_head.Width / 2, image_man_head.Height / 2), 1, SpriteEffects.None, 0);
            else {

                // Skin Flash
                if (End.Stage == 0) spriteBatch.Draw(image_man_head, new Vector2(Man.Position.X, Man.Position.Y - 50) + Shake, null, Color.Lerp(Color.White, new Color(255, 220, 220), End.Counter / 60), 0, new Vector2(image_man_head.Width / 2, image_man_head.Height / 2), 1, SpriteEffects.None, 0);
                else if (End.Stage == 1) spriteBatch.Draw(image_man_head, new Vector2(Man.Position.X, Man.Position.Y - 50) + Shake, null, Color.Lerp(new Color(255, 220, 220), Color.White, End.Counter / End.Counter_Max), 0, new Vector2(image_man_head.Width / 2, image_man_head.Height / 2), 1, SpriteEffects.None, 0);
                else spriteBatch.Draw(image_man_head, new Vector2(Man.Position.X, Man.Position.Y - 50) + Shake, null, Color.White, 0, new Vector2(image_man_head.Width / 2, image_man_head.Height / 2), 1, SpriteEffects.None, 0);
            }

            // Eye
            spriteBatch.Draw(image_man_eye, new Vector2(Man.Position.X, Man.Position.Y - 50 - 1) + Man.Eye_Position + Shake, null, TV.Colour, 0, new Vector2(image_man_eye.Width / 2, image_man_eye.Height / 2), 1, SpriteEffects.None, 0);

            // Mouth
            if (!Begin_Level && Man.Mouth == 1 && (!Lose || End.Stage == 0)) spriteBatch.Draw(image_mouth[Man.Mouth], new Vector2(Man.Position.X, Man.Position.Y - 29) + Shake + new Vector2(0, MyMath.Lerp(-1, 1)), null, TV.Colour, 0, new Vector2(image_mouth[Man.Mouth].Width / 2, image_mouth[Man.Mouth].Height / 2), 1, SpriteEffects.None, 0);
            else spriteBatch.Draw(image_mouth[Man.Mouth], new Vector2(Man.Position.X, Man.Position.Y - 29) + Shake, null, TV.Colour, 0, new Vector2(image_mouth[Man.Mouth].Width / 2, image_mouth[Man.Mouth].Height / 2), 1, SpriteEffects.None, 0);

            // Brow Left
            spriteBatch.Draw(image_man_brow, new Vector2(Man.Position.X - 15, Man.Position.Y - 64) + Shake, null, TV.Colour, MathHelper.ToRadians(Man.Brow), new Vector2(image_man_brow.Width / 2, image_man_brow.Height / 2), 1, SpriteEffects.None, 0);

            // Brow Right
            spriteBatch.Draw(image_man_brow, new Vector2(Man.Position.X + 15, Man.Position.Y - 64) + Shake, null, TV.Colour, MathHelper.ToRadians(-Man.Brow), new Vector2(image_man_brow.Width / 2, image_man_brow.Height / 2), 1, SpriteEffects.None, 0);

            // Hand Gamepad
            if (Lose) {

                // Dramatic
                if (End.Stage == 0) {
                    // At stage 0 of game over the pad is drawn tilted 45 degrees beside the
                    // figure, with the hand following it; from stage 1 Play_Draw draws the pad as
                    // it flies toward the screen.
                    spriteBatch.Draw(image_man_gamepad, new Vector2(Man.Position.X - 50, Man.Position.Y - 25) + Shake, null, TV.Colour, MathHelper.ToRadians(45), new Vector2(image_man_gamepad.Width / 2, image_man_gamepad.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(image_man_hand, new Vector2(Man.Position.X - 50 + Man.Hand_X, Man.Position.Y - 25) + Shake, null, TV.Colour, 0, new Vector2(image_man_hand.Width / 2, image_man_hand.Height / 2), 1, SpriteEffects.None, 0);
                }

                // Lacking
                else {
                    // A Hand_Release_Delay of 0 marks a button press, so the hand is drawn 2
                    // pixels lower on the pad.
                    if (Man.Hand_Release_Delay == 0) spriteBatch.Draw(image_man_hand, new Vector2(Man.Position.X - 7, Man.Position.Y + 2) + Shake, null, TV.Colour, 0, new Vector2(image_man_hand.Width / 2, image_man_hand.Height / 2), 1, SpriteEffects.None, 0);
                    else spriteBatch.Draw(image_man_hand, new Vector2(Man.Position.X - 7, Man.Position.Y) + Shake, null, TV.Colour, 0, new Vector2(image_man_hand.Width / 2, image_man_hand.Height / 2), 1, SpriteEffects.None, 0);
                }
            }
            else {

                // Gamepad
                spriteBatch.Draw(image_man_gamepad, new Vector2(Man.Position.X, Man.Position.Y + 10) + Shake, null, TV.Colour, 0, new Vector2(image_man_gamepad.Width / 2, image_man_gamepad.Height / 2), 1, SpriteEffects.None, 0);

                // Left Hand
                if (Man.Hand_Release_Delay == 0) spriteBatch.Draw(image_man_hand, new Vector2(Man.Position.X - 7, Man.Position.Y + 2) + Shake, null, TV.Colour, 0, new Vector2(image_man_hand.Width / 2, image_man_hand.Height / 2), 1, SpriteEffects.None, 0);
                else spriteBatch.Draw(image_man_hand, new Vector2(Man.Position.X - 7, Man.Position.Y) + Shake, null, TV.Colour, 0, new Vector2(image_man_hand.Width / 2, image_man_hand.Height / 2), 1, SpriteEffects.None, 0);
            }

            // Right Hand
            spriteBatch.Draw(image_man_hand, new Vector2(Man.Position.X + 20 + Man.Hand_X, Man.Position.Y) + Shake, null, TV.Colour, 0, new Vector2(image_man_hand.Width / 2, image_man_hand.Height / 2), 1, SpriteEffects.None, 0);

            // Legs
            spriteBatch.Draw(image_man_legs, new Vector2(Man.Position.X, Man.Position.Y + 55) + Shake, null, TV.Colour, 0, new Vector2(image_man_legs.Width / 2, image_man_legs.Height / 2), 1, SpriteEffects.None, 0);

            // Show A Command
            if (Begin_Level && Bullet_Number_Max > 8) spriteBatch.Draw(image_free, new Vector2(Man.Position.X, 420), null, Color.White, 0, new Vector2(image_free.Width / 2, image_free.Height / 2), 0.75f + (float)Math.Sin(Pulse) / 20, SpriteEffects.None, 0);
        }


        // Man Logic ........................................................
        void Man_Move() {

            // Eye
            if (Man.Eye_Delay_Center > 0) {
                // The eye alternates between centered rests of 2 * 60 to 5 * 60 frames and glances
                // of 10 to 20 frames toward Eye_Target_Position. Each frame it then covers half
                // the remaining gap, so from 0 toward 4 it goes 2, 3, 3.5 and the glance eases in
                // and out.
                Man.Eye_Delay_Center--;
                if (Man.Eye_Delay_Center <= 0) {
                    Man.Eye_Delay_Look = MyMath.GetRandomInteger(10, 20);
                    Man.Eye_Target_Position = MyMath.GetVector(MathHelper.ToRadians(MyMath.Lerp(0, 360))) * MyMath.Lerp(1, 6f);
                }
            }
            else {
                Man.Eye_Delay_Look--;
                if (Man.Eye_Delay_Look <= 0) {
                    Man.Eye_Delay_Center = MyMath.GetRandomInteger(2 * 60, 5 * 60);
                    Man.Eye_Target_Position = Vector2.Zero;
                }
            }

            // Eye On/Off Target
            Man.Eye_Position += (Man.Eye_Target_Position - Man.Eye_Position) / 2;

            // Hand
            if (Man.Hand_Move_Delay > 0) {
                // Each time the delay expires the target flips sides. Hand_X then steps 2 pixels
                // per frame toward it without overshooting; from 0 toward -3 it goes -2, then -3.
                Man.Hand_Move_Delay--;
                if (Man.Hand_Move_Delay <= 0) {
                    Man.Hand_Move_Delay = MyMath.GetRandomInteger(1, 10);
                    Man.Hand_Left = !Man.Hand_Left;
                    if (Man.Hand_Left) Man.Hand_Target_X = -MyMath.Lerp(1, 4f);
                    else Man.Hand_Target_X = MyMath.Lerp(1, 4f);
                }
            }

            // Move Hand To Target
            if (Man.Hand_X < Man.Hand_Target_X) {
                Man.Hand_X += 2;
                if (Man.Hand_X > Man.Hand_Target_X) Man.Hand_X = Man.Hand_Target_X;
            }
            if (Man.Hand_X > Man.Hand_Target_X) {
                Man.Hand_X -= 2;
                if (Man.Hand_X < Man.Hand_Target_X) Man.Hand_X = Man.Hand_Target_X;
            }

            // Hand
            if (Man.Hand_Release_Delay > 0) {
                // Press cycle: after a random release wait the hand stays down while
                // Hand_Release_Delay is 0, which lasts 2 frames, and then a new wait begins.
                Man.Hand_Release_Delay--;
                if (Man.Hand_Release_Delay <= 0) Man.Hand_Press_Delay = 2;
            }
            else {
                Man.Hand_Press_Delay--;
                if (Man.Hand_Press_Delay <= 0) Man.Hand_Release_Delay = MyMath.GetRandomInteger(1, 20);
            }

            // Speak
            if (Man.Mouth_Delay > 0) {

                // Speak
                if (Say == SpeechSource.Son) {
                    // While the son speaks, the mouth swaps every 4 to 6 frames: frame 1 or 2 goes
                    // to 0, and 0 goes to 2.
                    Man.Mouth_Delay--;
                    if (Man.Mouth_Delay <= 0) {
                        Man.Mouth_Delay = MyMath.GetRandomInteger(4, 6);
                        if (Man.Mouth == 1 || Man.Mouth == 2) Man.Mouth = 0;
                        else Man.Mouth = 2;
                    }
                }

                // Blink
                else {
                    // Otherwise, each time 1 * 60 to 5 * 60 frames pass, a random mouth frame and
                    // a brow angle of 70 to 110 degrees are picked.
                    Man.Mouth_Delay--;
                    if (Man.Mouth_Delay <= 0) {
                        Man.Mouth_Delay = MyMath.GetRandomInteger(1 * 60, 5 * 60);
                        Man.Mouth = MyMath.GetRandomInteger(0, 2);
                        Man.Brow = MyMath.GetRandomInteger(70, 110);
                    }
                }
            }

            // Create Head Rect
            Man.Boundry_Head.Center = new Vector3(new Vector2(Man.Position.X, Man.Position.Y - 50), 0);

            // Create Body Rect
            Man.Boundry_Body.Min = new Vector3(Man.Position.X - image_man_body.Width / 2, Man.Position.Y - image_man_body.Height / 2, 0);
            // The body bound runs from the top of the body sprite to the bottom of the legs, which
            // Man_Draw puts at Position.Y + 55; the head bound above is centered where the head is
            // drawn, 50 pixels above Position.
            Man.Boundry_Body.Max = new Vector3(Man.Position.X + image_man_body.Width / 2, Man.Position.Y + 55 + image_man_legs.Height / 2, 0);
        }


        // Game Over .........................................................................
        void Man_Lose() {
            // If the son was mid-line, his cue is cut and replaced, so the dialogue starts clean
            // for the next game.
            if (Say == SpeechSource.Son) {
                Speak.Stop(AudioStopOptions.Immediate);
                Speak = MySoundBank.GetCue("mom");
                Say = SpeechSource.None;
                Speak_Counter = MyMath.GetRandomInteger(10 * 60, 20 * 60);
            }
            Lose = true;
            TV.Colour = Color.White;
            End.Position = new Vector2(Man.Position.X, Man.Position.Y + 10);
            Man.Eye_Position = Vector2.Zero;
            // Brow 110 and mouth frame 1 form the game-over face; Man_Draw wobbles frame 1 only
            // outside Begin_Level and before stage 1.
            Man.Brow = 110;
            Man.Mouth = 1;
            // The music stops and a fresh cue is fetched, since a stopped cue cannot play again.
            Music.Stop(AudioStopOptions.Immediate);
            Music = MySoundBank.GetCue("music");
        }


        // Bullet Logic .........................................................
        void Bullet_Move() {
            // Each frame every object spins by its sprite's Spin degrees, moves by Direction and
            // then adds Gravity to Direction, so it follows a parabola. After the loop, the level
            // ends once no objects remain to throw or in flight and no hit has happened.
            for (int a = 0; a < Bullet.Count; a++) {

                // Spin
                if (Bullet[a].Spin_Right) Bullet[a].Rotation += Spin[Bullet[a].Image];
                else Bullet[a].Rotation -= Spin[Bullet[a].Image];

                // Move
                Bullet[a].Position += Bullet[a].Direction;

                // Gravity
                Bullet[a].Direction += Bullet[a].Gravity;

                // Create Rect
                Bullet[a].Boundry.Center = new Vector3(Bullet[a].Position, 0);

                // Look For Collision
                if (!Lose && (Bullet[a].Boundry.Intersects(Man.Boundry_Body) || Bullet[a].Boundry.Intersects(Man.Boundry_Head))) {
                    // Only the first contact counts, since Man_Lose sets Lose: the object turns
                    // red and play freezes for 30 frames.
                    Man_Lose();
                    MySoundBank.PlayCue("hit");
                    Bullet[a].Colour = Color.Red;
                    Show_Hit_Pause = 30;
                }

                // Remove Bullet If Offscreen
                if (Bullet[a].Position.Y < -image_bullet[Bullet[a].Image].Height || Bullet[a].Position.Y > 720 + image_bullet[Bullet[a].Image].Height) {
                    // Removing inside the loop needs a-- so the element that slides into slot a is
                    // not skipped. Objects are removed only past the top or bottom edge by more
                    // than their height; leaving sideways does not remove them.
                    Bullet.RemoveAt(a);
                    a--;
                }
            }

            // Go To Next Level
            if (!Lose && Bullet_Number == 0 && Bullet.Count == 0) Init_Level();
        }


        // Draw Bullet ...............................................
        void Bullet_Draw() {
            for (int a = 0; a < Bullet.Count; a++) {
                // Rotation is kept in degrees and applied about the sprite's center, with each
                // object's own Colour.
                spriteBatch.Draw(image_bullet[Bullet[a].Image], Bullet[a].Position, null, Bullet[a].Colour, MathHelper.ToRadians(Bullet[a].Rotation), new Vector2(image_bullet[Bullet[a].Image].Width / 2, image_bullet[Bullet[a].Image].Height / 2), 1, SpriteEffects.None, 0);
            }
        }


        // Update Score Display .........................................................
        void Update_Score_Display(int add) {
            // Pads to five digits by cutting as many zeros from "00000" as the score has digits:
            // 42 gives "000" + "42" = "00042". A call with 0 only refreshes the text.
            Score += add;
            string display = Score.ToString();
            int length = display.Length;
            string fiveDigit = "00000";
            fiveDigit = fiveDigit.Remove(fiveDigit.Length - length, length);
            fiveDigit += display;
            Score_Display = fiveDigit;
        }


        // TV Anim Logic .........................................................
        void TV_Move() {
            // The light alternates between white gaps of 1 to 10 frames and tinted flashes. When
            // MyMath.GetRandomInteger(0, 5) returns 0 the flash lasts 30 to 60 frames, otherwise 1
            // to 10; each flash takes a pale tint with every channel from 220 to 255.
            if (TV.Off_Counter > 0) {
                TV.Off_Counter--;
                if (TV.Off_Counter <= 0) {
                    if (MyMath.GetRandomInteger(0, 5) == 0) TV.On_Counter = MyMath.GetRandomInteger(30, 1 * 60);
                    else TV.On_Counter = MyMath.GetRandomInteger(1, 10);
                    TV.Colour = new Color(MyMath.GetRandomInteger(220, 255), MyMath.GetRandomInteger(220, 255), MyMath.GetRandomInteger(220, 255));
                }
            }
            else {
                TV.On_Counter--;
                if (TV.On_Counter <= 0) {
                    TV.Off_Counter = MyMath.GetRandomInteger(1, 10);
                    TV.Colour = Color.White;
                }
            }
        }


        // Initialize Highscores ..................................................
        void Highscores_Init() {
            for (int a = 0; a < Highscore.Score.Length; a++) {
                // Display holds each score padded to five digits, so 730 becomes "00730".
                Highscore.Display[a] = Highscore.Score[a].Score.ToString("00000");
                // Names end at x = 540; a name that would reach left of the title-safe edge
                // at x = 128 is drawn smaller.
                float width = Font.MeasureString(Highscore.Score[a].Name).X;
                // An empty name measures 0 wide, making 412 / 0 positive infinity, so Math.Min
                // keeps 0.75. A 600-pixel name gets 412 / 600, about 0.69.
                Highscore.Scale[a] = Math.Min(0.75f, (540 - 128) / width);
            }
        }


        // Highscores Logic ......................................................
        void Highscores_Nav() {

            // Get Input
            Control = GamePad.GetState((PlayerIndex)Primary_Pad);
            if (Control.Buttons.Back == ButtonState.Released) Back_Pressed = false;
            if (Control.Buttons.B == ButtonState.Released) B_Pressed = false;

            // Leave Screen
            if (SaveGameRequested == 0 && ((Control.Buttons.Back == ButtonState.Pressed && !Back_Pressed) || (Control.Buttons.B == ButtonState.Pressed && !B_Pressed))) {
                // Leaving waits for any pending save to finish, matching the BACK prompt that
                // Highscores_Draw hides until then.
                FadeTo(state.Title);
                MySoundBank.PlayCue("click");
                Back_Pressed = true;
                B_Pressed = true;
            }
        }


        // Draw Highscores .......................................................
        void Highscores_Draw() {
            // The game room, with its current tint and shake, sits behind the table, dimmed by a
            // half-opaque black box.
            spriteBatch.Draw(image_room, Vector2.Zero + Shake, TV.Colour);
            spriteBatch.Draw(image_box, new Rectangle(0, 0, 1280, 720), Color.Black * 0.5f);

            // Draw Header
            spriteBatch.Draw(image_highscores, new Vector2(640 - (image_highscores.Width / 2), 72), Color.White);
            // Names are right-aligned to x 540, scores centered on 640 and levels left-aligned
            // from 740; rows are 42 pixels apart, starting at y 255.
            spriteBatch.DrawString(Font, "NAME", new Vector2(540, 213), Color.White, 0, new Vector2(Font.MeasureString("NAME").X, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
            spriteBatch.DrawString(Font, "SCORE", new Vector2(640, 213), Color.White, 0, new Vector2(Font.MeasureString("SCORE").X / 2, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
            spriteBatch.DrawString(Font, "LEVEL", new Vector2(740, 213), Color.White, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);

            // Draw Scores
            for (int a = 0; a < Highscore.Score.Length; a++) {
                spriteBatch.DrawString(Font, Highscore.Score[a].Name, new Vector2(540, a * 42 + 255), Color.White, 0, new Vector2(Font.MeasureString(Highscore.Score[a].Name).X, Font.MeasureString("0").Y / 2), Highscore.Scale[a], SpriteEffects.None, 0);
                spriteBatch.DrawString(Font, Highscore.Display[a], new Vector2(640, a * 42 + 255), Color.White, 0, new Vector2(Font.MeasureString(Highscore.Display[a]).X / 2, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font, Highscore.Score[a].Level.ToString(), new Vector2(740, a * 42 + 255), Color.White, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
            }

            // Draw Back
            if (SaveGameRequested == 0) {
                spriteBatch.Draw(image_control_back, new Vector2(1152 - image_control_back.Width, 648 - (image_control_back.Height / 2)), null, Color.White, 0, new Vector2(0, image_control_back.Height / 2), 1, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font, "BACK", new Vector2(1152 - image_control_back.Width - 5 - Font.MeasureString("BACK").X * 0.75f, 648 - (image_control_back.Height / 2) + 2), Color.White, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, SpriteEffects.None, 0);
            }
        }


        // Highscores Name Entry ......................................................
        void Highscores_Name_Entry() {

            // Record Entry
            if (Highscore.Keyboard_Result == null) {
                // Called every frame after game over. While no keyboard is open, New is worked out
                // again: a score that beats the last slot and has not been entered yet starts an
                // entry.
                Highscore.New = false;
                if (!Highscore.Entered && Score > Highscore.Score[Highscore.Score.Length - 1].Score) {
                    Highscore.Entered = true;
                    Highscore.New = true;
                }
            }

            // End Entry
            if (!Highscore.New && Highscore.Entered) {
                // After the keyboard has finished, Entered is still set while New was cleared
                // above, so a save is requested; the value 30 also tells the code below to show
                // the table next.
                Highscore.Entered = false;
                SaveGameRequested = 30;
            }

            // Name Entry
            if (Highscore.New) {
                if (Highscore.Keyboard_Result == null) {
                    try {
                        // The keyboard opens already filled with the gamertag, or with Player N
                        // when no profile is signed in on the primary pad.
                        if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] == null) Highscore.Keyboard_Result = Guide.BeginShowKeyboardInput((PlayerIndex)Primary_Pad, "NEW HIGHSCORE!", "Enter Name", "Player " + (Primary_Pad + 1), null, null);
                        else Highscore.Keyboard_Result = Guide.BeginShowKeyboardInput((PlayerIndex)Primary_Pad, "NEW HIGHSCORE!", "Enter Name", Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Gamertag, null, null);
                    }
                    catch {
                        // If the Guide refuses, Entered is cleared while Keyboard_Result stays
                        // null, so the next frame marks the entry again and retries.
                        Highscore.Entered = false;
                    }
                }

                // Capture Name
                else {
                    if (Highscore.Keyboard_Result.IsCompleted) {
                        // A null result, such as from a cancelled keyboard, falls back to the same
                        // default name; names are then cut to 15 characters.
                        string name = Guide.EndShowKeyboardInput(Highscore.Keyboard_Result);
                        if (name == null) {
                            if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] == null) name = "Player " + (Primary_Pad + 1);
                            else name = Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].Gamertag;
                        }
                        if (name.Length > 15) name = name.Remove(15, name.Length - 15);
                        // The new score overwrites the lowest slot, then the table is sorted
                        // highest first; List.Sort is not stable, so equal scores may change
                        // order.
                        if (Score > Highscore.Score[Highscore.Score.Length - 1].Score) {
                            Highscore.Score[Highscore.Score.Length - 1].Name = name;
                            Highscore.Score[Highscore.Score.Length - 1].Score = Score;
                            Highscore.Score[Highscore.Score.Length - 1].Level = Level;

                            // Sort
                            List<score> sortedScores = new List<score>();
                            for (int i = 0; i < Highscore.Score.Length; i++) sortedScores.Add(Highscore.Score[i]);
                            sortedScores.Sort(delegate(score s1, score s2) { return s2.Score.CompareTo(s1.Score); });
                            for (int i = 0; i < Highscore.Score.Length; i++) Highscore.Score[i] = sortedScores[i];
                        }
                        // Clearing the result lets the next call reach End Entry and request the
                        // save.
                        Highscore.Keyboard_Result = null;
                    }
                }
            }

            // Next Screen
            if (!Highscore.New || SaveGameRequested == 30) {
                // With no qualifying score the title follows at once; after an entry, the table
                // appears once the save is done, because FadeScreen waits for SaveGameRequested to
                // reach 0.
                if (SaveGameRequested == 30) FadeTo(state.Highscores);
                else FadeTo(state.Title);
            }
        }


        /// Title Screen Elements ////////////////////////////////////////////////////////////////////////////


        // Draw Short Main Menu ....................................................
        void Draw_Main_Menu_Short() {

            // Draw Main Menu
            int x = 640 - 140;
            // Rows start at y 400 and are 40 pixels apart, with the button icon at x 500 and the
            // label 30 pixels to its right.
            int target_x = x + 30;
            int width = 40;
            int y = 400;
            spriteBatch.Draw(image_control_a, new Vector2(x, y), null, Color.White, 0, new Vector2(image_control_a.Width / 2, image_control_a.Height / 2), 1, SpriteEffects.None, 0);
            spriteBatch.DrawString(Font, "Play", new Vector2(target_x, y), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
            spriteBatch.Draw(image_control_y, new Vector2(x, y + width), null, Color.White, 0, new Vector2(image_control_x.Width / 2, image_control_x.Height / 2), 1, SpriteEffects.None, 0);
            spriteBatch.DrawString(Font, "AldaTia", new Vector2(target_x, y + width), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
            // Trial mode adds a fourth row, mapped to X, for unlocking the full game.
            if (Guide.IsTrialMode) {
                spriteBatch.Draw(image_control_b, new Vector2(x, y + width * 2), null, Color.White, 0, new Vector2(image_control_b.Width / 2, image_control_b.Height / 2), 1, SpriteEffects.None, 0);
                if (Music_Is_On) spriteBatch.DrawString(Font, "Music (on)", new Vector2(target_x, y + width * 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                else spriteBatch.DrawString(Font, "Music (off)", new Vector2(target_x, y + width * 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                spriteBatch.Draw(image_control_x, new Vector2(x, y + width * 3), null, Color.White, 0, new Vector2(image_control_x.Width / 2, image_control_x.Height / 2), 1, SpriteEffects.None, 0);
                spriteBatch.DrawString(Font, "Unlock Full Game", new Vector2(target_x, y + width * 3), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
            }
            else {
                spriteBatch.Draw(image_control_b, new Vector2(x, y + width * 2), null, Color.White, 0, new Vector2(image_control_b.Width / 2, image_control_b.Height / 2), 1, SpriteEffects.None, 0);
                if (Music_Is_On) spriteBatch.DrawString(Font, "Music (on)", new Vector2(target_x, y + width * 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                else spriteBatch.DrawString(Font, "Music (off)", new Vector2(target_x, y + width * 2), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
            }
        }


        // Draw Tall Main Menu ....................................................
        void Draw_Main_Menu_Long() {
            // x is chosen so that "AldaTia" would be centered, and all rows left-align to it.
            int x = 640 - (int)(Font.MeasureString("AldaTia").X / 2);
            int width = 40;
            int y = 485;
            int length;
            // The last item, the unlock row, is listed only in trial mode, as in Title_Nav's
            // wrap-around.
            if (Guide.IsTrialMode) length = Menu_Items.Length;
            else length = Menu_Items.Length - 1;
            for (int a = 0; a < length; a++) {
                if (Menu_Items[a] == "Music") {
                    if (Music_Is_On) spriteBatch.DrawString(Font, Menu_Items[a] + " (on)", new Vector2(x, a * width + y), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(Font, Menu_Items[a] + " (off)", new Vector2(x, a * width + y), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                }
                else spriteBatch.DrawString(Font, Menu_Items[a], new Vector2(x, a * width + y), Text_Color, 0, new Vector2(0, Font.MeasureString("0").Y / 2), 1, SpriteEffects.None, 0);
                // The pointer sits 5 pixels left of the selected row and sways by sin(Pulse), at
                // most one pixel.
                if (a == Menu_Selection) spriteBatch.Draw(image_menu_pointer, new Vector2(x - image_menu_pointer.Width - 5 + (float)Math.Sin(Pulse), a * width + y - image_menu_pointer.Height / 2), Color.White);
            }
        }


        // New Screen Fade Set ...............................................................
        void FadeTo(state next_state) {
            // Only records the destination; FadeScreen does the work. A second call before the
            // switch only changes where the fade lands.
            TargetState = next_state;
            Fade_Target = Fade_Speed;
        }


        // Animate New Screen Fade ..........................................................
        void FadeScreen() {
            // The fade is held completely while a save is pending, so the screen stays put under
            // the SAVING banner.
            if (SaveGameRequested == 0) {

                // Black Out
                if (Fade < Fade_Target) {
                    // Fade climbs one step per Draw up to Fade_Speed. At full black, State
                    // switches, the new screen's initializer runs and Fade_Target drops to 0, so
                    // later calls fade back in. With speed 15, the switch happens on the 15th call
                    // and the screen is clear again 15 calls later.
                    Fade++;
                    if (Fade >= Fade_Target) {
                        Fade = Fade_Target;
                        State = TargetState;

                        // Initialize The New Screen
                        if (State == state.MIROVIA) MIROVIA_Init();
                        if (State == state.Title) Init_Title();
                        if (State == state.Play) Init_Level();
                        if (State == state.Highscores) Highscores_Init();
                        Fade_Target = 0;
                    }
                }

                // Remove Blackout
                else if (Fade >= Fade_Target) {
                    Fade--;
                    if (Fade <= Fade_Target) Fade = Fade_Target;
                }
            }
        }


        // Pause Game ..........................................................
        void Pause_Game() {
            // Only cues that are playing are paused, and UnPause_Game resumes only paused ones, so
            // a cue that had not started stays unstarted.
            if (Music.IsPlaying) Music.Pause();
            if (Speak.IsPlaying) Speak.Pause();
            Pause = true;
        }


        // Unpause Game ..........................................................
        void UnPause_Game() {
            if (Music.IsPaused) Music.Resume();
            if (Speak.IsPaused) Speak.Resume();
            Pause = false;
            Guide_Paused = false;
            // Stopping the player ends the pause video; Play_Nav plays it again on the next pause.
            player.Stop();
        }


        // Error ...................................................................
        void Error_Call(PlayerIndex player, string title, string text, List<string> buttons, MessageBoxIcon alert) {
            // Only queues the box: on the next Update, Error.Show routes to Error_Show and screen
            // logic stops until the box is closed. A second call before that replaces the first.
            Error.Player = player;
            Error.Show = true;
            Error.Requested = true;
            Error.Title = title;
            Error.Text = text;
            Error.Buttons = buttons;
            Error.Alert = alert;
        }


        // Show Error .............................................................
        void Error_Show() {
            if (Error.Show) {
                // BeginShowMessageBox can throw while the Guide is busy; the empty catch leaves
                // Requested set, so the box is tried again on the next frame.
                if (!Guide.IsVisible && Error.Requested) {
                    try {
                        Error.Result = Guide.BeginShowMessageBox(Error.Player, Error.Title, Error.Text, Error.Buttons, 0, Error.Alert, null, null);
                        Error.Requested = false;
                    }
                    catch { }
                }
                // Once the box has closed, its title decides what happens: WARNING is the quit
                // prompt, where button index 1 means returning to the title.
                if (!Error.Requested && Error.Result.IsCompleted) {
                    int? Reply = null;

                    // Exit Confirmation
                    if (Error.Title == "WARNING") {
                        Reply = Guide.EndShowMessageBox(Error.Result);
                        if (Reply.HasValue) {
                            if (Reply.Value == 1) {
                                player.Stop();
                                FadeTo(state.Title);
                            }
                        }
                    }

                    // Reset Storage Device
                    else if (Error.Title == "Select Storage Device" || Error.Title == "Memory Unit Removed") {
                        // These two titles reset loading so that Check_Profile runs LoadData from
                        // the device selector again; a removed memory unit also hides the LOADING
                        // banner through No_Load.
                        if (Error.Title == "Memory Unit Removed") Error.No_Load = true;
                        DataLoaded = false;
                        StorageDeviceSelected = false;
                    }
                    else Guide.EndShowMessageBox(Error.Result);
                    Error.Show = false;
                }
            }
        }


        // Save Game Data ........................................................
        void SaveData() {
            // Writes the whole table in one call: the container is opened by waiting on its
            // handle, any old file is replaced, and Save_Set copies Highscore.Score into
            // savegamedata for XmlSerializer.
            StorageContainer container = null;
            Stream stream = null;
            try {

                // Access the device and container
                IAsyncResult result = Storage_Device.BeginOpenContainer(File_Name, null, null);
                // WaitOne blocks this frame until the container is open, so the write finishes
                // within a single Update.
                result.AsyncWaitHandle.WaitOne();
                container = Storage_Device.EndOpenContainer(result);
                result.AsyncWaitHandle.Close();

                // Add file
                string filename = File_Name + ".sav";
                if (container.FileExists(filename)) container.DeleteFile(filename);
                stream = container.CreateFile(filename);

                // Create a Serializer
                XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));

                // Save Data
                Save_Set();

                // Write
                serializer.Serialize(stream, savegamedata);

                // Close
                stream.Close();
                container.Dispose();
            }
            catch {
                // Any failure is caught after closing whatever was opened; no message is shown and
                // play carries on.
                if (stream != null) stream.Close();
                if (container != null) container.Dispose();
            }
        }


        // Load Game Data .....................................................
        void LoadData() {
            // A step machine driven once per frame by Check_Profile. The first call opens the
            // device selector; later calls wait for it to finish, then open the container and
            // either create a new save or read the existing one.
            Stream readstream = null;

            // Capture Container
            try {

                // Select Device
                if (!StorageDeviceSelected) {
                    Selector_Result = StorageDevice.BeginShowSelector((PlayerIndex)Primary_Pad, null, null);
                    StorageDeviceSelected = true;
                }

                // Open Container
                else if (Selector_Result.IsCompleted) {
                    // The device is taken from the selector only once; if a later step fails, the
                    // catch below chooses its message by which of Container_Result and
                    // Storage_Container were set.
                    if (Storage_Device == null) Storage_Device = StorageDevice.EndShowSelector(Selector_Result);
                    Container_Result = Storage_Device.BeginOpenContainer(File_Name, null, null);
                    Container_Result.AsyncWaitHandle.WaitOne();
                    Storage_Container = Storage_Device.EndOpenContainer(Container_Result);
                    Container_Result.AsyncWaitHandle.Close();

                    // Check For Existance
                    string filename = File_Name + ".sav";

                    // New File
                    if (!Storage_Container.FileExists(filename)) {
                        // A missing file is created empty, the table gets defaults, and a save is
                        // scheduled 30 frames later to fill the file.
                        Stream stream = Storage_Container.CreateFile(filename);
                        Create_Set();
                        SaveGameRequested = 30;
                        stream.Close();
                        Storage_Container.Dispose();
                        DataLoaded = true;
                        return;
                    }

                    // Open Existing
                    readstream = Storage_Container.OpenFile(filename, FileMode.Open);

                    // Create a Unserializer
                    XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));

                    // Unserialize
                    savegamedata = (SaveGameData)serializer.Deserialize(readstream);
                    // Load_Set copies the scores read from the file into Highscore.Score and
                    // rebuilds their display text and scales.
                    Load_Set();

                    // Close
                    readstream.Close();
                    Storage_Container.Dispose();
                    DataLoaded = true;
                }
            }
            catch {
                if (readstream != null) readstream.Close();
                if (Storage_Container != null) Storage_Container.Dispose();
                // A null Container_Result means the failure came before the container was
                // requested, such as when no device came back from the selector. A null
                // Storage_Container means opening it failed; otherwise reading or parsing the file
                // failed. Each case returns the player to PRESS START.
                if (Container_Result == null) Error_Call((PlayerIndex)Primary_Pad, "Load Cancelled", "A Storage Device is required to play this game", new List<string>() { "Ok" }, MessageBoxIcon.Warning);
                else if (Storage_Container == null) Error_Call((PlayerIndex)Primary_Pad, "Load Interrupted", "The Storage Device was removed while loading", new List<string>() { "Ok" }, MessageBoxIcon.Warning);
                else Error_Call((PlayerIndex)Primary_Pad, "Save Corrupt", "Your SAVE file may have become corrupted.  Return to the Dashboard and delete " + File_Name + " from your Storage Device", new List<string>() { "Ok" }, MessageBoxIcon.Warning);
                Press_Start = true;
                FadeTo(state.Title);
            }
        }


        // Create A New Save Set .............................................
        void Create_Set() {
            // Default table: every slot is named "........" with score and level 0, so any
            // positive score beats the last slot.
            for (int a = 0; a < Highscore.Score.Length; a++) {
                Highscore.Score[a].Name = "........";
                Highscore.Score[a].Score = 0;
                Highscore.Score[a].Level = 0;
            }
        }


        // Load A Save Set .............................................
        void Load_Set() {
            // Copies field by field rather than sharing objects; the loop runs over
            // Highscore.Score.Length, so the Scores array read from the file needs at least that
            // many entries.
            for (int a = 0; a < Highscore.Score.Length; a++) {
                Highscore.Score[a].Name = savegamedata.Scores[a].Name;
                Highscore.Score[a].Score = savegamedata.Scores[a].Score;
                Highscore.Score[a].Level = savegamedata.Scores[a].Level;
            }
            // Rebuilds the padded scores and name scales that Highscores_Draw uses.
            Highscores_Init();
        }


        // Save Current Save Set .............................................
        void Save_Set() {
            // Reverse copy into savegamedata just before serializing; savegamedata.Scores needs at
            // least as many entries as Highscore.Score.
            for (int a = 0; a < Highscore.Score.Length; a++) {
                savegamedata.Scores[a].Name = Highscore.Score[a].Name;
                savegamedata.Scores[a].Score = Highscore.Score[a].Score;
                savegamedata.Scores[a].Level = Highscore.Score[a].Level;
            }
        }


        // Check Profile Integrity .................................................
        void Check_Profile() {
            // Runs on idle frames once Start has been pressed. Losing the primary pad's profile,
            // or playing as a guest, sends the game back to PRESS START; otherwise LoadData is
            // stepped until data is loaded, and after that the storage device is watched for
            // disconnection.
            if (Uses_Data && !Press_Start && State != state.Load) {
                if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] == null || Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].IsGuest) {
                    Press_Start = true;
                    FadeTo(state.Title);
                    // A guest profile gets an explanation; with no profile at all, the Guide's
                    // sign-in pane opens for one player.
                    if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] != null && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].IsGuest) Error_Call((PlayerIndex)Primary_Pad, "Guest Profile", "This game cannot be played using a GUEST profile.", new List<string>() { "Ok" }, MessageBoxIcon.Warning);
                    else Guide.ShowSignIn(1, false);
                }
                else if (!DataLoaded) LoadData();
                else if (!Storage_Device.IsConnected) {
                    Press_Start = true;
                    FadeTo(state.Title);
                }
            }
        }


        // Check Trial Mode Integrity .........................................................
        void Check_Trial_Mode() {
            // Fires once when the Guide stops reporting trial mode, such as after a Marketplace
            // purchase, and moves the selection to Play, because the full menu drops the unlock
            // row at index 4.
            if (!Guide.IsTrialMode && !I_Bought_The_Game) {
                Menu_Selection = 0;
                I_Bought_The_Game = true;
            }
        }
    }
}
