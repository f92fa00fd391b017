/*
 * Zips and unzips files with SharpZipLib. Compression puts every top-level file of a folder into
 * one archive. It reads each file fully into memory and sets each entry's size and CRC before
 * writing the entry. UnCompression extracts every entry into one target folder and drops any
 * folder parts of the entry names. The private CompressionFile packs a single file under a fixed
 * entry name, copying it in blocks of the caller's size.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using System.Windows.Forms;

namespace DalbeTec
{
 /// <summary>
/// ZIP文件压缩与解压缩
/// </summary>
public static class FileCompression
{
    /// <summary>
    /// 文件压缩
    /// </summary>
    public static void Compression(string folder, string zipFileName)
    {
        // GetFiles returns only the top-level files, so subfolders are not archived.
        string[] filenames = Directory.GetFiles(folder);           //创建当前文件夹列表

        Crc32 crc32 = new Crc32();      //创建Crc32对象，记录文件的校验信息
        ZipOutputStream s = new ZipOutputStream(File.Create(zipFileName));      //创建zip写出流对象
        // Compression level on SharpZipLib's 0–9 scale. Level 6 is the default balance of size and
        // speed.
        s.SetLevel(6);          //压缩质量和压缩速度的平衡点6    

        foreach (string file in filenames)
        {
            //打开文件流  
            FileStream fs = File.OpenRead(file);

            //创建文件数据缓冲区
            byte[] buffer = new byte[fs.Length];

            //将文件中的所有数据读取到缓冲区
            //Read方法的count参数表示认为需要读取的最大字节数，如果到文件尾，没有读取到足够的字节也不会出错
            fs.Read(buffer, 0, buffer.Length);

            //在zip压缩包中新建一个文件项
            ZipEntry entry = new ZipEntry(file);
            // The entry created just above is named by the path exactly as GetFiles returned it,
            // so the folder part is kept in the archive. The entry's time is the moment of
            // zipping, not the file's own time.
            entry.DateTime = DateTime.Now;        
            entry.Size = fs.Length;        //文件长度

            fs.Close();                   //关闭流

            // The reset keeps each entry's CRC limited to its own file's bytes rather than
            // including earlier files.
            crc32.Reset();              //复位校验信息
            crc32.Update(buffer);       //更新当前文件的校验信息
            entry.Crc = crc32.Value;    //获得当前文件的校验信息

            //在zip压缩包写出流中新建一项
            s.PutNextEntry(entry);

            //将制定的数据从字节缓冲区写入压缩流s
            s.Write(buffer, 0, buffer.Length);
        }

        //完成zip压缩,结束压缩流
        s.Finish();

        //关闭压缩流
        s.Close();
       
    }


    /// <summary>
    /// 文件解压缩
    /// </summary>
    public static void UnCompression(string zipFileName, string unZipFolderName)
    {
        // Every entry is written flat into one folder under its bare file name; any error ends the
        // extraction and is passed on to the caller.
        try
        {
            ZipInputStream s = new ZipInputStream(File.OpenRead(zipFileName));         //创建zip读取流对象

            ZipEntry entry; //当前文件项目
            // GetNextEntry returns null after the last entry, which ends the loop.
            while ((entry = s.GetNextEntry()) != null)       //读取zip压缩包中下一个文件项目
            {
                string directoryName = Path.GetDirectoryName(unZipFolderName);         //获取或设置当前文件的路径
                // GetFileName strips any folders from the entry name, so every file lands directly
                // in unZipFolderName. Folder entries, whose names end in a separator, give an
                // empty name and are skipped below.
                string fileName = Path.GetFileName(entry.Name);     //获取或设置当前文件名称

                // CreateDirectory does nothing when the folder already exists, so repeating it for
                // each entry is harmless.
                Directory.CreateDirectory(unZipFolderName);             //创建目录
                //如果文件名不为空
                if (fileName != String.Empty)
                {
                    //创建一个新文件并写入数据
                    FileStream streamWriter = File.Create(unZipFolderName + "\\" + fileName);
                    //定义数据块大小2k
                    int size = 2048;
                    //创建数据块大小的缓冲区
                    byte[] data = new byte[2048];
                    // Read returns decompressed bytes of the current entry only, and 0 at that
                    // entry's end.
                    while (true)
                    {
                        //从压缩包中读取数据的字节块
                        size = s.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            //将读取到的内容写入（解压缩后）文件中
                            //写入操作：data是字节缓冲区，第一个0代表块偏移，size代表最大字节数
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    //关闭文件
                    streamWriter.Close();      
                }
            }

            //关闭文件流
            s.Close();
          
        }
        catch
        {
            // A bare throw passes the original exception and stack trace to the caller.
            throw;
        }
    }


    /// <summary>
    /// 压缩单个文件
    /// </summary>
    /// <param name="FileToZip">被压缩的文件名称</param>
    /// <param name="ZipedFile">压缩后的文件名称</param>
    /// <param name="CompressionLevel">压缩质量和压缩速度的平衡点(压缩级别0～9)</param>
    /// <param name="BlockSize">缓冲大小</param>
    private static void CompressionFile(string FileToZip, string ZipedFile, int CompressionLevel, int BlockSize)
    {
        //如果文件没有找到，则报错
        if (!File.Exists(FileToZip))
        {
            // This check runs before the output file is created, so a missing source leaves no
            // empty zip behind.
            throw new FileNotFoundException("The specified file " + FileToZip + " could not be found. Zipping aborderd");
        }

        FileStream StreamToZip = new FileStream(FileToZip, FileMode.Open, FileAccess.Read);      //打开待压缩文件流
        FileStream ZipFile = File.Create(ZipedFile);     //创建压缩后的文件
        ZipOutputStream ZipStream = new ZipOutputStream(ZipFile);        //创建压缩流对象


        // The entry is always named "ZippedFile", whatever the source file is called.
        ZipEntry ZipEntry = new ZipEntry("ZippedFile");
        ZipStream.PutNextEntry(ZipEntry);
        ZipStream.SetLevel(CompressionLevel);

        byte[] buffer = new byte[BlockSize];

        //将文件读取到一个buffer
        int sizeRead = StreamToZip.Read(buffer, 0, buffer.Length);

        //将buffer中的内容写入压缩流
        ZipStream.Write(buffer, 0, sizeRead);

        //接着继续读取文件，然后写入，直到文件结束
        try
        {
            // sizeRead counts all bytes read so far. With a 5000-byte file and a BlockSize of
            // 2048, the reads return 2048, 2048 and 904, and the loop stops once the total reaches
            // 5000.
            while (sizeRead < StreamToZip.Length)
            {
                int SizeRead = StreamToZip.Read(buffer, 0, buffer.Length);
                ZipStream.Write(buffer, 0, SizeRead);
                sizeRead += SizeRead;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }

        // Finish writes the archive's closing records, and Close then releases the underlying file
        // stream.
        ZipStream.Finish();
        ZipStream.Close();
        StreamToZip.Close();
    }
}
}
