/*
 * Checks how LanguageManager finds packs. It lists the built-in packs, lets a .lang file in the
 * program's lang folder replace the built-in pack of the same code, skips files that do not parse,
 * and falls back to the default pack for unknown codes. It also checks that LanguageHandler
 * round-trips a pack through XML and returns null for text that is not XML.
 */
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
            // With no lang folder, the built-in packs other than the default are listed, each once.
            Assert.Equal(new[] { "it", "de", "br", "el", "pt", "ru", "zh", "jp", "kr", "pl" }, LanguageManager.langpacklist.ConvertAll(p => p.Code));
            // The built-in German pack is found by code before any file exists.
            Assert.Equal("Deutsch", LanguageManager.GetLanguagePack("de").Name);
            // The folder is created after the first reading; the second reading of langpacklist
            // relies on it being read again.
            Directory.CreateDirectory(dir);
            try
            {
                LanguagePack de = German.CreateGermanLanguagePack();
                de.Name = "Deutsch (lang)";
                LanguageHandler.SerializeItem(Path.Combine(dir, "deutsch.lang"), de);
                // A file that does not parse is skipped and adds no entry, and the listing does
                // not fail because of it.
                File.WriteAllText(Path.Combine(dir, "broken.lang"), "not a pack");

                // The file pack takes the place of the built-in pack of its code.
                Assert.Equal(new[] { "it", "br", "el", "pt", "ru", "zh", "jp", "kr", "pl", "de" }, LanguageManager.langpacklist.ConvertAll(p => p.Code));
                Assert.Equal("Deutsch (lang)", LanguageManager.GetLanguagePack("de").Name);
                // The Polish pack, with no file of its own, stays the built-in one.
                Assert.Equal("Anuluj", LanguageManager.GetLanguagePack("pl").GetItem(Polish.GROUP_BUTTONS, "9905").Label);
                // An unknown code returns the default pack object itself, not a copy.
                Assert.Same(LanguageManager.default_langpack, LanguageManager.GetLanguagePack("xx"));
                Assert.Equal("en", LanguageManager.default_langpack.Code);
            }
            finally
            {
                // Deleting recursively also removes both files, so other tests see no lang folder.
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
                    // All five fields are compared for each item, position by position, so order
                    // must also survive.
                    Assert.Equal(new object[] { a.Group, a.Key, a.Label, a.FontFamily, a.Size }, new object[] { b.Group, b.Key, b.Label, b.FontFamily, b.Size });
                }

                File.WriteAllText(path, "plain text");
                // Text that is not XML gives null rather than an exception.
                Assert.Null(LanguageHandler.CreateLanguagePackFromXML(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
