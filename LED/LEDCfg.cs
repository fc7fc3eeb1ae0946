/*
 * Remembers one path string across runs by storing it in a text file in the directory given by
 * LEDTools.Tools.GetConfigFileDir. SaveLastSavePath writes the file and caches the value, LoadCfg
 * reads the file into the cache, and EmptyLastSavePath deletes the file so that LastSavePath then
 * reads null.
 */
using System;
using System.IO;

namespace LED
{
    class LEDCfg
    {
        private string path;
        private readonly string CfgFileName = "path.txt";

        public LEDCfg()
        {
        }

        /// <summary>
        /// Returns the cached field, not the file's contents, so it stays null until LoadCfg or
        /// SaveLastSavePath has set it, even when the file exists.
        /// </summary>
        public string LastSavePath
        {
            get {
                if (PathExisted)
                {
                    return this.path;
                }
                else
                    return null;
            }
        }
        private bool PathExisted {
            get {
                return File.Exists(GetCfgFilePath());    
            }
        }

        private string GetCfgFilePath() {
            return LEDTools.Tools.GetConfigFileDir()+"\\"+CfgFileName;
        }

        public void EmptyLastSavePath()
        {
            if (File.Exists(GetCfgFilePath()))
            {
                File.Delete(GetCfgFilePath());
            }
        }

        /// <summary>
        /// Any read exception gives false and leaves the cached path unchanged.
        /// </summary>
        public bool LoadCfg()
        {
            if (PathExisted)
            {
                try
                {
                    path = File.ReadAllText(GetCfgFilePath());
                    return true;
                }
                catch 
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public void SaveLastSavePath(string pathArg)
        {
            // The cache is set before the write, so a failed write still changes LastSavePath; the
            // failure is shown in a message box, not thrown.
            path = pathArg;
            try
            {
                File.WriteAllText(GetCfgFilePath(), path);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("保存路径失败:{0}", e.Message));
            }
        }
    }
}
