using System;

namespace Language
{
    /// <summary>
    /// One translated label with its font. An empty FontFamily or a Size of 0 keeps the element's font.
    /// </summary>
    [Serializable]
    public class LabelItem
    {
        public String Group;
        public String Key;
        public String Label;
        public String FontFamily;
        public double Size;

        // For XmlSerializer (LanguageHandler).
        public LabelItem()
        {
        }

        public LabelItem(String group, String key, String label, String fontFamily, double size)
        {
            Group = group;
            Key = key;
            Label = label;
            FontFamily = fontFamily;
            Size = size;
        }
    }
}
