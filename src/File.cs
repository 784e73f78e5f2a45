using System.IO;

namespace BuildAndRun.wp8
{
    public class File
    {
        public static string fileText;
        public static bool result;
        
        public static void SaveFile(string folder, string filename, byte[] bytes)
        {
        }

        public static void SaveFile(string folder, string filename, string text)
        {
        }

        public static void LoadFile(string path, string filename)
        {
        	fileText = "";
        }
    }
}
