/*
 * Static helpers write bytes or UTF-8 text into a folder and read a file back as text, reporting
 * through shared static fields: read result and fileText after each call, as the next call
 * overwrites them.
 */
using System.IO;

namespace BuildAndRun.wp8
{
    public class File
    {
        public static string fileText;
        public static bool result;
        
        public static void SaveFile(string folder, string filename, byte[] bytes)
        {
            Directory.CreateDirectory(folder);
            System.IO.File.WriteAllBytes(Path.Combine(folder, filename), bytes);
            result = true;
        }

        public static void SaveFile(string folder, string filename, string text)
        {
            SaveFile(folder, filename, System.Text.Encoding.UTF8.GetBytes(text));
        }

        public static void LoadFile(string path, string filename)
        {
        	// Cleared first so a missing file leaves an empty string instead of the previous
        	// call's text.
        	fileText = "";
            string file = Path.Combine(path, filename);
            result = System.IO.File.Exists(file);
            if (result)
                fileText = System.IO.File.ReadAllText(file);
        }
    }
}
