/*
 * Static helpers for file and folder checks, INI reading and change detection. OpenIniFile returns
 * null when a file is missing or cannot be parsed, and GetIniData then gives an empty string
 * instead of a lookup.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using IniParser.Model;
using IniParser;
using System.IO;
using System;
namespace SELLALIX
{
    class Common
    {
        public static string ExePath
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }
        public static void CreateDirectoryInPath(string relativePath)
        {
            // The path is plain concatenation, so relativePath needs a leading separator, as in
            // "\logs", to become a subfolder.
            string directory = Application.StartupPath + relativePath;
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }
        public static bool isFileExists(string filename)
        {
            return FileSystem.FileExists(filename);
        }
        public static IniData OpenIniFile(string path)
        {
            FileIniDataParser filePlcIni = new FileIniDataParser();
            IniData iniData = null;

            // A missing file and a parse failure both yield null, so callers cannot tell them
            // apart.
            if (!File.Exists(path))
            {
                return null;
            }

            try
            {
                iniData = filePlcIni.ReadFile(path);
            }
            catch (Exception)
            {
                iniData = null;
            }

            return iniData;
        }
        public static string GetIniData(IniData data, string section, string key)
        {
            if (data == null)
            {
                return string.Empty;
            }
            else
            {
                return data[section][key];
            }
        }
        public static bool isFileModified(string filename, ref DateTime lastKnownTime)
        {
            if (!FileSystem.FileExists(filename))
            {
                throw new ArgumentException(filename + " does not exist");
            }
            // check for file time modified
            DateTime lastModifiedTime = File.GetLastWriteTime(filename);
            // Comparing formatted strings ignores differences finer than the default format, such
            // as milliseconds.
            string lmt = lastModifiedTime.ToString();
            string lknt = lastKnownTime.ToString();
            bool result = lmt != lknt;
            if (result)
            {
                // Storing the new time means the next call returns false until another write,
                // while a default DateTime first reports true.
                lastKnownTime = lastModifiedTime;
            }
            return result;
        }  
    }
}
