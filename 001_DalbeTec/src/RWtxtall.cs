using System;
using System.Text;
using System.IO;

namespace DalbeTec
{
    /// <summary>
    /// Write creates or overwrites the file and trims every line. Read splits only on "\r\n" and
    /// drops empty lines, so blank lines do not survive a round trip.
    /// </summary>
    public static class RWTxtAll//读取和写入整个txt文件
    {
        /// <summary>
        /// 将内容严格按行输出到文件中
        /// </summary>
        /// <param name="strToWrite"></param>
        /// <param name="filename"></param>
        public static void Write(string[] strToWrite, string filename)
        {
            FileStream fs1 = new FileStream(filename, FileMode.Create, FileAccess.Write);//创建写入文件 
            StreamWriter sw = new StreamWriter(fs1);
            // Read splits on "\r\n" only, so lines end so on every platform.
            sw.NewLine = "\r\n";

            sw.BaseStream.Seek(0, SeekOrigin.Begin);//从文件流的开始位置开始写

            foreach(string str in strToWrite)
            {
                sw.WriteLine(str.Trim());//开始写入值     
            }
  
            sw.Close();
        }
        
        /// <summary>
        /// 读取文件全部内容，返回一个字符数组
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string[] Read(string filename)
        {
            StreamReader sr = new StreamReader(filename, System.Text.Encoding.UTF8);
            string content = sr.ReadToEnd().Trim();
            sr.Close();

            // A file with bare "\n" line endings comes back as a single item.
            string[] result = content.Split(new string[] { "\r\n" }
                                      , StringSplitOptions.RemoveEmptyEntries);
            return result;
        }
    }
}
