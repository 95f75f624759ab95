/*
 * Chooses what FileSystemObject methods act on: folders, files, or both.
 */
namespace EvreTix.Common
{
    public enum FsoMethod
    {
        Folder,
        File,
        FileFolder
    }
}
