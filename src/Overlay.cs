/*
 * Holds two small state classes: EndSequence, with a stage number, a counter with its limit, a
 * position and a glass vector, and TelevisionState, with a colour and on and off counters.
 */
#region Usings
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Lazy_Gamer
{
  #region End
  class EndSequence
  {
    #region Variables
    public int Stage;
    /// <summary>
    /// Stage 1 counts Counter up to this limit, then Stage advances to 2.
    /// </summary>
    public int Counter_Max=15;
    public float Counter;
    public Vector2 Position;
    public Vector2 Glass;
    #endregion

    #region Initializer
    public EndSequence()
    {
    }
    #endregion
  }
  #endregion

  #region TV
  class TelevisionState
  {
    #region Variables
    public Color Colour=Color.White;
    public int On_Counter;
    /// <summary>
    /// Each new instance takes its own starting Off_Counter from MyMath.GetRandomInteger(1,60).
    /// </summary>
    public int Off_Counter=MyMath.GetRandomInteger(1,60);
    #endregion

    #region Initializer
    public TelevisionState()
    {
    }
    #endregion
  }
  #endregion
}
