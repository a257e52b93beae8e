// Stand-in for the video player, which throws NotImplementedException on MonoGame DesktopGL.
// A video holds only its size and length; playing it shows a blank frame of that size.
#region Usings
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Microsoft.Xna.Framework.Media
{
  #region Video
  public class Video
  {
    public int Width;
    public int Height;
    public TimeSpan Duration;
    public GraphicsDevice GraphicsDevice;
  }

  /// <summary>
  /// Reads Content/video.xnb: width, height and duration in milliseconds, as three Int32.
  /// </summary>
  public class VideoReader : ContentTypeReader<Video>
  {
    protected override Video Read(ContentReader input,Video existing)
    {
      Video video=new Video();
      video.Width=input.ReadInt32();
      video.Height=input.ReadInt32();
      video.Duration=TimeSpan.FromMilliseconds(input.ReadInt32());
      video.GraphicsDevice=((IGraphicsDeviceService)input.ContentManager.ServiceProvider.GetService(typeof(IGraphicsDeviceService))).GraphicsDevice;
      return video;
    }
  }
  #endregion

  #region Player
  public class VideoPlayer
  {
    public float Volume=1;
    Video Video;
    Texture2D Frame;
    Stopwatch Clock=new Stopwatch();

    public MediaState State
    {
      get
      {
        if(Clock.IsRunning&&Clock.Elapsed>=Video.Duration)Clock.Reset();
        return Clock.IsRunning?MediaState.Playing:MediaState.Stopped;
      }
    }

    public void Play(Video video)
    {
      if(Video!=video)Frame=null;
      Video=video;
      Clock.Restart();
    }

    public void Stop()
    {
      Clock.Reset();
    }

    public Texture2D GetTexture()
    {
      if(Frame==null)Frame=new Texture2D(Video.GraphicsDevice,Video.Width,Video.Height);
      return Frame;
    }
  }
  #endregion
}
