using System;
using System.IO;
using System.Xml.Serialization;

namespace Language
{
    /// <summary>
    /// Reads and writes packs as plain XML (XmlSerializer). A .lang file and the translators' XML
    /// file hold the same format: a translator edits the labels of the XML, and the factory window
    /// turns it into a .lang file.
    /// </summary>
    public static class LanguageHandler
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(LanguagePack));

        /// <summary>
        /// Writes the pack to path, replacing any file there.
        /// </summary>
        public static void SerializeItem(String path, LanguagePack pack)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                serializer.Serialize(fs, pack);
            }
        }

        /// <summary>
        /// Writes the pack for translators to the desktop as its Name plus ".xml".
        /// </summary>
        public static void CreateXMLFromLanguagePack(LanguagePack pack)
        {
            SerializeItem(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), pack.Name + ".xml"), pack);
        }

        /// <summary>
        /// Reads a pack written by SerializeItem or CreateXMLFromLanguagePack. Returns null when the
        /// file cannot be read or is not such a pack.
        /// </summary>
        public static LanguagePack CreateLanguagePackFromXML(String path)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    return (LanguagePack)serializer.Deserialize(fs);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
