/*
 * Writes a string to a text file, and reads back the first line of a text file.
 */
using System;
using System.IO;
using System.Text;

namespace DalbeTec
{
    public static class RWTxt
    {
        /// <summary>
        /// 写如txt
        /// </summary>
        public static void Write(string strToWrite, string filename)
        {
            // FileMode.Create makes a new file or empties an existing one, so earlier content is
            // lost; the text is written followed by a newline.
            FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);
            sw.BaseStream.Seek(0, SeekOrigin.Begin);
            sw.WriteLine(strToWrite);
            sw.Close();
        }

        /// <summary>
        /// 读取txt
        /// </summary>
        public static string Read(string filename)
        {
            // Reads with UTF-8, matching the StreamWriter default used by Write.
            StreamReader sr = new StreamReader(filename, System.Text.Encoding.UTF8);
            // Only the first line is returned, trimmed; for an empty file ReadLine returns null
            // and Trim throws.
            string output = sr.ReadLine().Trim();
            sr.Close();
            return output;
        }
    }
}
