/*
 * Calls the given handler when a file matching the given name in a directory has its last-write
 * time changed, starting as soon as it is built.
 */
using System.IO;
using System.Windows.Forms;

namespace SELLALIX
{
    public class FileChangeWatcher
    {
        private FileSystemWatcher watcher;

        public FileChangeWatcher(string dirPath, string fileName, FileSystemEventHandler FileChanged)
        {
            watcher = new FileSystemWatcher(dirPath, fileName);
            watcher.NotifyFilter = NotifyFilters.LastWrite;
            watcher.Changed += FileChanged;
            // Events start only once this is set, so the filter and handler are attached first.
            watcher.EnableRaisingEvents = true;
        }
    }
}
