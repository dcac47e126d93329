/*
 * Path helpers rooted at the persistent data folder. They include a joiner that leaves exactly one
 * slash between two parts, and directory calls that check existence first.
 */
using System.IO;
using UnityEngine;

public static class PathUtils
{
    public static string PersistentDataPath
    {
        get { return Application.persistentDataPath; }
    }

    public static string TempPath
    {
        get { return CombinePath(PersistentDataPath, "Temp"); }
    }

    /// <summary>
    /// Joins with a single '/', so it serves file paths and URLs alike.
    /// </summary>
    public static string CombinePath(string path1, string path2)
    {
        // Trailing slashes of the first part and leading ones of the second are trimmed, so "a/"
        // and "/b" give "a/b".
        return path1.TrimEnd('/', '\\') + "/" + path2.TrimStart('/', '\\');
    }

    public static void DirectoryCreate(string path, bool recursive)
    {
        // Without recursive, nothing is created unless the parent folder already exists.
        if (!recursive && !Directory.Exists(Path.GetDirectoryName(path))) return;
        Directory.CreateDirectory(path);
    }

    public static void DirectoryDelete(string path, bool recursive)
    {
        // A folder that does not exist is skipped instead of throwing.
        if (Directory.Exists(path)) Directory.Delete(path, recursive);
    }
}
