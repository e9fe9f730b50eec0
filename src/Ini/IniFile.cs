/*
 * Reads and writes single key values in the INI file at path through the Win32 private-profile
 * functions.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Ini
{
    public class IniFile   {
        public string path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile(string INIPath) {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, path);
        }

        public string IniReadValue(string Section, string Key) {
            StringBuilder temp = new StringBuilder(255);
            // A missing section or key reads back as the empty default, and longer values are cut
            // to fit the 255-character buffer, which includes the terminating null.
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }
    }
}
