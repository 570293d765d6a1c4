using System;
using System.IO;
using Language;
using Xunit;

namespace DspAmp.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void PackInLangFolderIsListedAndFoundByCode()
        {
            // langpacklist reads the lang folder of the program's folder (the test's base directory).
            String dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang");
            Directory.CreateDirectory(dir);
            try
            {
                LanguageHandler.SerializeItem(Path.Combine(dir, "polski.lang"), Polish.CreatePolishLanguagePack());
                File.WriteAllText(Path.Combine(dir, "broken.lang"), "not a pack");

                Assert.Equal("pl", Assert.Single(LanguageManager.langpacklist).Code);
                Assert.Equal("Anuluj", LanguageManager.GetLanguagePack("pl").GetItem(Polish.GROUP_BUTTONS, "9905").Label);
                Assert.Same(LanguageManager.default_langpack, LanguageManager.GetLanguagePack("xx"));
                Assert.Equal("en", LanguageManager.default_langpack.Code);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void XmlRoundTripKeepsItemsAndNonXmlGivesNull()
        {
            String path = Path.GetTempFileName();
            try
            {
                LanguagePack pack = English.CreateEnglishLanguagePack();
                LanguageHandler.SerializeItem(path, pack);
                LanguagePack back = LanguageHandler.CreateLanguagePackFromXML(path);

                Assert.Equal(pack.Items.Count, back.Items.Count);
                for (int i = 0; i < pack.Items.Count; i++)
                {
                    LabelItem a = pack.Items[i];
                    LabelItem b = back.Items[i];
                    Assert.Equal(new object[] { a.Group, a.Key, a.Label, a.FontFamily, a.Size }, new object[] { b.Group, b.Key, b.Label, b.FontFamily, b.Size });
                }

                File.WriteAllText(path, "plain text");
                Assert.Null(LanguageHandler.CreateLanguagePackFromXML(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
