/*
 * Holds one pending Guide message box: the pad it is for, its title, text, buttons and icon, flags
 * for whether it is asked for and shown, and the IAsyncResult of the open dialog.
 */
#region Usings
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
#endregion

namespace Lazy_Gamer
{
  #region Error
  /// <summary>
  /// The pending Guide message box.
  /// </summary>
  class error
  {
    #region Variables
    public PlayerIndex Player;
    public bool Show;
    public bool Requested;
    public string Title;
    public string Text;
    public List<string> Buttons;
    public MessageBoxIcon Alert;
    public IAsyncResult Result;
    public bool No_Load;
    #endregion

    #region Initializer
    public error()
    {
    }
    #endregion
  }
  #endregion
}
