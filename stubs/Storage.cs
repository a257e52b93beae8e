// Stand-in for the Xbox storage device, which MonoGame does not have. The one device is a folder
// under the user's local application data, and each container a folder inside it.
#region Usings
using System;
using System.IO;
using System.Threading.Tasks;
#endregion

namespace Microsoft.Xna.Framework.Storage
{
  #region Device
  public class StorageDevice
  {
    public string Folder=Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,Environment.SpecialFolderOption.Create),typeof(StorageDevice).Assembly.GetName().Name);

    public bool IsConnected
    {
      // IsConnected is fixed at true in this stub, while XNA reports whether the device is still
      // attached.
      get { return true; }
    }

    public static IAsyncResult BeginShowSelector(PlayerIndex player,AsyncCallback callback,object state)
    {
      // This stub returns a new device at once and shows no selector, unlike XNA, which may open
      // the Guide's device selector.
      return Task.FromResult(new StorageDevice());
    }

    public static StorageDevice EndShowSelector(IAsyncResult result)
    {
      return ((Task<StorageDevice>)result).Result;
    }

    public IAsyncResult BeginOpenContainer(string name,AsyncCallback callback,object state)
    {
      return Task.FromResult(new StorageContainer(Path.Combine(Folder,name)));
    }

    public StorageContainer EndOpenContainer(IAsyncResult result)
    {
      return ((Task<StorageContainer>)result).Result;
    }
  }
  #endregion

  #region Container
  public class StorageContainer : IDisposable
  {
    public string Folder;

    public StorageContainer(string folder)
    {
      Folder=folder;
      Directory.CreateDirectory(folder);
    }

    public bool FileExists(string file)
    {
      return File.Exists(Path.Combine(Folder,file));
    }

    public void DeleteFile(string file)
    {
      File.Delete(Path.Combine(Folder,file));
    }

    public Stream CreateFile(string file)
    {
      return File.Create(Path.Combine(Folder,file));
    }

    public Stream OpenFile(string file,FileMode mode)
    {
      return File.Open(Path.Combine(Folder,file),mode);
    }

    public void Dispose()
    {
    }
  }
  #endregion
}
