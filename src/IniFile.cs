/*
 * Loads an INI file once into memory and answers section and key lookups from that copy. The
 * constructor fills m_Sections and m_Keys together, and the read methods only query them. The
 * KC804Calibrate classes are four Unit subclasses, each holding an Enable flag and a unit string.
 */
using INI_Files;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace KC804Calibrate
{
    public class CGnd_X_X : Unit
    {
        public bool Enable;
        public string unit;
    }
    public class CGnd_X_Y : Unit
    {
        public bool Enable;
        public string unit;
    }
    public class CGnd_Y_X : Unit
    {
        public bool Enable;
        public string unit;
    }
    public class CGnd_Y_Y : Unit
    {
        public bool Enable;
        public string unit;
    }
}

namespace INI_Files
{
    /// <summary>
    /// 托管INI读取：[节]与键=值行，值去空格，以;开头的行为注释，节名和键名不分大小写
    /// </summary>
    public class IniFiles
    {
        /// <summary>
        /// Holds section names in first-seen order, with the casing of their first header.
        /// </summary>
        List<string> m_Sections = new List<string>();
        Dictionary<string, List<KeyValuePair<string, string>>> m_Keys =
            new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);

        public IniFiles(string FileName)
        {
            // Stays null until the first header, so key lines before any section are dropped.
            List<KeyValuePair<string, string>> keys = null;
            foreach (string raw in File.ReadAllLines(FileName, Encoding.UTF8))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith(";")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    // A repeated header, in any casing, reopens the earlier list, so its keys are
                    // appended.
                    if (!m_Keys.TryGetValue(name, out keys))
                    {
                        m_Sections.Add(name);
                        m_Keys[name] = keys = new List<KeyValuePair<string, string>>();
                    }
                }
                else if (keys != null && eq > 0)
                {
                    // Because eq must be above zero, lines without '=' or starting with it are
                    // skipped; "k = v" gives key "k" and value "v". Duplicate keys are all kept.
                    keys.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
                }
            }
        }

        //读取键值，节或键不存在时返回""
        public string ReadValue(string Section, string Key)
        {
            // When a key repeats, the first one stored is returned.
            if (m_Keys.TryGetValue(Section, out var keys))
                foreach (var kv in keys)
                    if (string.Equals(kv.Key, Key, StringComparison.OrdinalIgnoreCase))
                        return kv.Value;
            return "";
        }

        public void GetAllSectionNames(ref string[] Sections)
        {
            Sections = m_Sections.ToArray();
        }

        //读取节下所有键名，返回键的个数
        public int ReadSection_Keys(string Section, ref string[] Keys)
        {
            // An unknown section gives an empty array and zero.
            Keys = m_Keys.TryGetValue(Section, out var keys) ? keys.Select(kv => kv.Key).ToArray() : new string[0];
            return Keys.Length;
        }
    }
}
