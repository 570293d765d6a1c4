/*
 * Builds the German text pack in one static factory. CreateGermanLanguagePack creates a
 * LanguagePack and adds one LabelItem for each user-interface string. Each item carries a group, a
 * key, the German text, a font family and a font size. The group constants come from
 * Language.Polish through the static import, so both classes share the same group identifiers.
 * Several of those constants also serve as item keys for section headers. The method only fills
 * the pack, with no lookups or checks, and each call returns a newly built pack with its items in
 * the order they are added.
 */
using System;
using static Language.Polish;

namespace Language
{
    /// <summary>The built-in German pack: the same groups, keys and fonts as Polish.cs.</summary>
    public static class German
    {
        /// <summary>
        /// Font family passed to all but four entries. Changing it restyles every menu, dialog,
        /// wizard and message entry at once. It does not affect the display entries that pass
        /// QUALENIA_FONTFAMILY or APBIT_FONTFAMILY instead.
        /// </summary>
        private const String DEFAULT_FONTFAMILY = "Segoe UI";
        /// <summary>
        /// Used by exactly one entry: GROUP_LEVELS_PRESETS_SOURCES_DISPLAY key 0501, which is also
        /// the only entry sized with DEFAULT_DISPLAY_ROW1_FONTSIZE.
        /// </summary>
        private const String QUALENIA_FONTFAMILY = "Qualenia";
        /// <summary>
        /// Used only by the three GROUP_LEVELS_PRESETS_SOURCES_DISPLAY entries 0601 to 0603, each
        /// sized with DEFAULT_DISPLAY_ROW2_FONTSIZE.
        /// </summary>
        private const String APBIT_FONTFAMILY = "APbit Bold";
        private const String DISPLAY_FONTFAMILY = "Segoe UI";
        private const String NULL_FONTFAMILY = "null";

        /// <summary>
        /// Every GROUP_MENU entry uses DEFAULT_MENU_FONTSIZE, and only the wizard navigation
        /// entries 0101 to 0107 use DEFAULT_BUTTON_FONTSIZE. Both are 12 today, but as separate
        /// constants either one can change without touching the other group.
        /// </summary>
        private const double DEFAULT_MENU_FONTSIZE = 12;
        private const double DEFAULT_BUTTON_FONTSIZE = 12;

        /// <summary>
        /// Sizes for the GROUP_LEVELS_PRESETS_SOURCES_DISPLAY rows. ROW1 (20) goes to key 0501 and
        /// ROW2 (16) to 0601 to 0603. ROW3 (12) goes to 0401 to 0404, ROW4 (12) to both 0701 and
        /// 0801, ROW5 (10) to 0901 and ROW6 (12) to 1001. Rows 3, 4 and 6 share a value but not a
        /// constant, so each can be resized alone.
        /// </summary>
        private const double DEFAULT_DISPLAY_ROW1_FONTSIZE = 20;
        private const double DEFAULT_DISPLAY_ROW2_FONTSIZE = 16;
        private const double DEFAULT_DISPLAY_ROW3_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW4_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW5_FONTSIZE = 10;
        private const double DEFAULT_DISPLAY_ROW6_FONTSIZE = 12;
        /// <summary>
        /// General scale from 7 to 18 points. NORMAL (10) and MEDIUM (11) carry most dialog and
        /// message text. LARGE (14) carries most wizard page bodies and the source and memory
        /// names. HUGE (18) goes to the group-keyed GROUP_MESSAGES entries and to message bodies
        /// 0701, 0801 and 0802.
        /// </summary>
        private const double DEFAULT_TINY_FONTSIZE = 7;
        private const double DEFAULT_SMALL_FONTSIZE = 8;
        private const double DEFAULT_NORMAL_FONTSIZE = 10;
        private const double DEFAULT_MEDIUM_FONTSIZE = 11;
        private const double DEFAULT_LARGE_FONTSIZE = 14;
        private const double DEFAULT_HUGE_FONTSIZE = 18;

        /// <summary>
        /// Each call allocates a new pack and new items, and nothing is cached. Callers that need
        /// one shared instance must keep the returned pack themselves. Entries are added strictly
        /// in the order written here. The group and key of an entry are what set it apart from the
        /// others, since the same key string recurs in several groups.
        /// </summary>
        public static LanguagePack CreateGermanLanguagePack()
        {
            // Identifies the pack by the language code "de" and the native name "Deutsch". The
            // third argument is passed as the string "0".
            LanguagePack lang = new LanguagePack("de", "Deutsch", "0");

            // Header of the first menu section. Its key is the constant GROUP_MENU itself rather
            // than a literal, and items 0101 to 0105 follow it. The same layout recurs below,
            // where the headers before the 02xx, 03xx, 04xx, 05xx and 06xx menu items are keyed by
            // other group constants.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_MENU, "Datei", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0101", "Laden", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0102", "Speichern", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0103", "Weitere Setup-Dateien (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0104", "Voreinstellungen...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0105", "Beenden", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Header before the 02xx menu items, keyed by the constant
            // GROUP_LEVELS_PRESETS_SOURCES_DISPLAY. Only the key reuses that constant: the first
            // argument is still GROUP_MENU. The entry therefore differs by group from the entries
            // actually filed under GROUP_LEVELS_PRESETS_SOURCES_DISPLAY.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Speicher", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0201", "A nach B kopieren", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0202", "B nach A kopieren", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0203", "Aktuellen Speicher zurücksetzen", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Keys grow by two digits for each nesting level: 0204 is a menu item and 020401 to
            // 020404 are its four sub-items. The same scheme gives the sub-items of 0302, 0303,
            // 0304, 0401, 0403 and 0703, so a new sub-item takes its parent's key plus the next
            // two-digit suffix.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0204", "Speicher aus Datei laden", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020401", "A nach A laden", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020402", "A nach B laden", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020403", "B nach A laden", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020404", "B nach B laden", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Header before the 03xx menu items, keyed by the constant GROUP_CHANNELS while its
            // group stays GROUP_MENU.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CHANNELS, "Einstellungen", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0301", "Einrichtungsassistent...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0302", "Bass-Boost-Steuerung", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The texts "Deaktiviert" and "Aktiviert" occur under both 0302 and 0303, with
            // separate keys (030201 and 030202, then 030301 and 030302). Editing one pair leaves
            // the other unchanged. The same words appear again under GROUP_WINDOWS with further
            // keys.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030201", "Deaktiviert", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030202", "Aktiviert", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0303", "De-Equalisierung", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030301", "Deaktiviert", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030302", "Aktiviert", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // A third sub-item exists only under 0303, so that item has three choices while 0302
            // has two.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030303", "Zurücksetzen", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0304", "Betriebsmodus", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // "Standard" and "Experte" here are the long forms. The 070301 and 070302 entries
            // further down carry the short forms "STD" and "EXP", so a change in wording may need
            // both places.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030401", "Standard", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030402", "Experte", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0305", "Empfindlichkeit...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0306", "Eingangskonfiguration...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0307", "Optionen...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Header before the 04xx menu items, keyed by the constant GROUP_CROSSOVER.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CROSSOVER, "Gerät", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0401", "Synchronisieren", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040101", "Vom Gerät lesen", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040102", "Auf das Gerät schreiben", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0402", "Gerät finalisieren", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0403", "Konfiguration laden", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Seven entries 040301 to 040307 differ only in the leading digit of their text.
            lang.Items.Add(new LabelItem(GROUP_MENU, "040301", "1 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040302", "2 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040303", "3 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040304", "4 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040305", "5 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040306", "6 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040307", "7 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0404", "Firmware-Update...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0405", "Auf Werkseinstellungen zurücksetzen", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Header before the 05xx menu items, keyed by the constant GROUP_EQUALIZER.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_EQUALIZER, "Hilfe", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0501", "Hilfe (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0502", "Anleitungen (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0503", "Bedienungsanleitung (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0504", "Diagnose...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0505", "Nach Updates suchen (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0506", "Beim Start nach Updates suchen", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0507", "Produkt registrieren (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0508", "Info", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Header before the 06xx menu items, keyed by the constant GROUP_WIZARD. The three
            // items after it are model names left untranslated. The same three strings recur as
            // display keys 0601 to 0603, but with a different font family and size.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_WIZARD, "Offline", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0601", "AP8.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0602", "AP4.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0603", "AP5.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Short labels with menu keys 0701 to 0703. Unlike the sections above, no group-keyed
            // header entry comes before them.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0701", "Bass-Boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0702", "De-EQ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0703", "Modus", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070301", "STD", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070302", "EXP", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Five lowercase labels at DEFAULT_MEDIUM_FONTSIZE, kept in English in this pack.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0101", "solo", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0102", "mute", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0103", "link", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0104", "vol", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0105", "sub", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Source names 0201 to 0203 and memory names 0301 and 0302 use DEFAULT_LARGE_FONTSIZE,
            // unlike the MEDIUM labels above.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0201", "Master", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0202", "Optical", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0203", "Aux", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0301", "Speicher A", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0302", "Speicher B", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Four alternative state texts share the ROW3 size. At most one of them would fit a
            // single row, so they should keep similar lengths.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0401", "Gerät verbunden", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0402", "Bootloader-Modus", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0403", "Offline-Modus", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0404", "Gerätefehler", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));

            // The only entry that combines its own font family with the ROW1 size. Its lowercase
            // text is written exactly as shown, with no translation.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0501", "qualenia", QUALENIA_FONTFAMILY, DEFAULT_DISPLAY_ROW1_FONTSIZE));

            // Model names again, here with the APBIT_FONTFAMILY family and ROW2 size instead of
            // the menu font used for the GROUP_MENU copies.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0601", "AP8.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0602", "AP4.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0603", "AP5.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));

            // These four texts end in a colon and a space, so any value shown after them stays
            // separated by that space. Keys 0701, 0801, 0901 and 1001 each open their own
            // two-digit section. The first two share the ROW4 size.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0701", "fw: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0801", "drc: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0901", "sn: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW5_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "1001", "bl: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW6_FONTSIZE));

            // Four entries with empty text whose sizes step through SMALL (8), NORMAL (10), MEDIUM
            // (11) and LARGE (14). Only their font family and size carry information.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0001", "", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0002", "", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0003", "", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0004", "", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Uppercase prompt at NORMAL size, while the channel names after it use SMALL.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0101", "KANAL WÄHLEN", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Channel names use four-digit keys in the 10xx and 11xx ranges. They are added out of
            // numeric order (1003, 1002, 1001, 1004, ...), so the sequence in Items does not
            // follow the keys.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1003", "Hochtöner", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1002", "Mittel-Hoch", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1001", "Mitteltöner", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1004", "Tieftöner", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1128", "vorne links", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1130", "vorne rechts", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1148", "hinten links", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1150", "hinten rechts", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1160", "Center", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1180", "Subwoofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1188", "Subwoofer links", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1190", "Subwoofer rechts", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // The two auxiliary channel labels are kept as short lowercase English text.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1101", "aux/L", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1110", "aux/R", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));

            // Crossover labels 0101 to 0108 at NORMAL size. "Lo-P" and "Hi-P" stay abbreviated,
            // and only the slope and coupling words are translated.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0101", "Filtertyp", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0102", "Filtermodell", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0103", "Lo-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0104", "Hi-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0105", "Lo-P Flankensteilheit", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0106", "Hi-P Flankensteilheit", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0107", "Phasenumkehr", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0108", "Frequenzweiche L/R koppeln", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Distance and delay labels. The unit texts "in" (0204) and "cm" (0205) are separate
            // entries. 0206 and 0207 both read "ms" but have separate keys, so either can change
            // without the other.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0201", "Abstand einstellen", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0202", "Verzögerung", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0203", "Feineinstellung", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0204", "in", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0205", "cm", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0206", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0207", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Equalizer labels 0101 to 0106 share the NORMAL size.
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0101", "Linear", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0102", "EQ umgangen", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0103", "L/R gekoppelt", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0104", "Filter", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0105", "Filter+EQ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0106", "Equalizer", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Wizard navigation captions. The wizard bodies below quote 'Los', 'Weiter', 'Zurück'
            // and 'Überspringen' by name. Renaming 0106, 0103, 0104 or 0105 therefore also
            // requires editing those quoted words, or the instructions will name buttons that no
            // longer exist.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0101", "Start", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0102", "Abbrechen", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0103", "Weiter", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0104", "Zurück", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0105", "Überspringen", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0106", "Los", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0107", "Ende", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));

            // Each wizard page pairs a four-digit title key (0201 to 0208) with six-digit body
            // keys that start with it. Titles are mostly at MEDIUM and bodies mostly at LARGE.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0201", "Einrichtungsassistent", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020101", "Dieser Assistent führt Sie durch die Einrichtung des Geräts.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0202", "Eingangskonfiguration", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020201", "Wählen Sie die Eingangskonfiguration", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Eight-digit keys go one level deeper: 02020201 to 02020203 are the three choices
            // under 020202. The text of 020202 is repeated independently as GROUP_WINDOWS key
            // 0902.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020202", "SUB abnehmen von", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020201", "FRONT", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020202", "HECK", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020203", "FRONT + HECK", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0203", "Einstellung des Eingangspegels", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The "\n" sequences separate the four numbered steps, and the string ends with one
            // more newline. The backslash-escaped quotes put literal quotation marks around the CD
            // name. Step 4 quotes the caption of wizard key 0106.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020301", "1) Legen Sie die \"Setup CD\" in den CD-Player des Fahrzeugs ein. Spielen Sie Titel 1 ab.\n2) Stellen Sie alle Klangregler auf 0; stellen Sie Balance und Fader auf 0.\n3) Stellen Sie die Lautstärke des Players auf den maximalen unverzerrten Pegel.\n4) Drücken Sie 'Los'.\n", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020302", "Warten Sie, während das Gerät die automatische Kalibrierung durchführt.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020303", "Verarbeitung...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Three-line body that quotes both 'Weiter' (0103) and 'Zurück' (0104). It must stay
            // in step with those captions.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020304", "GRÜN = ok, ROT = Verzerrung, AUS = zu leise\nDrücken Sie 'Weiter', um fortzufahren.\n'Zurück', um neu zu beginnen.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Each of these two explanations starts with a one-line caption and then continues
            // after "\n". Both use MEDIUM, while the other bodies of this page use LARGE.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020305", "0dB-Referenzeinstellung\nStellt die Eingangsempfindlichkeit so ein, dass die maximale unverzerrte Lautstärke 0dBFS entspricht.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020306", "Musik-Einstellung\nStellt die Eingangsempfindlichkeit für einen durchschnittlichen Musik-Hörpegel ein.\nWARNUNG: Die Wiedergabelautstärke ist im Allgemeinen höher, bei um 0dBFS normalisierten Titeln können jedoch Verzerrungen auftreten. Verringern Sie die Lautstärke der Quelle oder stellen Sie die Empfindlichkeit manuell ein.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0204", "De-Equalisierung", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Quotes both 'Los' (0106) and 'Überspringen' (0105).
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020401", "Schalten Sie den CD-Player auf Titel 2 und drücken Sie 'Los', um die Signalpegel des Players zu prüfen...\nDrücken Sie 'Überspringen', um den Vorgang zu überspringen.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020402", "Bitte warten Sie, bis das Gerät den Vorgang abgeschlossen hat...\nÄndern Sie während des Vorgangs bitte nicht die Lautstärke der Quelle und trennen Sie keine Kabel.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Same word as 020303 but without the trailing ellipsis. The two are separate entries
            // and are edited independently.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020403", "Verarbeitung", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020404", "Signal zu niedrig, drücken Sie 'Zurück', um neu zu beginnen.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020405", "Analyse läuft...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020406", "Die Signale des Players wurden ausgeglichen, De-Equalizer aktiviert.\nDrücken Sie 'Weiter', um fortzufahren.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020407", "Die Signale des Players wurden NICHT ausgeglichen.\nDrücken Sie 'Weiter', um fortzufahren.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020408", "Signal zu NIEDRIG, die Analyse der Klangbühne kann fehlerhaft sein", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Passes the literal size 13, which lies between MEDIUM (11) and LARGE (14). A change
            // to any DEFAULT_* size constant leaves this title at 13.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0205", "Konfiguration der Verstärkerausgänge", DEFAULT_FONTFAMILY, 13));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020501", "Bitte wählen Sie den externen Verstärker (nur AP4.9bit - AP5.9bit)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020502", "Schema der Ausgangskonfiguration", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020503", "Modell", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020504", "AP1D oder anderer Bassverstärker (Option)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // This title and 0207 use LARGE, while the other wizard page titles use MEDIUM.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0206", "Konfiguration der Lautsprecheranschlüsse", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // A long single-line body with no "\n", unlike the step lists above.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020601", "Bitte wählen Sie die vorhandenen Lautsprecher und passiven Frequenzweichen. Markieren Sie die Kanäle, die Sie im Brückenbetrieb verwenden möchten.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0207", "Ausgangskonfiguration", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020701", "Legen Sie die Kanalnummern fest", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0208", "Fertigstellen", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020801", "Einrichtung des Geräts abgeschlossen!", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // GROUP_WINDOWS also keys its headers with group constants:
            // GROUP_LEVELS_PRESETS_SOURCES_DISPLAY here, then GROUP_CHANNELS, GROUP_CROSSOVER and
            // GROUP_WINDOWS further down. Each header's group is still GROUP_WINDOWS.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Geräte-Update", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0201", "Daten werden geschrieben...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0202", "Firmware wird geschrieben...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0203", "Gerät wird neu gestartet...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0204", "Update-Fehler", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CHANNELS, "Diagnose", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "Optionen" also appears under the key GROUP_WINDOWS further down. These are two
            // separate entries with the same text.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CROSSOVER, "Optionen", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0401", "Sprache", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0402", "Sprachpaket herunterladen (online)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Title and body pairs: 0501 with 050101 for writing, and 0502 with 050201 for
            // reading. Both use MEDIUM.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0501", "Schreiben", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050101", "Einstellungen werden auf das Gerät geschrieben...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0502", "Lesen", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050201", "Einstellungen werden vom Gerät gelesen...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "060101", "Aktuelle Eingangskonfiguration", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The group constant GROUP_WINDOWS serves here as both the group and the key of the
            // same entry.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_WINDOWS, "Optionen", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Sections 0701 to 0705 follow the usual nesting: six-digit keys for settings and
            // eight-digit keys for their choices. 07010202 and 07010204 both read "AUX" but are
            // separate keys.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0701", "Signale", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070101", "Einschalten über SPEAKER DC (ART)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070102", "Einschalten über SIGNAL PRESENCE (AST)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070103", "Funktionswahl des OPTISCHEN Anschlusses", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070104", "Eingangswahl", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070105", "Aktivieren", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010101", "Deaktiviert", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010102", "Aktiviert", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010201", "Optisch", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010202", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010203", "MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010204", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010205", "MASTER und AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0702", "Zeiten", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The unit of each timing setting is written into its label ("sec" or "min"). A change
            // to the unit elsewhere would need this text changed to match.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070201", "Verzögerung des Remote-Ausgangs (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070202", "Mute-Verzögerung (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070203", "Aufwachverzögerung (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070204", "Ruhezeit für den Analogeingang (min)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0703", "Master-Priorität", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070301", "MASTER-Lautstärke aktivieren", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070302", "Stummschaltung über das Signal des Radios aktiviert", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Choices 07030201 to 07030204 belong to 070302. Their wording overlaps with the
            // 070102xx choices but they are separate entries.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030201", "Deaktiviert", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030202", "Optisch", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030203", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030204", "Optisch und AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070303", "Rückkehrverzögerung (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070304", "ankreuzen, um die MASTER-Einschaltlautstärke zu hören", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0704", "Leistungsaufnahme", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The two power-limit labels share NORMAL size with the rest of the options window.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070401", "Strombegrenzung aktiviert", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070402", "Maximale Stromaufnahme", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0705", "Bevorzugter Speicher", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070501", "Bevorzugter Speicher des Master-Eingangs", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070502", "Bevorzugter Speicher des optischen Eingangs", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070503", "Bevorzugter Speicher des AUX-Eingangs", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // A long prompt at NORMAL size. Its two uppercase choices 080101 and 080102 follow it.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0801", "Wählen Sie den Lautsprechertyp und stellen Sie das Profil der BASS-BOOST-Kurve ein", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080101", "SUBWOOFER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080102", "TIEFTÖNER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0802", "Begrenzungsstatus", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Nine configuration names 090101 to 090109 keep their letter abbreviations as
            // written. Only "2-Wege" is translated.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090101", "F + R + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090102", "2-Wege F + R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090103", "F + R + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090104", "F + R + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090105", "F + R + C + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090106", "F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090107", "2-Wege F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090108", "2-Wege F + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090109", "2-Wege F + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Same text as wizard key 020202, kept as its own entry, so both must be edited to
            // stay identical.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0902", "SUB abnehmen von", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Status texts 1001 to 1010 at NORMAL size, placed before the titled message sections.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1001", "Bereit", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1002", "Beschäftigt...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1003", "Konfiguration wird geladen...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1004", "Aktuelle Konfiguration wird gespeichert...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1005", "Einrichtungsassistent läuft...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1006", "Geräte-Firmware wird aktualisiert...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1007", "Gerät wird auf Werkseinstellungen zurückgesetzt...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1008", "Gerät wird beschrieben...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1009", "Gerät wird gelesen...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1010", "Gerät wird finalisiert...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Message titles are keyed by group constants and use HUGE, and each comes before a
            // block of literal-keyed bodies. GROUP_MENU sits before 01xx, and the following
            // constants sit before 02xx, 03xx and so on through GROUP_MESSAGES before 08xx.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MENU, "GERÄTE-UPDATE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // Two bodies share their first sentence and differ in the second. Each carries its own
            // copy, so a change in wording must be made in both.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0101", "Update abgeschlossen, die Anwendung wird geschlossen.\nBitte betätigen Sie den Bootloader-Schalter, um das Gerät neu zu starten.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0102", "Update abgeschlossen, die Anwendung wird geschlossen.\nDas Gerät wurde neu gestartet.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Title before the warnings 0201 to 0215, all at MEDIUM.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "WARNUNG", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0201", "Dies ist der am weitesten entfernte Lautsprecher.\nStellen Sie einen neuen Abstand ein, um die Verzögerung zu verringern.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0202", "Dies ist der maximal zulässige Vorlauf gegenüber der Standardeinstellung.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0203", "Sie haben den aktuellen Hörplatz geändert und neue Abstände für den aktuellen Speicher eingestellt.\nDie vorherigen Werte wiederherstellen?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0204", "Dieser Vorgang kann Ihre aktuellen DSP-Einstellungen ändern.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Quotes 'Ja', the caption of button 9902, so renaming that button means editing this
            // text too.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0205", "Dieser Vorgang überschreibt die aktuellen Geräteeinstellungen.\nDrücken Sie 'Ja', um fortzufahren.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0206", "Dieser Vorgang setzt die aktuellen Einstellungen zurück.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0207", "Die Encoder-Position ist nicht auf 0 gesetzt.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0208", "Die Dateiversion stimmt nicht mit der aktuellen Softwareversion überein.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0209", "Dieser Vorgang setzt den aktuellen Speicher auf die Standardeinstellungen zurück.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0210", "Der Vorgang kann gefährlich sein, fortfahren?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0211", "Die Datei passt nicht zum aktuellen Gerät.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0212", "Die Datei wurde mit einer älteren Softwareversion erstellt, prüfen Sie die Geräteeinstellungen.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0213", "Der MASTER-Eingang muss ausgewählt sein.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0214", "Die Firmware-Version FW des Geräts stimmt nicht mit der aktuellen Softwareversion SW überein.\nBitte melden Sie sich unter www.device-portal.example an, um die neueste SW & FW Version herunterzuladen.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0215", "Die Ausgangskonfiguration der Datei stimmt nicht mit der Gerätekonfiguration überein.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Title before the error texts 0301 to 0309, which use LARGE rather than the MEDIUM of
            // the warnings.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CHANNELS, "FEHLER", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0301", "Bootloader-Fehler", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0302", "Dateifehler", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0303", "Finalisierungsfehler", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0304", "Fehler beim Zurücksetzen auf Werkseinstellungen", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0305", "Fehler beim Laden der Einstellungen", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0306", "Fehler beim Schreiben des Geräts", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0307", "Fehler beim Lesen des Geräts", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0308", "Kommunikationsfehler", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0309", "Beim Aktualisieren der grafischen Oberfläche ist ein Fehler aufgetreten", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The titles for 04xx, 05xx and 06xx each have a single body at MEDIUM.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CROSSOVER, "FINALISIERUNG", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0401", "Die aktuellen Einstellungen vor dem Schließen der Anwendung auf das Gerät schreiben?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_EQUALIZER, "SYNCHRONISIERUNG", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0501", "Bitte wählen Sie den Synchronisierungsmodus...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WIZARD, "DIAGNOSE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0601", "Die Diagnosedatei wurde auf dem Desktop gespeichert.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Title before 0701, whose body uses HUGE like its title, unlike the MEDIUM bodies of
            // the previous sections.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WINDOWS, "ONLINE-ANFRAGE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0701", "Verbindungsfehler.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MESSAGES, "ONLINE-UPDATE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0801", "Kein Update verfügbar.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0802", "Fehler des entfernten Servers.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0803", "Für Ihr Gerät ist Software oder ein Update verfügbar.\nMöchten Sie es herunterladen?", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Generic button captions 9901 to 9908. "Abbrechen" and "Speichern" also occur as
            // wizard key 0102 and menu key 0102, and each copy is edited independently.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9901", "Schließen", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9902", "Ja", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9903", "Nein", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9904", "Ok", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9905", "Abbrechen", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9906", "Speichern", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9907", "Gerät lesen", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9908", "Gerät beschreiben", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Returns the pack exactly as filled above. No entry is checked for duplicates or
            // empty text before it is returned.
            return lang;
        }
    }
}
