using System;
using System.Collections.Generic;

namespace Language
{
    /// <summary>
    /// One language's label table: an item is identified by its group and key together.
    /// </summary>
    [Serializable]
    public class LanguagePack
    {
        public String Code;
        public String Name;
        public String Version;
        public List<LabelItem> Items = new List<LabelItem>();

        // For XmlSerializer (LanguageHandler).
        public LanguagePack()
        {
        }

        public LanguagePack(String code, String name, String version)
        {
            Code = code;
            Name = name;
            Version = version;
        }

        public LabelItem GetItem(String group, String key)
        {
            return Items.Find(item => item.Group == group && item.Key == key);
        }
    }
}
