/*
 * Entry point: creates Game1, runs it, and disposes of it when Run returns.
 */
#region Using Statements
#endregion

namespace Lazy_Gamer
{
  #region Program
  static class Program
  {
    static void Main(string[] args)
    {
      using(Game1 game = new Game1())
      {
        game.Run();
      }
    }

  }
  #endregion
}
