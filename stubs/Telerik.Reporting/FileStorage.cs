// Stand-in for Telerik.Reporting.Cache.File.FileStorage, written for PROJETO because Telerik cannot be had; it only makes sure its directory exists.
namespace Telerik.Reporting.Cache.File
{
    public class FileStorage
    {
        public FileStorage(string directory)
        {
            System.IO.Directory.CreateDirectory(directory);
            Directory = directory;
        }

        public string Directory { get; private set; }
    }
}
