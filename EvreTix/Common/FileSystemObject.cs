/*
 * File and folder operations on physical paths, with FsoMethod choosing the target kind. They
 * cover existence checks, creation, UTF-8 reading and writing, copying, moving, and a folder
 * listing returned as a DataTable. Writers and copiers first create any missing parent folders, so
 * callers need not prepare the tree. The HttpContext parameters are accepted but not read.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace EvreTix.Common
{
    /// <summary>文件与文件夹操作（物理路径）</summary>
    public static class FileSystemObject
    {
        public static bool IsExist(string path, FsoMethod method)
        {
            switch (method)
            {
                case FsoMethod.File: return File.Exists(path);
                case FsoMethod.Folder: return Directory.Exists(path);
                // FileFolder, or any other value, checks both kinds.
                default: return File.Exists(path) || Directory.Exists(path);
            }
        }

        /// <summary>建文件夹，或建空文件（连同所在文件夹）</summary>
        public static void Create(string path, FsoMethod method)
        {
            if (method == FsoMethod.Folder)
            {
                Directory.CreateDirectory(path);
                return;
            }
            // For a file, the parent folder is created first. A file that already exists is left
            // untouched rather than emptied.
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            if (!File.Exists(path))
                File.WriteAllText(path, "");
        }

        public static string ReadFile(string path)
        {
            // A missing file reads as an empty string instead of throwing.
            return File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : "";
        }

        public static void WriteFile(string path, string content)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            // UTF8Encoding(false) writes no byte-order mark. Existing content is replaced.
            File.WriteAllText(path, content, new UTF8Encoding(false));
        }

        /// <summary>文件夹不存在时建立</summary>
        public static void IsExistCategoryDirAndCreate(string path, HttpContext context)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>复制文件（覆盖），目标文件夹不存在时建立</summary>
        public static void CopyFile(string source, string target)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(source, target, true);
        }

        /// <summary>复制文件夹及其下全部文件与子文件夹</summary>
        public static void CopyDirectory(string source, string target)
        {
            // Copies the files at each level and then recurses into each subfolder; target files
            // that already exist are overwritten.
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (string dir in Directory.GetDirectories(source))
                CopyDirectory(dir, Path.Combine(target, Path.GetFileName(dir)));
        }

        public static void Move(string source, string target, FsoMethod method)
        {
            // Any value other than Folder moves a file. Both Move calls throw if the target
            // already exists.
            if (method == FsoMethod.Folder)
                Directory.Move(source, target);
            else
                File.Move(source, target);
        }

        /// <summary>文件夹下的子文件夹与文件：name、type（"1"文件夹 "2"文件）、size（字节），文件夹在前，各按名称排序</summary>
        public static DataTable GetDirectoryInfos(string path, FsoMethod method)
        {
            // The table always has these three columns, so a missing folder returns an empty table
            // of the same shape.
            DataTable dt = new DataTable();
            dt.Columns.Add("name");
            dt.Columns.Add("type");
            dt.Columns.Add("size", typeof(long));
            if (!Directory.Exists(path))
                return dt;
            DirectoryInfo info = new DirectoryInfo(path);
            if (method != FsoMethod.File)
            {
                // A folder's size is the sum of every file below it at any depth, so the whole
                // tree is walked. Ordinal ordering puts uppercase names before lowercase ones.
                foreach (DirectoryInfo dir in info.GetDirectories().OrderBy(d => d.Name, System.StringComparer.Ordinal))
                    dt.Rows.Add(dir.Name, "1", dir.GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length));
            }
            if (method != FsoMethod.Folder)
            {
                foreach (FileInfo file in info.GetFiles().OrderBy(f => f.Name, System.StringComparer.Ordinal))
                    dt.Rows.Add(file.Name, "2", file.Length);
            }
            return dt;
        }

        /// <summary>字节数的显示文字，如 "512 B"、"1.50 KB"、"2.00 MB"</summary>
        public static string ConvertSizeToShow(int size)
        {
            if (size < 1024)
                return size + " B";
            // For example, 1536 gives "1.50 KB" and 3145728 gives "3.00 MB". The int parameter
            // limits input to under 2 GB.
            if (size < 1024 * 1024)
                return (size / 1024.0).ToString("0.00") + " KB";
            return (size / 1024.0 / 1024.0).ToString("0.00") + " MB";
        }

        /// <summary>文件夹不存在时建立，返回它的路径（以分隔符结尾）</summary>
        public static string CreateFileFolder(string path, HttpContext context)
        {
            Directory.CreateDirectory(path);
            // A separator is appended only when neither kind of slash already ends the path, so
            // "C:\a" becomes "C:\a\".
            return path.EndsWith("/") || path.EndsWith("\\") ? path : path + Path.DirectorySeparatorChar;
        }
    }
}
