/*
 * Checks every built-in pack against the Polish pack. Each must report its code and hold exactly
 * the same set of group/key pairs. A label that Polish fills may not be empty in that pack. A
 * second test makes sure the Polish input-level texts are not copies of the Italian ones.
 */
using System;
using System.Linq;
using Language;
using Xunit;

namespace DspAmp.Tests
{
    public class LanguagePacksTests
    {
        [Fact]
        public void BuiltInPacksHoldEveryPolishKeyUnderTheFactoryWindowCode()
        {
            LanguagePack polish = Polish.CreatePolishLanguagePack();
            var packs = new[]
            {
                Tuple.Create("en", English.CreateEnglishLanguagePack()),
                Tuple.Create("it", Italian.CreateItalianLanguagePack()),
                Tuple.Create("br", Portuguese.CreatePortugueseBraLanguagePack()),
                Tuple.Create("pt", Portuguese.CreatePortuguesePorLanguagePack()),
                Tuple.Create("de", German.CreateGermanLanguagePack()),
                Tuple.Create("el", Greek.CreateGreekLanguagePack()),
                Tuple.Create("ru", Russian.CreateRussianLanguagePack()),
                Tuple.Create("zh", Chinese.CreateChineseLanguagePack()),
                Tuple.Create("jp", Japanese.CreateJapaneseLanguagePack()),
                Tuple.Create("kr", Korean.CreateKoreanLanguagePack()),
            };
            // Joining group and key and then sorting makes the comparison ignore item order, while
            // duplicates still count.
            var keys = polish.Items.Select(i => i.Group + "/" + i.Key).OrderBy(k => k).ToList();
            foreach (var p in packs)
            {
                Assert.Equal(p.Item1, p.Item2.Code);
                Assert.Equal(keys, p.Item2.Items.Select(i => i.Group + "/" + i.Key).OrderBy(k => k).ToList());
                // Labels that are empty in Polish may stay empty in other packs.
                foreach (LabelItem item in polish.Items.Where(i => i.Label != ""))
                    Assert.NotEqual("", p.Item2.GetItem(item.Group, item.Key).Label);
            }
        }

        [Fact]
        public void PolishInputLevelExplanationsAreNotTheItalianOnes()
        {
            // The texts are split on newlines, so the test fails if any single line matches the
            // Italian one, not only when the whole texts match.
            LanguagePack polish = Polish.CreatePolishLanguagePack();
            LanguagePack italian = Italian.CreateItalianLanguagePack();
            // The wizard's input level page: its two explanations.
            foreach (string key in new[] { "020305", "020306" })
                Assert.Empty(polish.GetItem("06", key).Label.Split('\n').Intersect(italian.GetItem("06", key).Label.Split('\n')));
        }
    }
}
