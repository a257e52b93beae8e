/*
 * Holds the figure's state: screen position, eye, hand, mouth and brow values, energy and distance
 * fields, and body and head bounds.
 */
#region Usings
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Lazy_Gamer
{
  #region Man
  class PlayerFigure
  {
    #region Variables
    public Vector2 Position=new Vector2(640,360);
    public bool Hand_Left;
    /// <summary>
    /// The starting values for the delays and the brow come from MyMath.GetRandomInteger with the
    /// bounds shown, once for each new instance.
    /// </summary>
    public int Eye_Delay_Center=MyMath.GetRandomInteger(120,300);
    public Vector2 Eye_Position;
    public Vector2 Eye_Target_Position;
    public int Eye_Delay_Look;
    public int Hand_Move_Delay=MyMath.GetRandomInteger(2,20);
    public int Hand_Press_Delay;
    public int Hand_Release_Delay=MyMath.GetRandomInteger(1,20);
    public int Mouth_Delay=MyMath.GetRandomInteger(60,300);
    public int Mouth;
    public float Brow=MyMath.GetRandomInteger(70,110);
    public float Hand_X;
    public float Hand_Target_X;
    public float Energy;
    public float Old_X;
    public float Distance;
    public BoundingBox Boundry_Body;
    public BoundingSphere Boundry_Head;
    #endregion

    #region Initializer
    public PlayerFigure()
    {
      // Only the head radius is set; both bounds keep their default positions here.
      Boundry_Head.Radius=35;
    }
    #endregion
  }
  #endregion
}
