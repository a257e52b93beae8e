#region Usings
using System;
#endregion

namespace Lazy_Gamer
{
  #region Highscore
  /// <summary>
  /// The scores table and the state of a new entry.
  /// </summary>
  class highscore
  {
    #region Variables
    public score[] Score=new score[10];
    public string[] Display=new string[10];
    public float[] Scale=new float[10];
    public IAsyncResult Keyboard_Result;
    public bool New;
    public bool Entered;
    #endregion

    #region Initializer
    public highscore(bool is_new)
    {
      New=is_new;
    }
    #endregion
  }
  #endregion
}
