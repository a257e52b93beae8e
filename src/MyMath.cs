#region Usings
using System;
using Microsoft.Xna.Framework;
#endregion

namespace Lazy_Gamer
{
  #region MyMath
  static class MyMath
  {
    #region Variables
    static Random Random=new Random();
    #endregion

    #region Methods
    /// <summary>
    /// A random whole number from min to max, both ends included.
    /// </summary>
    public static int GetRandomInteger(int min,int max)
    {
      return Random.Next(min,max+1);
    }

    /// <summary>
    /// A random float between a and b.
    /// </summary>
    public static float Lerp(float a,float b)
    {
      return MathHelper.Lerp(a,b,(float)Random.NextDouble());
    }

    /// <summary>
    /// The unit vector of an angle measured clockwise from straight up.
    /// </summary>
    public static Vector2 GetVector(float radians)
    {
      return new Vector2((float)Math.Sin(radians),-(float)Math.Cos(radians));
    }
    #endregion
  }
  #endregion
}
