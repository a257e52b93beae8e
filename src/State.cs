#region Usings
#endregion

namespace Lazy_Gamer
{
  #region State
  /// <summary>
  /// The screens Game1 switches on.
  /// </summary>
  enum state
  {
    Load,
    Splash,
    Title,
    MIROVIA,
    Advisory,
    Highscores,
    Play
  }
  #endregion

  #region Speech
  /// <summary>
  /// Who is talking in the play screen: nobody, the mom or the son.
  /// </summary>
  enum SpeechSource
  {
    None,
    Mom,
    Son
  }
  #endregion
}
