using System.IO;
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
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            if (!File.Exists(path))
                File.WriteAllText(path, "");
        }

        public static string ReadFile(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : "";
        }

        public static void WriteFile(string path, string content)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllText(path, content, new UTF8Encoding(false));
        }

        /// <summary>文件夹不存在时建立，返回它的路径（以分隔符结尾）</summary>
        public static string CreateFileFolder(string path, HttpContext context)
        {
            Directory.CreateDirectory(path);
            return path.EndsWith("/") || path.EndsWith("\\") ? path : path + Path.DirectorySeparatorChar;
        }
    }
}
