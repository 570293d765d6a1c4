using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Language
{
    /// <summary>
    /// Puts labels on the elements and holds the packs: the built-in English default, the other
    /// built-in packs and the packs found as .lang files in the program's lang folder.
    /// </summary>
    public static class LanguageManager
    {
        public static LanguagePack default_langpack = English.CreateEnglishLanguagePack();

        /// <summary>
        /// The built-in packs other than the default, then the packs in the lang folder, read again on
        /// each call. A file that is not a pack is left out; a file pack takes the place of the
        /// built-in pack of its code.
        /// </summary>
        public static List<LanguagePack> langpacklist
        {
            get
            {
                List<LanguagePack> list = new List<LanguagePack>();
                // LANG_DIRECTORY is "\lang\": trimmed and combined so the path also holds off Windows.
                String dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Polish.LANG_DIRECTORY.Trim('\\'));
                if (Directory.Exists(dir))
                {
                    foreach (String file in Directory.GetFiles(dir, "*.lang"))
                    {
                        LanguagePack lp = LanguageHandler.CreateLanguagePackFromXML(file);
                        if (lp != null)
                            list.Add(lp);
                    }
                }
                list.InsertRange(0, new List<LanguagePack> { Italian.CreateItalianLanguagePack(), German.CreateGermanLanguagePack(),
                    Portuguese.CreatePortugueseBraLanguagePack(), Greek.CreateGreekLanguagePack(), Portuguese.CreatePortuguesePorLanguagePack(),
                    Russian.CreateRussianLanguagePack(), Chinese.CreateChineseLanguagePack(), Japanese.CreateJapaneseLanguagePack(),
                    Korean.CreateKoreanLanguagePack(), Polish.CreatePolishLanguagePack() }.FindAll(b => !list.Exists(p => p.Code == b.Code)));
                return list;
            }
        }

        public static LanguagePack GetLanguagePack(String code)
        {
            LanguagePack lp = langpacklist.Find(p => p.Code == code);
            return lp != null ? lp : default_langpack;
        }

        /// <summary>
        /// Shows the item's label as the element's text, content, header or title, and sets its font
        /// unless the family is empty or the text "null" (family) or the size is 0. A missing item
        /// leaves the element as it is. The parameter is a DependencyObject (WindowsBase), so code
        /// that only reads packs loads no PresentationFramework type.
        /// </summary>
        public static void SetElementStyle(DependencyObject element, LabelItem item)
        {
            if (item == null)
                return;

            if (element is TextBlock)
            {
                TextBlock tb = (TextBlock)element;
                tb.Text = item.Label;
                if (!String.IsNullOrEmpty(item.FontFamily) && item.FontFamily != "null")
                    tb.FontFamily = new System.Windows.Media.FontFamily(item.FontFamily);
                if (item.Size != 0.0)
                    tb.FontSize = item.Size;
                return;
            }

            if (element is Window)
                ((Window)element).Title = item.Label;
            else if (element is HeaderedContentControl)
                ((HeaderedContentControl)element).Header = item.Label;
            else if (element is HeaderedItemsControl)
                ((HeaderedItemsControl)element).Header = item.Label;
            else if (element is ContentControl)
                ((ContentControl)element).Content = item.Label;

            if (element is Control)
            {
                Control c = (Control)element;
                if (!String.IsNullOrEmpty(item.FontFamily) && item.FontFamily != "null")
                    c.FontFamily = new System.Windows.Media.FontFamily(item.FontFamily);
                if (item.Size != 0.0)
                    c.FontSize = item.Size;
            }
        }
    }
}
