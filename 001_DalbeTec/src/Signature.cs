/*
 * Provides a combo-box type converter that also accepts typed values, and helpers that read or
 * change "add" entries under configuration/appSettings in an XML config file, matched by key.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using System.Windows.Forms;
using System.Xml;
namespace DalbeTec
{
    public class CombolBoxWithInput : CombolBoxWithOutInput
    {
         public CombolBoxWithInput()
         {
        
         }
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context) //是否可编辑
        {
            // False makes the list non-exclusive, so the property grid accepts free text besides
            // the listed values.
            return false;
        }
    }

    public static class ReadWrightConfig
    {
        public static void Wright2Config(string key, string value, string filePath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With a null resolver, no external resources are fetched while loading.
                doc.XmlResolver = null;
                doc.Load(filePath);
                foreach (XmlNode node in doc["configuration"]["appSettings"])
                {
                    // Every entry with the matching key is updated. If the key is missing, the
                    // file is saved unchanged.
                    if (node.Name == "add" && node.Attributes.GetNamedItem("key").Value == key)
                    {
                        node.Attributes.GetNamedItem("value").Value = value;
                    }
                }
                doc.Save(filePath);
            }
            catch (Exception ex)
            {
                // Only the message is kept; the original exception type and stack are replaced.
                throw new Exception(ex.Message);
            }
        }

        public static string ReadConfig(string key, string filePath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filePath);
                foreach (XmlNode node in doc["configuration"]["appSettings"])
                {
                    if (node.Name == "add" && node.Attributes.GetNamedItem("key").Value == key)
                    {
                        return node.Attributes.GetNamedItem("value").Value;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure returns an empty string, the same result as a missing key.
                return "";
            }
            return "";
        }
    }
}
