/*
 * Plain record of a name, a score and a level; the constructor leaves all three at their defaults.
 */
#region Using Statements
#endregion

namespace Lazy_Gamer
{
  #region Score
  public class score
  {
    #region Variables
    public string Name;
    public int Score;
    public int Level;
    #endregion

    #region Initializer
    public score()
    {
    }
    #endregion
  }
  #endregion
}
