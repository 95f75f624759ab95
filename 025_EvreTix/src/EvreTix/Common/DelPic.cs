/*
 * Deletes a path recursively. A path that is not a directory is deleted as a file. Subdirectories
 * are handled first, then the directory's files.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using System.IO;

namespace EvreTix.Common
{
    public class DelPic
    {
        public static void CleanFiles(String dir)
        {
            if (!Directory.Exists(dir))
            {
                // File.Delete does nothing if no file exists at the path.
                File.Delete(dir);
                return;
            }
            string[] SbuDir = Directory.GetDirectories(dir);//获取目录下的所有目录 
            string[] FileDir = Directory.GetFiles(dir);//获取目录下的所有文件 
            if (SbuDir.Length != 0)
            {
                foreach (String var in SbuDir)
                {
                    if (Directory.GetFiles(var) == null)
                    {
                        Directory.Delete(var);
                        return;
                    }
                    CleanFiles(var);
                }
            }
            // If the directory has files of its own, they are deleted and the method returns, so
            // the directory stays. Only a directory with no direct files reaches the recursive
            // delete below.
            if (FileDir.Length != 0)
            {
                foreach (String var in FileDir)
                {
                    File.Delete(var);
                }
                return;
            }
            Directory.Delete(dir, true);
        }      
    }
}
