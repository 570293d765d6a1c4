/*
 * Builds the English label set for the user interface as one LanguagePack filled in code, with no
 * file or resource read. The single method creates a new pack and appends one LabelItem per
 * visible string, each carrying a group, a key, the English text, a font family and a font size.
 * Group identifiers come from the Polish class through the static import, so both packs address
 * the same groups, and renumbering a group there also changes every key here that reuses that
 * constant. Fonts and sizes come from the private constants at the top, with one literal size in
 * the wizard group.
 */
using System;
using static Language.Polish;

namespace Language
{
    /// <summary>
    /// The built-in English pack, the default language: the same groups, keys and fonts as Polish.cs.
    /// </summary>
    public static class English
    {
        /// <summary>
        /// Family passed for almost every entry. Only display keys 0501 and 0601 to 0603 use
        /// another family, so changing this value restyles the menus, dialogs, wizard pages,
        /// buttons and messages together.
        /// </summary>
        private const String DEFAULT_FONTFAMILY = "Segoe UI";
        /// <summary>
        /// Used by one entry only, display key 0501, which is also the only entry at the row 1 size
        /// of 20.
        /// </summary>
        private const String QUALENIA_FONTFAMILY = "Qualenia";
        /// <summary>
        /// Used only by display keys 0601 to 0603 at the row 2 size of 16. The menu entries 0601 to
        /// 0603 carry the same three texts but keep DEFAULT_FONTFAMILY at menu size.
        /// </summary>
        private const String APBIT_FONTFAMILY = "APbit Bold";
        private const String DISPLAY_FONTFAMILY = "Segoe UI";
        private const String NULL_FONTFAMILY = "null";

        /// <summary>
        /// Menu and button sizes are both 12 but kept apart. MENU is passed for every menu-group
        /// entry and BUTTON only for wizard keys 0101 to 0107, so either can change without
        /// touching the other.
        /// </summary>
        private const double DEFAULT_MENU_FONTSIZE = 12;
        private const double DEFAULT_BUTTON_FONTSIZE = 12;

        /// <summary>
        /// Row sizes fall from 20 to 10 and are used by the display group only. Row 1 is used by
        /// 0501, row 2 by 0601 to 0603, row 3 by the status texts 0401 to 0404, row 4 by 0701 and
        /// 0801, row 5 by 0901 and row 6 by 1001. Rows 3, 4 and 6 share the value 12 but stay
        /// separate, so one row can be resized without the others.
        /// </summary>
        private const double DEFAULT_DISPLAY_ROW1_FONTSIZE = 20;
        private const double DEFAULT_DISPLAY_ROW2_FONTSIZE = 16;
        private const double DEFAULT_DISPLAY_ROW3_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW4_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW5_FONTSIZE = 10;
        private const double DEFAULT_DISPLAY_ROW6_FONTSIZE = 12;
        private const double DEFAULT_TINY_FONTSIZE = 7;
        /// <summary>
        /// The general scale steps 8, 10, 11, 14, 18. SMALL is used for the channel names, NORMAL
        /// for most crossover, equalizer, windows, status and button texts, and MEDIUM mostly for
        /// wizard page titles and message bodies. LARGE is used for wizard instructions and error
        /// texts, and HUGE for message titles.
        /// </summary>
        private const double DEFAULT_SMALL_FONTSIZE = 8;
        private const double DEFAULT_NORMAL_FONTSIZE = 10;
        private const double DEFAULT_MEDIUM_FONTSIZE = 11;
        private const double DEFAULT_LARGE_FONTSIZE = 14;
        private const double DEFAULT_HUGE_FONTSIZE = 18;

        /// <summary>
        /// Builds the pack in one pass and returns it. It takes no input and has no branches, so
        /// every call runs the same sequence of Add calls in source order. A new pack object is
        /// created on each call, and nothing is stored in a field of this class.
        /// </summary>
        public static LanguagePack CreateEnglishLanguagePack()
        {
            // "en" is the two-letter code for English and "English" the readable name; the third
            // argument is passed as the string "0". Nothing else is set on the pack here, and all
            // content goes into Items.
            LanguagePack lang = new LanguagePack("en", "English", "0");

            // Each top-level menu heading takes a group constant in the key position instead of a
            // literal. The items under it use four-digit keys whose first two digits follow the
            // heading's place, so File's items run 0101 to 0105 and Memory's 0201 to 0204.
            // Six-digit keys nest one level deeper, as 020401 to 020404 under 0204.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_MENU, "File", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0101", "Load", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0102", "Save", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0103", "More setup files (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0104", "Preferences...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0105", "Exit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The Memory heading reuses GROUP_LEVELS_PRESETS_SOURCES_DISPLAY only as its key
            // string; the first argument still puts the entry in GROUP_MENU. The same reuse of
            // group constants as keys recurs for the Settings, Device, Help and Offline headings,
            // and again in the windows and messages groups.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Memory", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0201", "Copy A to B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0202", "Copy B to A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0203", "Reset current memory", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0204", "Load memory from file", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The four entries cover every source and target pairing of the two memories, A and B.
            // Each is a child of 0204 "Load memory from file" by its six-digit key.
            lang.Items.Add(new LabelItem(GROUP_MENU, "020401", "Load A to A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020402", "Load A to B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020403", "Load B to A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020404", "Load B to B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CHANNELS, "Settings", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0301", "Setup wizard...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0302", "Bass boost control", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The choices under 0302 and 0303 reuse the words Disabled and Enabled under different
            // keys, such as 030201 and 030301. A translation fills each key on its own even when
            // the words repeat.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030201", "Disabled", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030202", "Enabled", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0303", "De-equalization", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030301", "Disabled", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030302", "Enabled", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030303", "Reset", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0304", "Operating mode", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The Standard and Expert choices of 0304 appear again in short form as STD and EXP
            // under 070301 and 070302. Those are separate entries, so changing one wording leaves
            // the other as it is.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030401", "Standard", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030402", "Expert", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0305", "Sensitivity...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0306", "Input configuration...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0307", "Options...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CROSSOVER, "Device", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0401", "Synchronize", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040101", "Read from device", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040102", "Write to device", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0402", "Finalize device", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0403", "Load configuration", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Seven numbered configuration slots, keys 040301 to 040307, one entry per slot under
            // 0403 "Load configuration".
            lang.Items.Add(new LabelItem(GROUP_MENU, "040301", "1 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040302", "2 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040303", "3 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040304", "4 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040305", "5 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040306", "6 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040307", "7 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0404", "Firmware update...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0405", "Reset to factory settings", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_EQUALIZER, "Help", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The "(online)" suffix is typed into each label here and is not added by code, so a
            // translation must carry it in the text itself.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0501", "Help (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0502", "Tutorials (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0503", "User manual (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0504", "Diagnostics...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0505", "Check for update (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0506", "Check for update at startup", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0507", "Register product (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0508", "About", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The Offline heading takes GROUP_WIZARD as its key. Its items 0601 to 0603 hold the
            // same texts as display keys 0601 to 0603, but at menu size in the default family.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_WIZARD, "Offline", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0601", "AP8.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0602", "AP4.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0603", "AP5.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Unlike the blocks above, these short labels are added without a heading entry that
            // uses a group constant. They pair with Settings items 0302 to 0304: Bass-Boost,
            // De-EQ, and Mode with its STD and EXP choices.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0701", "Bass-Boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0702", "De-EQ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0703", "Mode", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070301", "STD", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070302", "EXP", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Define group: Levels, Presets, Sources, Display
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0101", "solo", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The five short lowercase words 0101 to 0105 use MEDIUM (11). The source names 0201
            // to 0203 and the memory names 0301 and 0302 step up to LARGE (14).
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0102", "mute", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0103", "link", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0104", "vol", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0105", "sub", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0201", "Master", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0202", "Optical", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0203", "Aux", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0301", "Memory A", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0302", "Memory B", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The four status texts share row 3's size of 12 and the default family, unlike the
            // rows above them.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0401", "device connected", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0402", "bootloader mode", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0403", "offline mode", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0404", "device error", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));

            // The text is lowercase as written and is the only display entry at 20 points.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0501", "qualenia", QUALENIA_FONTFAMILY, DEFAULT_DISPLAY_ROW1_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0601", "AP8.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0602", "AP4.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0603", "AP5.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));

            // These four prefixes end in a colon and a space and hold no value themselves. If a
            // value is appended by string concatenation, the trailing space already separates it.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0701", "fw: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0801", "drc: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0901", "sn: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW5_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "1001", "bl: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW6_FONTSIZE));

            // Define group: Channels
            // Font sizes must fit present buttons
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0001", "", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // Keys 0001 to 0004 have empty texts and differ only in size, stepping through SMALL,
            // NORMAL, MEDIUM and LARGE (8, 10, 11, 14 points).
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0002", "", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0003", "", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0004", "", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // SELECT CHANNEL is at NORMAL (10), and every channel name after it uses SMALL (8).
            // The channel keys are four-digit codes from 1001 up rather than the heading-and-item
            // scheme of the menu, and they are not added in numeric order: 1003 comes before 1002
            // and 1001.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0101", "SELECT CHANNEL", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1003", "tweeter", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1002", "mid-hi", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1001", "midrange", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1004", "woofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1128", "front left", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1130", "front right", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1148", "rear left", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1150", "rear right", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1160", "center", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1180", "subwoofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1188", "subwoofer left", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1190", "subwoofer right", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // The slash in aux/L and aux/R is literal text in the label.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1101", "aux/L", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1110", "aux/R", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));

            // Define group: Crossover
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0101", "Filter type", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Every crossover entry uses NORMAL (10). The unit Hz is written into labels 0103 and
            // 0104 themselves, not added by code.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0102", "Filter model", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0103", "Lo-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0104", "Hi-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0105", "Lo-P slope", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0106", "Hi-P slope", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0107", "Phase invert", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0108", "Crossover L/R link", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0201", "Set distance", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0202", "Delay", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0203", "Fine adjustment", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Keys 0204 to 0207 are bare unit labels. 0206 and 0207 both read ms under distinct
            // keys, so each can be translated or changed on its own.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0204", "in", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0205", "cm", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0206", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0207", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Define group: Equalizer
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0101", "Flat", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // All six equalizer texts use NORMAL. "Filter+EQ" is written without spaces, unlike
            // the " + " spacing in the windows group.
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0102", "EQ bypassed", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0103", "L/R linked", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0104", "Filter", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0105", "Filter+EQ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0106", "Equalizer", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Define group: Wizard
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0101", "Start", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            // Wizard buttons at BUTTON size (12). Later wizard and message texts quote the words
            // 'Go', 'Next', 'Back' and 'Skip' as literal text, not as references to these keys. If
            // a button here is renamed, those instructions must be edited to match.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0102", "Cancel", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0103", "Next", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0104", "Back", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0105", "Skip", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0106", "Go", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0107", "End", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));

            // Each wizard page has a four-digit title key with six-digit body keys beneath it, and
            // eight-digit keys such as 02020201 go one level deeper for choices. Titles 0201 to
            // 0204 and 0208 use MEDIUM, 0205 uses a literal 13, and 0206 and 0207 use LARGE.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0201", "Setup wizard", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020101", "This wizard will guide you through the device setup process.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0202", "Input configuration", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020201", "Select the input configuration", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020202", "Take SUB from", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // FRONTS, REARS and FRONTS + REARS are the three choices under 020202. Their
            // eight-digit keys extend 020202 by 01 to 03.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020201", "FRONTS", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020202", "REARS", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020203", "FRONTS + REARS", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0203", "Input level setup", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // One string holds four numbered steps separated by \n, with a trailing \n after step
            // 4. The \" escapes put literal double quotes around Setup CD, and step 4 names the
            // 'Go' button, wizard key 0106.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020301", "1) Insert the \"Setup CD\" into the vehicle's CD player. Play Track 1.\n2) Set all tone controls to 0; set balance and fader to 0.\n3) Set the player's volume to the maximum undistorted level.\n4) Press 'Go'.\n", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020302", "Wait while the device automatically performs the auto-calibration.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020303", "Processing...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // The string spans three lines. 'Next' and 'Back' must match the texts of wizard keys
            // 0103 and 0104.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020304", "GREEN = ok, RED = distortion, OFF = too quiet\nPress 'Next' to continue.\n'Back' to start again.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Keys 0305 and 0306 put a heading on the first line and an explanation after \n. They
            // use MEDIUM (11), while the other bodies of page 0203 use LARGE (14).
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020305", "0dB reference setup\nSets the input sensitivity so that the maximum undistorted volume equals 0dBFS.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020306", "musical setup\nSets the input sensitivity for an average music listening level.\nWARNING: the playback volume will generally be higher, but distortion may occur with tracks normalized around 0dBFS. Lower the source volume or adjust the sensitivity manually.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0204", "De-equalization", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The two lines name the 'Go' and 'Skip' buttons, wizard keys 0106 and 0105.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020401", "Switch the CD player to Track 2 and press 'Go' to check the player's signal levels...\nPress 'Skip' to skip the procedure.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020402", "Please wait until the device completes the procedure...\nDuring the procedure, please do not change the source volume and do not disconnect the cables.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // This key reads Processing without the ellipsis that 020303 carries. They are
            // separate keys, so each page's wording can differ.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020403", "Processing", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020404", "Signal too low, press 'Back' to start again.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020405", "Analysis in progress...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Keys 020406 and 020407 are the two outcome texts of the de-equalization page and
            // differ only in the NOT. Each ends with an instruction naming 'Next'.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020406", "The player's signals have been equalized, de-equalizer enabled.\nPress 'Next' to continue.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020407", "The player's signals have NOT been equalized.\nPress 'Next' to continue.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020408", "Signal too LOW, the sound stage analysis may be wrong", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // This title passes the literal 13 instead of a named constant, so it sits between
            // MEDIUM (11) and LARGE (14) and does not follow changes to either constant.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0205", "Amplifier output configuration", DEFAULT_FONTFAMILY, 13));
            // The parenthesised note is part of the label text.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020501", "Please select the external amplifier (AP4.9bit - AP5.9bit only)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020502", "Output configuration diagram", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020503", "Model", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020504", "AP1D or other bass amplifier (option)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0206", "Speaker connection configuration", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // The page title 0206 and this body both use LARGE, the same size as each other.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020601", "Please select the available speakers and passive crossovers. Check the channels you want to use in bridged mode.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0207", "Output configuration", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020701", "Set the channel numbers", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0208", "Finish", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Body of the final page 0208, at LARGE under a MEDIUM title.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020801", "Device setup completed!", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Define group: Windows
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Device update", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0201", "Writing data...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0202", "Writing firmware...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0203", "Restarting the device...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0204", "Update error", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CHANNELS, "Diagnostics", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CROSSOVER, "Options", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Keys 0401 and 0402 follow the Options title keyed by GROUP_CROSSOVER. The lowercase
            // "download" and the "(online)" suffix are part of the label as written.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0401", "Language", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0402", "download language pack (online)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The Write and Read labels each have a six-digit progress line: 050101 under 0501 and
            // 050201 under 0502.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0501", "Write", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050101", "Writing settings to the device...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0502", "Read", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050201", "Reading settings from the device...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // This is the only entry in this group whose key starts with 06.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "060101", "Current input configuration", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // A second window title also reads Options, this one keyed by GROUP_WINDOWS instead of
            // GROUP_CROSSOVER. The two are distinct entries, so changing one leaves the other
            // unchanged.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_WINDOWS, "Options", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0701", "Signals", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Labels 070101 to 070105 name the settings on the Signals page. Eight-digit keys list
            // their choices: 07010101 and 07010102 for Disabled and Enabled, and 07010201 to
            // 07010205 for the input choices.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070101", "Turn on by SPEAKER DC (ART)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070102", "Turn on by SIGNAL PRESENCE (AST)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070103", "OPTICAL connector function selection", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070104", "Input selection", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070105", "Enable", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010101", "Disabled", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010102", "Enabled", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010201", "Optical", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // AUX is added twice, under 07010202 and 07010204, as separate keys.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010202", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010203", "MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010204", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010205", "MASTER and AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0702", "Times", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The units in parentheses, sec and min, are part of each label. No unit is appended
            // elsewhere in this method.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070201", "Remote output delay (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070202", "Mute delay (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070203", "Wake-up delay (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070204", "Sleep time for analog input (min)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0703", "Master priority", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // 070302 has four eight-digit choices beneath it, 07030201 to 07030204. 070303 and
            // 070304 follow as further labels of the same 0703 page.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070301", "MASTER volume enable", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070302", "Head unit signal mute enabled", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030201", "Disabled", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030202", "Optical", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030203", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030204", "Optical and AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070303", "Return delay (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070304", "check to listen master enable volume", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0704", "Power consumption", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Keys 070401 and 070402 are the two labels of the 0704 Power consumption page, both
            // at NORMAL.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070401", "Current limit enabled", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070402", "Maximum current draw", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0705", "Preferred memory", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // One label per input, 070501 to 070503, under the 0705 heading.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070501", "Preferred memory of the Master input", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070502", "Preferred memory of the Optical input", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070503", "Preferred memory of the AUX input", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // 0801 is a full sentence used as a label, followed by its two choices, 080101 and
            // 080102.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0801", "Select the speaker type and set the BASS-BOOST curve profile", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080101", "SUBWOOFERS", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080102", "WOOFERS", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0802", "Limit status", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Nine input-configuration names, 090101 to 090109, added without a 0901 entry before
            // them. The plus signs and L/R are literal characters of each string.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090101", "F + R + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090102", "2way F + R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090103", "F + R + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090104", "F + R + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090105", "F + R + C + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090106", "F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090107", "2way F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090108", "2way F + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090109", "2way F + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Same words as wizard key 020202, but lowercase and under a separate group and key.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0902", "take SUB from", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Status texts 1001 to 1010 all use NORMAL, and the ellipsis is part of each string.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1001", "Ready", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1002", "Busy...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1003", "Loading configuration...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1004", "Saving current configuration...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1005", "Setup wizard running...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1006", "Updating device firmware...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1007", "Resetting device to factory settings...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1008", "Writing device...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1009", "Reading device...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1010", "Finalizing device...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Message titles take a group constant as key and use HUGE (18). The bodies after each
            // title share one two-digit prefix: DEVICE UPDATE is followed by 0101 and 0102,
            // WARNING by 0201 to 0215, ERROR by 0301 to 0309, and so on down to ONLINE UPDATE with
            // 0801 to 0803.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MENU, "DEVICE UPDATE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // Keys 0101 and 0102 are two alternative completion texts; which one is shown is not
            // decided in this method.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0101", "Update completed, the application will be closed.\nPlease toggle the bootloader switch to restart the device.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0102", "Update completed, the application will be closed.\nThe device has been restarted.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "WARNING", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0201", "This is the farthest speaker.\nSet a new distance to reduce the delay.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0202", "This is the maximum allowable advance from the default set.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The question spans two lines and asks for a yes or no answer.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0203", "You have changed the current listening point and set new distances for the current memory.\nReset the previous values?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0204", "This operation may modify your current DSP settings.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // 'Yes' here must match the text of button key 9902.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0205", "This operation will overwrite the current device settings.\nPress 'Yes' to proceed.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0206", "This operation resets the current settings.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0207", "The encoder position is not set to 0.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0208", "The file version does not match the current software version.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0209", "This operation will reset the current memory to the default settings.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // This text ends with a question mark and expects a yes or no reply, like 0203.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0210", "The procedure may be dangerous, continue?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0211", "The file does not match the current device.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0212", "The file was created with an older software version, check the device settings.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0213", "The MASTER input must be selected.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0214", "The device firmware version FW does not match the current software version SW.\nPlease log in at www.device-portal.example to download the latest SW & FW version.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0215", "The output configuration of the file does not match the device configuration.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CHANNELS, "ERROR", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // The error texts 0301 to 0309 use LARGE (14), one step above the MEDIUM bodies of the
            // WARNING block.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0301", "Bootloader error", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0302", "File error", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0303", "Finalization error", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0304", "Factory reset error", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0305", "Settings load error", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0306", "Device write error", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0307", "Device read error", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0308", "Communication error", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // This is the longest error text, and it still uses LARGE like the shorter ones above
            // it.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0309", "An error occurred while refreshing the graphical interface", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CROSSOVER, "FINALIZATION", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // The only body under the FINALIZATION title, at MEDIUM.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0401", "Write the current settings to the device before closing the application?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_EQUALIZER, "SYNCHRONIZATION", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // The only body under the SYNCHRONIZATION title; the trailing ellipsis is part of the
            // text.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0501", "Please select the synchronization mode...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WIZARD, "DIAGNOSTICS", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // The only body under the DIAGNOSTICS title, at MEDIUM.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0601", "The diagnostic file has been saved on the desktop.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WINDOWS, "ONLINE REQUEST", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // This body uses HUGE like its title, unlike the MEDIUM bodies of the WARNING block.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0701", "Connection error.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // GROUP_MESSAGES is passed both as the group and as the key of this title.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MESSAGES, "ONLINE UPDATE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // Keys 0801 and 0802 use HUGE like their title, while 0803, a two-line question, drops
            // to NORMAL (10).
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0801", "No update available.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0802", "Remote server error.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0803", "Software or an update for your device is available.\nDo you want to download it?", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // General dialog buttons live in their own group at NORMAL, keys 9901 to 9908. Cancel
            // and Save repeat texts found under wizard 0102 and menu 0102, but each group and key
            // pair is its own entry.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9901", "Close", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9902", "Yes", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9903", "No", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9904", "Ok", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9905", "Cancel", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9906", "Save", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9907", "Read device", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9908", "Write device", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Returns the pack with every entry added above; this class keeps nothing from the
            // call.
            return lang;
        }
    }
}
