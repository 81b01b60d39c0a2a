using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace XiuxianSaveLock
{
    /// <summary>
    /// Reads config.ini: version, gamePath and savePath under [config], and under [hotkey] one
    /// line per action (start, clickOnOff, saveLockOnOff) naming its key as a Keys value.
    /// </summary>
    public class ConfigHelper
    {
        private readonly string path;

        public string Version { get; set; }

        public string GamePath { get; set; }

        public string SavePath { get; set; }

        /// <summary>
        /// 热键：键值 → 功能名
        /// </summary>
        public Dictionary<int, string> HotKeyDic { get; } = new Dictionary<int, string>();

        public ConfigHelper(string path)
        {
            this.path = path;

            var values = new Dictionary<string, string>();
            string section = "";
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    section = text.Substring(1, text.Length - 2);
                    continue;
                }

                int eq = text.IndexOf('=');
                if (eq <= 0)
                {
                    continue;
                }

                string key = text.Substring(0, eq).Trim();
                string value = text.Substring(eq + 1).Trim();
                if (section == "hotkey")
                {
                    HotKeyDic[(int)(Keys)Enum.Parse(typeof(Keys), value)] = key;
                }
                else
                {
                    values[key] = value;
                }
            }

            values.TryGetValue("version", out string version);
            values.TryGetValue("gamePath", out string gamePath);
            values.TryGetValue("savePath", out string savePath);
            Version = version;
            GamePath = gamePath;
            SavePath = savePath;
        }

        /// <summary>
        /// 写入配置：把 key 所在行的值改为 value，其余行不变
        /// </summary>
        public void UpdateConfig(string key, string value)
        {
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && lines[i].Substring(0, eq).Trim() == key)
                {
                    lines[i] = key + "=" + value;
                }
            }

            File.WriteAllLines(path, lines);
        }
    }
}
