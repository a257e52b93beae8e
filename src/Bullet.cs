/*
 * Holds one projectile's start position, direction, optional gravity, image index, collision
 * sphere and rotation, all set once in the constructor from MyMath values.
 */
#region Usings
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Lazy_Gamer
{
  #region Bullet
  class bullet
  {
    #region Variables
    public Color Colour=Color.White;
    public bool Spin_Right;
    public Vector2 Position;
    public Vector2 Direction;
    public Vector2 Gravity;
    public int Image;
    public BoundingSphere Boundry;
    public float Rotation;
    #endregion

    #region Initializer
    public bullet(int image,float radius)
    {
      #region Position/Direction/Gravity
      // A result of 0 gives a straight vertical path from the top or bottom edge, and 1 gives a
      // launch from a lower corner with gravity. Any other value leaves Position, Direction and
      // Gravity at zero.
      int random=MyMath.GetRandomInteger(0,1);
      if(random==0)
      {
        float y=MyMath.GetRandomInteger(0,1);

        if(y==0f)
        {
          // With y=-radius the sphere starts just above y=0 and gets a positive Y direction, so it
          // moves down.
          y=-radius;
          Direction=new Vector2(0,MyMath.Lerp(1f,5f));
        }
        else
        {
          // With y=720+radius it starts just below y=720 and gets a negative Y direction, so it
          // moves up.
          y=720+radius;
          Direction=new Vector2(0,-MyMath.Lerp(1f,5f));
        }

        Position=new Vector2(MyMath.GetRandomInteger(199,1081),y);
      }
      else if(random==1)
      {
        if(MyMath.GetRandomInteger(0,1)==0)
        {
          Position=new Vector2(-25,745);
          // The angle is taken in degrees between 5 and 30, converted to radians, turned into a
          // vector and scaled by 10.
          Direction=MyMath.GetVector(MathHelper.ToRadians(MyMath.GetRandomInteger(5,30)))*10;
        }
        else
        {
          Position=new Vector2(1305,745);
          Direction=MyMath.GetVector(MathHelper.ToRadians(MyMath.GetRandomInteger(330,355)))*10;
        }

        // Only the corner case sets gravity; the vertical case leaves Gravity at zero.
        Gravity=new Vector2(0f,0.07f);
      }
      #endregion

      Image=image;
      // Only the radius is set here, so the sphere's center keeps its default value.
      Boundry.Radius=radius;
      Rotation=MyMath.Lerp(0f,360f);

      if(MyMath.GetRandomInteger(0,1)==0)Spin_Right=true;
      else Spin_Right=false;
    }
    #endregion
  }
  #endregion
}
