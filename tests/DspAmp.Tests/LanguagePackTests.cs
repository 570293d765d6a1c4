/*
 * Checks that LanguagePack.GetItem needs both group and key to match. Key 0101 gives different
 * labels under the menu and channel groups, and a key found in one group returns null under
 * another.
 */
using Language;
using Xunit;

namespace DspAmp.Tests
{
    public class LanguagePackTests
    {
        [Fact]
        public void GetItemMatchesGroupAndKeyTogether()
        {
            LanguagePack pack = Polish.CreatePolishLanguagePack();

            LabelItem item = pack.GetItem(Polish.GROUP_BUTTONS, "9905");
            Assert.Equal("Anuluj", item.Label);
            Assert.Equal("Segoe UI", item.FontFamily);
            Assert.Equal(10, item.Size);

            LabelItem menu = pack.GetItem(Polish.GROUP_MENU, "0101");
            LabelItem channels = pack.GetItem(Polish.GROUP_CHANNELS, "0101");
            Assert.Equal("Wgraj", menu.Label);
            Assert.Equal("WYBIERZ KANAŁ", channels.Label);
            Assert.Null(pack.GetItem(Polish.GROUP_MENU, "9905"));
        }
    }
}
