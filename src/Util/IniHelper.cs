/*
 * Reads and writes key=value lines in Talsanix.ini in the program directory, matching keys by
 * case-sensitive prefix. Write rewrites the whole file: it drops the key's old lines and appends
 * the new one at the end.
 */
using System;
using System.IO;
using System.Linq;

namespace Talsanix.Util
{
    /// <summary>
    /// 程序目录下的key=value配置文件
    /// </summary>
    public static class IniHelper
    {
        private static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Talsanix.ini");

        public static string Read(string key)
        {
            if (!File.Exists(FilePath)) return null;
            // The first matching line wins. For example, lines "a=1" and "a=2" give "1". A missing
            // file or key gives null.
            var line = File.ReadAllLines(FilePath).FirstOrDefault(l => l.StartsWith(key + "="));
            return line == null ? null : line.Substring(key.Length + 1);
        }

        public static void Write(string key, string value)
        {
            var lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath).Where(l => !l.StartsWith(key + "=")).ToList() : new System.Collections.Generic.List<string>();
            lines.Add(key + "=" + value);
            File.WriteAllLines(FilePath, lines);
        }
    }
}
