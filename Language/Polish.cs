/*
 * Builds the Polish text table for the user interface. Each label is a LabelItem holding a group
 * code, a key, the Polish text, a font family and a font size, and CreatePolishLanguagePack adds
 * them one by one to the Items of a new LanguagePack tagged "pl". The private constants hold the
 * font families and the size scale that the entries draw from, and the public GROUP_ constants
 * hold the two-digit group codes. Within a group, keys nest by prefix, so a two-digit header, its
 * four-digit entries and their six- or eight-digit children form a tree. The class keeps no state
 * between calls, so the calls need no set order.
 */
using System;
using System.Linq;

namespace Language
{
    /// <summary>
    /// Holds only compile-time constants and one static factory, so nothing here is written after
    /// load. The public GROUP_ values also serve as keys inside the factory, which ties each group
    /// code to a key prefix in other groups.
    /// </summary>
    public static class Polish
    {
        /// <summary>
        /// This constant starts and ends with a backslash, so plain string concatenation puts one
        /// separator before and after it. It is a public const, so its value is compiled into any
        /// assembly that uses it, and those assemblies must be rebuilt if it changes.
        /// </summary>
        public const String LANG_DIRECTORY = "\\lang\\";

        /// <summary>
        /// Every entry built below uses this family except four: key "0501" and keys "0601" to
        /// "0603" of group "02". Changing this value therefore changes the font of almost the whole
        /// pack.
        /// </summary>
        private const String DEFAULT_FONTFAMILY = "Segoe UI";
        private const String QUALENIA_FONTFAMILY = "Qualenia";
        /// <summary>
        /// Used by the three device name entries of group "02". The menu entries "0601" to "0603"
        /// in group "01" carry the same texts but take DEFAULT_FONTFAMILY, so a change here reaches
        /// only the display lines.
        /// </summary>
        private const String APBIT_FONTFAMILY = "APbit Bold";
        /// <summary>
        /// Holds the same text as DEFAULT_FONTFAMILY, so the two constants compare equal until one
        /// of them is edited.
        /// </summary>
        private const String DISPLAY_FONTFAMILY = "Segoe UI";
        /// <summary>
        /// This is the four-letter text "null", not a null reference. Code that compares a font
        /// family against it must compare strings.
        /// </summary>
        private const String NULL_FONTFAMILY = "null";

        /// <summary>
        /// Sizes are doubles because LabelItem takes a double size.
        /// </summary>
        private const double DEFAULT_MENU_FONTSIZE = 12;
        /// <summary>
        /// Has the same value as DEFAULT_MENU_FONTSIZE (12). The wizard navigation captions "0101"
        /// to "0107" of group "06" use it, while the general captions of group "99" use
        /// DEFAULT_NORMAL_FONTSIZE (10), so the two caption sets are sized by different constants.
        /// </summary>
        private const double DEFAULT_BUTTON_FONTSIZE = 12;

        /// <summary>
        /// The ROW constants are the sizes for the device display lines, from the top line down.
        /// ROW1 is the largest at 20. ROW5 is the smallest at 10.
        /// </summary>
        private const double DEFAULT_DISPLAY_ROW1_FONTSIZE = 20;
        private const double DEFAULT_DISPLAY_ROW2_FONTSIZE = 16;
        /// <summary>
        /// ROW3 and ROW4 are both 12, the same as the menu size, but they are separate constants,
        /// so one display line can be resized without the other.
        /// </summary>
        private const double DEFAULT_DISPLAY_ROW3_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW4_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW5_FONTSIZE = 10;
        /// <summary>
        /// ROW6 goes back up to 12 after ROW5 drops to 10, so the sizes do not shrink steadily from
        /// top to bottom: the "bl: " line below is larger than the "sn: " line above it.
        /// </summary>
        private const double DEFAULT_DISPLAY_ROW6_FONTSIZE = 12;
        /// <summary>
        /// The general scale runs upward: TINY 7, SMALL 8, NORMAL 10, MEDIUM 11, LARGE 14, HUGE 18.
        /// NORMAL equals ROW5, and MEDIUM sits one point under the menu size of 12.
        /// </summary>
        private const double DEFAULT_TINY_FONTSIZE = 7;
        private const double DEFAULT_SMALL_FONTSIZE = 8;
        private const double DEFAULT_NORMAL_FONTSIZE = 10;
        private const double DEFAULT_MEDIUM_FONTSIZE = 11;
        private const double DEFAULT_LARGE_FONTSIZE = 14;
        /// <summary>
        /// HUGE is given to every two-digit heading of the message group, and to a few message
        /// bodies there as well.
        /// </summary>
        private const double DEFAULT_HUGE_FONTSIZE = 18;

        // Define language groups
        public const String GROUP_MENU = "01";
        /// <summary>
        /// Group codes are two-character strings and are compared as text. Several of them are also
        /// passed as the key argument inside other groups, where only their digits matter, so each
        /// value here also fixes a key prefix in those groups.
        /// </summary>
        public const String GROUP_LEVELS_PRESETS_SOURCES_DISPLAY = "02";
        public const String GROUP_CHANNELS = "03";
        public const String GROUP_CROSSOVER = "04";
        public const String GROUP_EQUALIZER = "05";
        public const String GROUP_WIZARD = "06";
        public const String GROUP_WINDOWS = "07";
        public const String GROUP_MESSAGES = "08";
        public const String GROUP_LIST = "09";
        /// <summary>
        /// The last two codes break the sequence "01" to "09". Because every code has two
        /// characters, an ordinal string comparison still places "88" and "99" after "09".
        /// </summary>
        public const String GROUP_TOOLTIPS = "88";
        public const String GROUP_BUTTONS = "99";

        /// <summary>
        /// Builds a new pack and a new item list on each call. Nothing is cached, so a caller that
        /// needs one shared instance must keep the result itself. Items are added in the order
        /// written here, and the channel keys below are not in numeric order. Keys are zero-padded
        /// strings, so "0101" and "101" are different keys. The same key appears in several groups,
        /// for example "0101" in menu, channels, crossover, equalizer, wizard and messages, so an
        /// item is identified only by its group and key together.
        /// </summary>
        public static LanguagePack CreatePolishLanguagePack()
        {
            // The three arguments are passed as written. The third one is the string "0", not a
            // number.
            LanguagePack lang = new LanguagePack("pl", "polski", "0");

            // A menu header uses a two-digit key, and its entries extend that key by two digits
            // each: "01" holds "0101" to "0105". A four-digit entry with six-digit children, such
            // as "0204" with "020401" to "020404", forms a submenu. Keep this prefix scheme when
            // adding entries.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_MENU, "Plik", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Every menu entry takes DEFAULT_MENU_FONTSIZE, so the whole menu is resized from that
            // one constant. Texts ending in "..." keep the three periods as part of the string.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0101", "Wgraj", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0102", "Zapisz", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The "(online)" suffix is part of the text, as in the other entries that carry it
            // under the "05" header.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0103", "Więcej plików instalacyjnych (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0104", "Preferencje...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0105", "Wyjście", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The key here is the group constant "02", used only as a header code. It does not
            // refer to the display group.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Pamięć", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The letters A and B match the texts "Pamięć A" and "Pamięć B" of keys "0301" and
            // "0302" in group "02". Nothing links these strings, so renaming the memories there
            // means editing these menu texts as well.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0201", "Skopiuj A do B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0202", "Skopiuj B do A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0203", "Zresetuj bieżącą pamięć", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0204", "Wgraj pamięć z pliku", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The four children cover every pair of source and target memory: "020401" is A to A,
            // "020402" A to B, "020403" B to A and "020404" B to B. The last two digits count up
            // in that order.
            lang.Items.Add(new LabelItem(GROUP_MENU, "020401", "Wgraj A do A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020402", "Wgraj A do B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020403", "Wgraj B do A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020404", "Wgraj B do B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The same reuse applies here: GROUP_CHANNELS supplies the header code "03" for the
            // "Ustawienia" menu.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CHANNELS, "Ustawienia", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The wizard page title "0201" of group "06" holds the same words without the trailing
            // "...", in a separate entry, so each is edited on its own.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0301", "Kreator konfiguracji...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0302", "Kontrola podbicia basu", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The texts "Wyłączone" and "Włączone" repeat under "0302" and "0303". Each copy
            // belongs to its own parent key, so changing one does not change the other.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030201", "Wyłączone", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030202", "Włączone", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The same word is the title of wizard page "0204" in group "06". Editing one leaves
            // the other as it is.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0303", "De-equalizacja", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030301", "Wyłączone", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030302", "Włączone", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // "0303" has three children and "0302" has two. The extra child "030303" is the only
            // entry in the menu group whose text is just "Reset".
            lang.Items.Add(new LabelItem(GROUP_MENU, "030303", "Reset", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0304", "Tryb pracy", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The full names "Standard" and "Expert" have the short forms "STD" and "EXP" under
            // "070301" and "070302". The two pairs are separate entries and must be kept in step
            // by hand.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030401", "Standard", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030402", "Expert", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0305", "Czułość...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The wizard title "0202" of group "06" holds the same words without the "...", in a
            // separate entry.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0306", "Konfiguracja wejścia...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0307", "Opcje...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // As with "02" and "03" above, this header key comes from a group constant only for
            // its digits. If the value of GROUP_CROSSOVER changed, this header would move while
            // its children stay at "0401" to "0405", and the prefix link between them would be
            // lost.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CROSSOVER, "Urządzenie", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0401", "Synchronizuj", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The read and write directions also appear as the buttons "9907" and "9908" and as
            // the status texts "1009" and "1008" in other groups. Each of these is a separate
            // entry.
            lang.Items.Add(new LabelItem(GROUP_MENU, "040101", "Odczytaj z urządzenia", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040102", "Zapisz do urządzenia", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0402", "Finalizuj urządzenie", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0403", "Wgraj konfigurację", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Each child text repeats the last digit of its key: "040301" holds "1 - nd" and
            // "040307" holds "7 - nd". An eighth slot would follow the same pattern, with key
            // "040308" and text "8 - nd".
            lang.Items.Add(new LabelItem(GROUP_MENU, "040301", "1 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040302", "2 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040303", "3 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040304", "4 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040305", "5 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040306", "6 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040307", "7 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0404", "Aktualizacja oprogramowania...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Factory reset appears here, as status text "1007" and as error body "0304" of the
            // message group. These are three separate entries.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0405", "Reset do ustawień fabrycznych", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_EQUALIZER, "Pomoc", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Entries "0501" to "0503", "0505" and "0507" mark online actions in their text.
            // "0504", "0506" and "0508" do not.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0501", "Pomoc (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0502", "Poradniki (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0503", "Instrukcja obsługi (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0504", "Diagnostyka...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0505", "Sprawdź aktualizację (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0506", "Sprawdź aktualizację przy uruchomieniu", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0507", "Zarejestruj produkt (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0508", "About", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // GROUP_WIZARD supplies the header code "06" for the offline device submenu. Its
            // entries "0601" to "0603" use the same codes as the device names in the display
            // group.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_WIZARD, "Offline", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // These menu entries keep DEFAULT_FONTFAMILY and the menu size. The display entries
            // with the same keys and texts in group "02" use the device name font at 16.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0601", "AP8.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0602", "AP4.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0603", "AP5.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // These "07" entries have no header entry in this group.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0701", "Bass-Boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // These three entries carry short forms of the settings "0302", "0303" and "0304"
            // above, and "070301" and "070302" shorten "030401" and "030402". Each short form is
            // its own entry.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0702", "De-EQ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0703", "Tryb", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070301", "STD", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070302", "EXP", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Define group: Poziomy, Presety, Zrodla, Wyswietlacz
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0101", "solo", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The five labels are short lowercase words kept as written, all at MEDIUM (11).
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0102", "mute", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0103", "link", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0104", "vol", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0105", "sub", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The three source names are written in English here, at LARGE (14). The windows group
            // spells the same inputs as "MASTER", "Optyczne" and "AUX" in separate entries.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0201", "Master", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0202", "Optical", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0203", "Aux", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // These two texts are the memories named by the A and B entries "0201" to "020404" of
            // group "01".
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0301", "Pamięć A", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0302", "Pamięć B", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Device status lines use the third display line size (12).
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0401", "urządzenie połączone", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            // The four status texts share one size constant, so a change to ROW3 resizes all four
            // at once.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0402", "tryb bootloader", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0403", "tryb offline", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0404", "błąd urządzenia", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));

            // Only this line uses QUALENIA_FONTFAMILY, on the largest display size (20). If that
            // font is not installed, its appearance depends on font fallback.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0501", "qualenia", QUALENIA_FONTFAMILY, DEFAULT_DISPLAY_ROW1_FONTSIZE));

            // The device names use APBIT_FONTFAMILY at the second display line size (16).
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0601", "AP8.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0602", "AP4.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0603", "AP5.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));

            // The labels "fw: ", "drc: ", "sn: " and "bl: " end in a space that is part of the
            // text. The lines from "0701" to "1001" take their sizes from the display row
            // constants 4, 4, 5 and 6.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0701", "fw: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0801", "drc: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            // Both keys keep four characters, so "1001" still follows "0901" in an ordinal string
            // comparison. "sn: " is the smallest of the four labels at 10, and "bl: " goes back up
            // to 12.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0901", "sn: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW5_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "1001", "bl: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW6_FONTSIZE));

            // Define group: Channels
            // Font sizes must fit present buttons
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0001", "", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // The four entries "0001" to "0004" hold empty strings and differ only by size: 8, 10,
            // 11 and 14, in that order.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0002", "", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0003", "", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0004", "", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The prompt is upper case and uses NORMAL (10). Every channel name after it uses
            // SMALL (8).
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0101", "WYBIERZ KANAŁ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The channel keys are four-digit codes kept as written. Their order in this list does
            // not follow their numeric value.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1003", "tweeter", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1002", "mid-hi", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1001", "midrange", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1004", "woofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // Each left and right pair is listed left first: front, rear and, further down, the
            // two subwoofers.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1128", "front lewy", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1130", "front prawy", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1148", "tył lewy", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1150", "tył prawy", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1160", "środek", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1180", "subwoofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1188", "subwoofer lewy", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1190", "subwoofer prawy", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // The slash in "aux/L" and "aux/R" is part of the text.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1101", "aux/L", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1110", "aux/R", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));

            // Define group: Crossover
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0101", "Rodzaj filtra", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Every crossover entry uses NORMAL (10). The "Lo-P" and "Hi-P" prefixes in "0103" to
            // "0106" are kept as written, with "Hz" or "nachylenie" after them.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0102", "Model filtra", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0103", "Lo-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0104", "Hi-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0105", "Lo-P nachylenie", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0106", "Hi-P nachylenie", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0107", "Odwracanie fazy", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0108", "Zwrotnica L/R link", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The "02" subgroup labels the distance and delay fields, and its unit texts follow
            // from "0204" on.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0201", "Ustaw odległość", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0202", "Opóźnienie", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0203", "Dokładne ustawienie", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "in" and "cm" are unit labels. "0206" and "0207" carry the same "ms" text under
            // separate keys, so each can be changed on its own.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0204", "in", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "cm" pairs with "in" as the two distance units, and both sit at NORMAL like the rest
            // of the group.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0205", "cm", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0206", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0207", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Define group: Equalizer
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0101", "Płasko", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // All six equalizer labels use NORMAL (10). The "+" in "Filtr+EQ" has no spaces around
            // it, as written.
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0102", "EQ pominięty", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0103", "L/R połączony", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0104", "Filtr", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0105", "Filtr+EQ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0106", "Equalizer", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Define group: Wizard
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0101", "Start", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            // The wizard captions are quoted by name inside the page bodies: 'Idź' in "020301",
            // 'Dalej' and 'Powrót' in "020304", and 'Pomiń' in "020401". The bodies hold plain
            // text, so renaming a caption here means editing those quoted words too.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0102", "Anuluj", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0103", "Dalej", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0104", "Powrót", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0105", "Pomiń", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0106", "Idź", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0107", "Koniec", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));

            // Page titles use size 11 and page bodies use 14. Children extend the page key: page
            // "0202" has body lines "0202xx", and those have options "0202020x".
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0201", "Kreator konfiguracji", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The welcome body is a single sentence with no line break, at LARGE (14).
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020101", "Ten kreator przeprowadzi cię przez proces konfiguracji urządzenia.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0202", "Konfiguracja wejścia", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // "020202" asks where SUB is taken from. Its three answers "02020201" to "02020203"
            // list FRONTY, TYŁY and the two joined with " + ".
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020201", "Wybierz konfigurację wejścia", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020202", "Pobierz SUB z", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020201", "FRONTY", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020202", "TYŁY", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020203", "FRONTY + TYŁY", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0203", "Ustawienie poziomu wejścia", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // \" puts literal quote marks around the disc name, and \n starts each numbered step
            // on a new line. The text also ends with a line break.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020301", "1) Włóż \"Instalacyjny CD\" do odtwarzacza CD w pojeździe. Odtwórz Track 1.\n2) Ustaw wszystkie regulacje tonów na 0; ustaw balance i fader na 0.\n3) Ustaw głośność odtwarzacza na maksymalny niezniekształcony poziom.\n4) Naciśnij 'Idź'.\n", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // "020302" and "020303" are single lines. "020303" ends with "...", unlike "020403"
            // below, which holds the same word without it.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020302", "Poczekaj, aż urządzenie automatycznie wykona auto-kalibrację.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020303", "Przetwarzanie...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // \n splits this body into three lines: the colour legend, then the 'Dalej' hint, then
            // the 'Powrót' hint.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020304", "ZIELONY = ok, CZERWONY = zniekształcenia, OFF = za cicho\nWciśnij 'Dalej' aby kontynuować.\n'Powrót' aby zacząć od nowa.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Entries "020305" and "020306" are smaller (11) than the other bodies of this page
            // (14), because each holds a heading line followed by a longer explanation.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020305", "Ustawienie odniesienia 0dB\nUstawia czułość wejścia tak, aby maksymalna niezniekształcona głośność odpowiadała 0dBFS.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The texts write "0dB" and "0dBFS" with no space. "020306" holds three lines, the
            // last one a warning that starts with UWAGA.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020306", "Ustawienie muzyczne\nUstawia czułość wejścia dla średniego poziomu słuchania muzyki.\nUWAGA: głośność odtwarzania będzie zwykle wyższa, ale przy utworach znormalizowanych w okolicy 0dBFS mogą wystąpić zniekształcenia. Zmniejsz głośność źródła albo ustaw czułość ręcznie.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0204", "De-equalizacja", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The track numbers in "020301" and here are part of the instruction texts. "020401"
            // and "020402" each continue on a second line after \n.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020401", "Przełącz odtwarzacz CD do Track 2 i naciśnij 'Idź' aby sprawdzić poziomy sygnałów odtwarzacza...\nWciśnij 'Pomiń' aby pominąć procedurę.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020402", "Proszę zaczekać aż urządzenie zakończy procedurę...\nPodczas procedury, proszę nie zmieniać głośności źródła i nie odłączać przewodów.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020403", "Przetwarzanie", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020404", "Sygnał za niski, wciśnij 'Powrót' aby zacząć od nowa.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020405", "Analiza w toku...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // "020406" and "020407" are the two outcomes of the check, told apart by the upper
            // case NIE. Both end with the same 'Dalej' line.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020406", "Sygnały odtwarzacza zostały wyrównane, de-equalizer włączony.\nWciśnij 'Dalej' aby kontynuować.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020407", "Sygnały odtwarzacza NIE zostały wyrównane.\nWciśnij 'Dalej' aby kontynuować.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020408", "Signal za NISKI, analiza sceny dźwiękowej może być błędna", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // This title uses the literal size 13 instead of a named constant. It lies between
            // MEDIUM (11) and LARGE (14).
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0205", "Konfiguracja wyjścia wzmacniacza", DEFAULT_FONTFAMILY, 13));
            // The device names inside the parentheses are plain text and do not follow edits to
            // entries "0602" and "0603" of group "02".
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020501", "Proszę wybrać zewnętrzny wzmacniacz (AP4.9bit - AP5.9bit tylko)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020502", "Schemat konfiguracji wyjścia", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020503", "Model", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // "020503" and "020504" are short labels on the same page. The optional bass amplifier
            // is marked with "(opcja)" inside the text.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020504", "AP1D albo inny wzmacniacz basowy (opcja)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Unlike the other wizard page titles, the "0206" and "0207" titles use the large
            // size.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0206", "Konfiguracja połączenia głośników", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // The body asks for a choice of speakers and passive crossovers in one long line with
            // no \n.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020601", "Proszę wybrać dostępne głośniki i pasywne zwrotnice. Sprawdź kanały, których chcesz użyć w trybie zmostkowanym.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0207", "Konfiguracja wyjścia", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020701", "Ustaw numery kanałów", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0208", "Zakończ", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The closing body ends with "!" and, like most wizard bodies, uses LARGE (14).
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020801", "Konfiguracja urządzenia zakończona!", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Define group: Windows
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Aktualizacja urządzenia", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The header "02" uses NORMAL (10) while its progress lines "0201" to "0203" use
            // MEDIUM (11), and the failure line "0204" goes back to NORMAL.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0201", "Zapisywanie danych...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0202", "Zapisywanie oprogramowania...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0203", "Ponowne uruchomienie urządzenia...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0204", "Błąd aktualizacji", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // "03" and "04" are further headers built from group constants. "Opcje" appears twice
            // in this group, under "04" and under "07", as two separate entries.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CHANNELS, "Diagnostyka", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CROSSOVER, "Opcje", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0401", "Język", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The lowercase start and the "(online)" suffix are part of the text.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0402", "pobierz pakiet językowy (online)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0501", "Zapis", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // "0501" and "0502" each hold a short title and one six-digit progress line, all at
            // MEDIUM (11).
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050101", "Zapis ustawień do urządzenia...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0502", "Odczyt", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050201", "Odczyt ustawień z urządzenia...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "060101", "Aktualna konfiguracja wejścia", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The key GROUP_WINDOWS ("07") heads the option sections "0701" to "0705". Their
            // eight-digit keys are choices within a six-digit setting.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_WINDOWS, "Opcje", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0701", "Sygnały", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070101", "Włącz przez SPEAKER DC (ART)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070102", "Włącz przez SIGNAL PRESENCE (AST)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070103", "Wybór funkcji złącza OPTYCZNEGO", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070104", "Wybór wejścia", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070105", "Włączyć", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010101", "Wyłączony", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010102", "Włączony", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "07010201" to "07010205" give five input choices. "07010205" joins the texts of
            // "07010203" and "07010202" with "i".
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010201", "Optyczne", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "07010202" and "07010204" carry the same text "AUX" under separate keys, so each can
            // be changed on its own.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010202", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010203", "MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010204", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010205", "MASTER i AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0702", "Czasy", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The units in parentheses, sec and min, are part of the displayed text.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070201", "Opóźnienie wyjścia Remote (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "070201" to "070203" count in seconds and "070204" counts in minutes, as the texts
            // state.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070202", "Opóźnienie wyciszenia Mute (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070203", "Opóźnienie wyjścia z uśpienia (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070204", "Czas uśpienia dla wejścia analogowego (min)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0703", "Master priorytetowy", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070301", "Włączenie głośności MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070302", "Wyciszenie sygnału jednostki głównej włączone", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The four options of "070302" cover off, each input alone and the two together.
            // "07030204" joins "07030202" and "07030203" with "i".
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030201", "Wyłączone", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030202", "Optyczne", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030203", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030204", "Optyczne i AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "070303" also counts in seconds, with "(sec)" inside the text.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070303", "Opóźnienie powrotu (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070304", "check to listen master enable volume", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0704", "Pobór mocy", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The two power entries are a switch and a current limit, both at NORMAL like the rest
            // of the options section.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070401", "Włączone ograniczenie poboru", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070402", "Maksymalny pobór prądu", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0705", "Preferencyjna pamięć", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The three preferred memory entries name the same inputs as the source labels "0201"
            // to "0203" of group "02", with one six-digit key each.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070501", "Preferencyjna pamięć wejścia Master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070502", "Preferencyjna pamięć wejścia Optycznego", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070503", "Preferencyjna pamięć wejścia AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0801", "Wybierz typ głośnika i ustaw profil krzywej BASS-BOOST", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The two choices under "0801" are written in upper case.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080101", "GŁOSNIKI SUB-NISKOTONOWE", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080102", "GŁOŚNIKI NISKOTONOWE", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0802", "Stan ograniczenia", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Entries "090101" to "090109" are short input layout labels. F, R, C, SUB and AUX are
            // kept as written in every language.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090101", "F + R + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "2drożny" is written with the digit attached. Entries "090102", "090107", "090108"
            // and "090109" carry it.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090102", "2drożny F + R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090103", "F + R + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090104", "F + R + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090105", "F + R + C + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090106", "F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090107", "2drożny F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090108", "2drożny F + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090109", "2drożny F + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The wizard entry "020202" in group "06" holds the same words with a capital P, and
            // the two are separate entries.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0902", "pobierz SUB z", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Message headings use group constants as two-digit keys: "01" is the update heading,
            // "02" is the warning heading, "03" is the error heading and so on. The heading is set
            // at 18, and its message bodies use the "xxyy" keys under it.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1001", "Gotowy", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Status texts "1001" to "1010" all use NORMAL (10). Their keys start with "10", so
            // they cannot clash with the heading-prefixed keys "01xx" to "08xx" used further on in
            // this group.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1002", "Zajęty...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1003", "Ładowanie konfiguracji...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1004", "Zapisywanie bieżącej konfiguracji...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1005", "Kreator wykonanej konfiguracji...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1006", "Aktualizacja oprogramowania urządzenia...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1007", "Reset urządzenia do ustawień fabrycznych...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1008", "Zapis urzadzenia...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1009", "Odczyt urzadzenia...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "1010" is the tenth status text. Its last two digits reach "10" while the "10"
            // prefix stays the same.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1010", "Finalizowanie urządzenia...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // GROUP_MENU here gives the heading key "01" for the device update messages "0101" and
            // "0102".
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MENU, "AKTUALIZACJA URZĄDZENIA", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // Both update bodies begin with the same first line and differ only after \n, and each
            // is edited separately.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0101", "Aktualizacja zakończona, aplikacja zostanie zamknięta.\nProszę przełączyć switch bootloadera, aby ponownie uruchomić urządzenie.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0102", "Aktualizacja zakończona, aplikacja zostanie zamknięta.\nUrządzenie zostało zrestartowane.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The heading "02" collects the warnings "0201" to "0215", all at MEDIUM (11).
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "UWAGA", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0201", "To jest najdalszy głośnik.\nUstaw nową odległość, aby zmniejszyć opóźnienie.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0202", "This is the maximum allowable advance from the default set.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0203", "Zmieniłeś bieżący punkt odsłuchu i ustawiłeś nowe odległości dla bieżącej pamięci.\nZresetować poprzednie wartości?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Among the warnings from "0204" to "0215", only "0205" and "0214" contain \n and show
            // two lines.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0204", "Ta czynność może zmodyfikować twoje bieżące ustawienia DSP.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // 'Tak' refers to the caption of button "9902".
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0205", "Ta czynność spowoduje zastąpienie bieżących ustawień urządzenia.\nWciśnij 'Tak' to proceed.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0206", "Ta czynność resetuje bieżące ustawienia.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0207", "Pozycja enkodera nie jest ustawiona na 0.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0208", "Wersja pliku nie jest zgodna z bieżącą wersją oprogramowania.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0209", "Ta czynność zresetuje bieżącą pamięć do ustawień domyślnych.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0210", "Procedura może być niebezpieczna, czy kontynuować?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0211", "Plik nie jest zgodny z bieżącym urządzeniem.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0212", "Plik został utworzony w starszej wersji oprogramowania, sprawdź ustawienia urządzenia.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0213", "Wejście MASTER musi być wybrane.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0214", "Wersja oprogramowania sprzętowego urządzenia FW nie jest zgodna z bieżącą wersją oprogramowania SW.\nProszę zalogować się na www.device-portal.example w celu ściągnięcia najnowszej wersji SW & FW.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0215", "Konfiguracja pliku wyjściowego nie jest zgodna z konfiguracją urządzenia.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The error bodies "0301" to "0309" use LARGE (14), larger than the MEDIUM (11) bodies
            // under most other headings.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CHANNELS, "BŁĄD", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0301", "Błąd Bootloadera", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0302", "Błąd pliku", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0303", "Błąd finalizacji", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0304", "Błąd przywracania ustawień fabrycznych", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0305", "Błąd wgrywania ustawień", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0306", "Błąd zapisu urządzenia", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0307", "Błąd odczytu urządzenia", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0308", "Błąd komunikacji", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0309", "Wystąpił błąd podczas odświeżania interfejsu graficznego", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CROSSOVER, "FINALIZACJA", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // The finalisation heading has a single body, a question at MEDIUM (11).
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0401", "Zapisać bieżące ustawienia do urządzenia przed zamknięciem aplikacji?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_EQUALIZER, "SYNCHRONIZACJA", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // The synchronisation heading also has a single body at MEDIUM (11), ending in "...".
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0501", "Proszę wybrać tryb synchronizacji...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WIZARD, "DIAGNOSTYKA", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // The diagnostics heading has one body, a single sentence with no \n.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0601", "Plik diagnostyczny został zapisany na pulpicie.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WINDOWS, "ŻĄDANIE ONLINE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // Unlike most message bodies, "0701", "0801" and "0802" use the heading size (18), and
            // "0803" uses 10.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0701", "Błąd połączenia.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // The key equals the group's own code "08", in the same way that "07" is used as a key
            // under GROUP_WINDOWS.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MESSAGES, "AKTUALIZACJA ONLINE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0801", "Aktualizacja niedostępna.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0802", "Błąd zdalnego serwera.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // "0803" holds two lines split by \n, at NORMAL (10).
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0803", "Oprogramowanie lub aktualizacja dla twojego urządzenia jest dostępna.\nCzy chcesz je pobrać?", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Button keys start with "99", the same digits as GROUP_BUTTONS.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9901", "Zamknij", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "Tak" is the caption that message "0205" names in quotes. "Anuluj" and "Zapisz" also
            // appear as wizard caption "0102" and menu entry "0102", in separate entries.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9902", "Tak", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9903", "Nie", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9904", "Ok", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9905", "Anuluj", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9906", "Zapisz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "9907" and "9908" repeat the device read and write wording of menu entries "040101"
            // and "040102" in shorter form, as separate entries.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9907", "Odczytaj urządzenie", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9908", "Zapisz urządzenie", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The caller receives the only reference to this new pack.
            return lang;
        }
    }
}
