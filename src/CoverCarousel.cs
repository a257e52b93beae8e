#region Usings
#endregion

namespace Lazy_Gamer
{
  #region Cover Carousel
  /// <summary>
  /// The cover browser's state.
  /// </summary>
  class CoverCarousel
  {
    #region Variables
    public int Image;
    public int Width;
    public float Scale;
    public bool A_Pressed;
    public bool B_Pressed;
    public int Move_Duration;
    public int Move_Speed;
    public int Move_Amount;
    /// <summary>
    /// The spacing of the covers in pixels, a multiple of both speeds.
    /// </summary>
    public int Duration_Max=350;
    public int Speed_Dpad=25;
    public int Speed_LS=35;
    public int Zoom_Timer;
    public float Zoom_Timer_Max=15;
    public bool Is_Zoomed;
    #endregion

    #region Initializer
    public CoverCarousel()
    {
    }
    #endregion
  }
  #endregion
}
