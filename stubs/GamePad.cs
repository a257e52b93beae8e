// Stand-in for the Xbox 360 controller: these machines have none, so the keyboard is pad One.
// Enter = Start, Escape = Back, A, B, X, Y = those buttons, arrow keys = D-pad and left stick.
#region Usings
using System.Collections.Generic;
#endregion

namespace Microsoft.Xna.Framework.Input
{
  #region GamePad
  public static class GamePad
  {
    /// <summary>
    /// Keys a test holds down; while null the real keyboard is read.
    /// </summary>
    public static Keys[] Held_Keys;

    static readonly Keys[] From=new Keys[] { Keys.Enter,Keys.Escape,Keys.A,Keys.B,Keys.X,Keys.Y,Keys.Up,Keys.Down,Keys.Left,Keys.Right };
    static readonly Buttons[] To=new Buttons[] { Buttons.Start,Buttons.Back,Buttons.A,Buttons.B,Buttons.X,Buttons.Y,Buttons.DPadUp,Buttons.DPadDown,Buttons.DPadLeft,Buttons.DPadRight };

    public static GamePadState GetState(PlayerIndex player)
    {
      if(player!=PlayerIndex.One)return GamePadState.Default;
      KeyboardState keyboard=Held_Keys==null?Keyboard.GetState():new KeyboardState(Held_Keys);
      List<Buttons> buttons=new List<Buttons>();
      for(int a=0;a<From.Length;a++)if(keyboard.IsKeyDown(From[a]))buttons.Add(To[a]);
      Vector2 stick=Vector2.Zero;
      if(keyboard.IsKeyDown(Keys.Left))stick.X--;
      if(keyboard.IsKeyDown(Keys.Right))stick.X++;
      if(keyboard.IsKeyDown(Keys.Up))stick.Y++;
      if(keyboard.IsKeyDown(Keys.Down))stick.Y--;
      return new GamePadState(stick,Vector2.Zero,0,0,buttons.ToArray());
    }
  }
  #endregion
}
