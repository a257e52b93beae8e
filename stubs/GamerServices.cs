// Stand-in for the Xbox GamerServices (sign-in, trial and marketplace, the Guide), which MonoGame
// does not have. Pad One has a local profile that is not on LIVE; there is no marketplace or
// sign-in service; the Guide's dialogs are asked and answered on the console.
#region Usings
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
#endregion

namespace Microsoft.Xna.Framework.GamerServices
{
  #region Enums
  public enum MessageBoxIcon
  {
    Alert,
    Warning
  }

  public enum NotificationPosition
  {
    BottomCenter
  }
  #endregion

  #region Component
  public class GamerServicesComponent : GameComponent
  {
    public GamerServicesComponent(Game game) : base(game)
    {
    }
  }
  #endregion

  #region Gamers
  public class GamerPrivileges
  {
    public bool AllowPurchaseContent;
  }

  public class SignedInGamer
  {
    public string Gamertag=Environment.UserName;
    public bool IsGuest;
    public bool IsSignedInToLive;
    public GamerPrivileges Privileges=new GamerPrivileges();
  }

  public class SignedInGamerCollection
  {
    SignedInGamer Local=new SignedInGamer();

    /// <summary>
    /// Only pad One has a profile.
    /// </summary>
    public SignedInGamer this[PlayerIndex index]
    {
      get { return index==PlayerIndex.One?Local:null; }
    }
  }

  public static class Gamer
  {
    public static readonly SignedInGamerCollection SignedInGamers=new SignedInGamerCollection();
  }
  #endregion

  #region Guide
  public static class Guide
  {
    /// <summary>
    /// Unpaid unless a test's own call sets it to false.
    /// </summary>
    public static bool SimulateTrialMode=true;
    public static NotificationPosition NotificationPosition;
    static IAsyncResult Waiting;

    public static bool IsTrialMode
    {
      get { return SimulateTrialMode; }
    }

    /// <summary>
    /// True while a dialog waits for its answer.
    /// </summary>
    public static bool IsVisible
    {
      get { return Waiting!=null&&!Waiting.IsCompleted; }
    }

    /// <summary>
    /// There is no marketplace here: nothing changes.
    /// </summary>
    public static void ShowMarketplace(PlayerIndex player)
    {
    }

    /// <summary>
    /// There is no sign-in service here: nothing changes.
    /// </summary>
    public static void ShowSignIn(int panes,bool online_only)
    {
    }

    public static IAsyncResult BeginShowMessageBox(PlayerIndex player,string title,string text,IEnumerable<string> buttons,int focus_button,MessageBoxIcon icon,AsyncCallback callback,object state)
    {
      List<string> list=new List<string>(buttons);
      Console.WriteLine(title);
      Console.WriteLine(text);
      for(int a=0;a<list.Count;a++)Console.WriteLine(a+": "+list[a]);
      Waiting=Task.Run(() =>
      {
        string line=Console.ReadLine();
        int number;
        if(line!=null&&int.TryParse(line.Trim(),out number)&&number>=0&&number<list.Count)return (int?)number;
        return null;
      });
      return Waiting;
    }

    public static int? EndShowMessageBox(IAsyncResult result)
    {
      return ((Task<int?>)result).Result;
    }

    public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player,string title,string description,string default_text,AsyncCallback callback,object state)
    {
      Console.WriteLine(title);
      Console.WriteLine(description+" ["+default_text+"]");
      Waiting=Task.Run(() =>
      {
        string line=Console.ReadLine();
        return line==""?default_text:line;
      });
      return Waiting;
    }

    public static string EndShowKeyboardInput(IAsyncResult result)
    {
      return ((Task<string>)result).Result;
    }
  }
  #endregion
}
