/*
 * Builds a Greek language pack: one LanguagePack object filled with LabelItem entries, each
 * passing a group, a key, a display text, a font family and a font size. The group identifiers
 * come from the Polish class through the static import, so both classes use the same group names.
 * Keys inside a group are digit strings, and nesting is shown by length: a six- or eight-digit key
 * begins with the shorter key added just before it. Nothing is cached or shared, so each call
 * builds and returns a new pack. Texts stay in Latin script where they are model names, units,
 * abbreviations or short control words.
 */
using System;
using static Language.Polish;

namespace Language
{
    /// <summary>The built-in Greek pack: the same groups, keys and fonts as Polish.cs.</summary>
    public static class Greek
    {
        /// <summary>
        /// Every entry is added with this family except four display lines. Key "0501" uses the
        /// Qualenia family, and keys "0601" to "0603" in the display group use the APbit family.
        /// </summary>
        private const String DEFAULT_FONTFAMILY = "Segoe UI";
        /// <summary>
        /// Used only by the display-group entry "0501", which is paired with the row-one size of
        /// 20. This makes it the largest text in that group.
        /// </summary>
        private const String QUALENIA_FONTFAMILY = "Qualenia";
        /// <summary>
        /// Used only by the three display-group model-name entries "0601", "0602" and "0603", each
        /// at the row-two size of 16. The menu entries with the same model names use the default
        /// family instead.
        /// </summary>
        private const String APBIT_FONTFAMILY = "APbit Bold";
        private const String DISPLAY_FONTFAMILY = "Segoe UI";
        private const String NULL_FONTFAMILY = "null";

        /// <summary>
        /// Both sizes are 12, but they are separate constants. Menu size covers every GROUP_MENU
        /// entry, and button size covers only the wizard navigation buttons "0101" to "0107".
        /// Changing one does not move the other.
        /// </summary>
        private const double DEFAULT_MENU_FONTSIZE = 12;
        private const double DEFAULT_BUTTON_FONTSIZE = 12;

        /// <summary>
        /// These sizes follow the display rows as the code assigns them. Row 1 (20) is the "0501"
        /// line, row 2 (16) the model names, and row 3 (12) the four status texts "0401" to "0404".
        /// Row 4 (12) is "fw" and "drc", row 5 (10) is "sn", and row 6 (12) is "bl".
        /// </summary>
        private const double DEFAULT_DISPLAY_ROW1_FONTSIZE = 20;
        private const double DEFAULT_DISPLAY_ROW2_FONTSIZE = 16;
        private const double DEFAULT_DISPLAY_ROW3_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW4_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW5_FONTSIZE = 10;
        private const double DEFAULT_DISPLAY_ROW6_FONTSIZE = 12;
        private const double DEFAULT_TINY_FONTSIZE = 7;
        /// <summary>
        /// The general size ladder runs small 8, normal 10, medium 11, large 14 and huge 18. In
        /// practice, channel names use small, crossover, equalizer and option texts use normal,
        /// wizard titles use medium, and wizard body texts use large. Message-box headings use
        /// huge, so raising one rung changes every entry of that kind together.
        /// </summary>
        private const double DEFAULT_SMALL_FONTSIZE = 8;
        private const double DEFAULT_NORMAL_FONTSIZE = 10;
        private const double DEFAULT_MEDIUM_FONTSIZE = 11;
        private const double DEFAULT_LARGE_FONTSIZE = 14;
        private const double DEFAULT_HUGE_FONTSIZE = 18;

        /// <summary>
        /// Fills the pack in one straight run of Add calls and returns it. It takes no input and
        /// has no branches, so every call gives the same entries in the same order.
        /// </summary>
        public static LanguagePack CreateGreekLanguagePack()
        {
            // "el" is the ISO 639-1 code for Greek, and "Ελληνικά" is the language's own name for
            // itself. The third argument, "0", is passed unchanged.
            LanguagePack lang = new LanguagePack("el", "Ελληνικά", "0");

            // Section headers in this group use a GROUP_ constant as their key instead of a digit
            // string. Each header sits just before one two-digit run: GROUP_MENU before 01xx, and
            // the display group before 02xx. The channel, crossover, equalizer and wizard groups
            // come before 03xx to 06xx, in that order. This one is "File", followed by load, save,
            // more settings files online, preferences and exit.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_MENU, "Αρχείο", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0101", "Φόρτωση", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0102", "Αποθήκευση", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0103", "Περισσότερα αρχεία ρυθμίσεων (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0104", "Προτιμήσεις...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0105", "Έξοδος", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The "Memory" header, followed by copy A to B, copy B to A, reset current memory and
            // load memory from file. The last of these opens four six-digit children.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Μνήμη", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0201", "Αντιγραφή A σε B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0202", "Αντιγραφή B σε A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0203", "Επαναφορά τρέχουσας μνήμης", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0204", "Φόρτωση μνήμης από αρχείο", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // "020401" to "020404" extend "0204" by two digits and cover each load direction: A to
            // A, A to B, B to A and B to B. A new child of "0204" needs the next free two-digit
            // suffix under that prefix.
            lang.Items.Add(new LabelItem(GROUP_MENU, "020401", "Φόρτωση A σε A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020402", "Φόρτωση A σε B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020403", "Φόρτωση B σε A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020404", "Φόρτωση B σε B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CHANNELS, "Ρυθμίσεις", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0301", "Οδηγός ρύθμισης...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0302", "Έλεγχος ενίσχυσης μπάσων", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The off/on pair "Απενεργοποιημένο"/"Ενεργοποιημένο" is repeated under "0302" (bass
            // boost control) and again under "0303" (de-equalization). The second copy adds a
            // third child, "030303", meaning reset.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030201", "Απενεργοποιημένο", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030202", "Ενεργοποιημένο", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0303", "Απο-ισοστάθμιση", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030301", "Απενεργοποιημένο", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030302", "Ενεργοποιημένο", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030303", "Επαναφορά", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // "0304" is the operating mode, with children Standard ("030401") and Advanced
            // ("030402"). The short menu entries "070301" STD and "070302" EXP further down use
            // the same two trailing digits for the same order.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0304", "Τρόπος λειτουργίας", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030401", "Τυπική", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030402", "Προχωρημένη", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0305", "Ευαισθησία...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0306", "Διαμόρφωση εισόδου...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0307", "Επιλογές...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The "Device" header starts the 04xx run. It covers synchronize (read from and write
            // to the device), finalize device, load configuration, firmware update and factory
            // reset.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CROSSOVER, "Συσκευή", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0401", "Συγχρονισμός", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040101", "Ανάγνωση από τη συσκευή", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040102", "Εγγραφή στη συσκευή", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0402", "Οριστικοποίηση συσκευής", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0403", "Φόρτωση διαμόρφωσης", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // "040301" to "040307" carry seven literal strings. The leading digit of each text
            // matches the last digit of its key: for example, "040303" has "3 - nd".
            lang.Items.Add(new LabelItem(GROUP_MENU, "040301", "1 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040302", "2 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040303", "3 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040304", "4 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040305", "5 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040306", "6 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040307", "7 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0404", "Ενημέρωση firmware...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0405", "Επαναφορά εργοστασιακών ρυθμίσεων", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The "Help" header starts the 05xx run of online help, tutorials, manual, diagnostics
            // and update checks. Entries marked "(online)" say so in their text.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_EQUALIZER, "Βοήθεια", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0501", "Βοήθεια (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0502", "Εκπαιδευτικό υλικό (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0503", "Εγχειρίδιο χρήσης (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0504", "Διαγνωστικά...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0505", "Έλεγχος για ενημερώσεις (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0506", "Έλεγχος για ενημερώσεις κατά την εκκίνηση", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0507", "Καταχώριση προϊόντος (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0508", "Σχετικά", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The "Offline" header is kept in Latin script. Its children "0601" to "0603" repeat
            // the three model names used by the display group, but here they use the menu font and
            // size.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_WIZARD, "Offline", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0601", "AP8.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0602", "AP4.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0603", "AP5.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The 07xx entries are short labels. "Bass-Boost" and "De-EQ" stay in Latin script,
            // and "Λειτουργία" means mode, with STD and EXP as its two children.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0701", "Bass-Boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0702", "De-EQ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0703", "Λειτουργία", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070301", "STD", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070302", "EXP", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The display group's 01xx entries are short lower-case Latin control words at medium
            // size 11. They are not translated, so every pack shows the same words here.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0101", "solo", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0102", "mute", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0103", "link", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0104", "vol", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0105", "sub", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Source names "0201" to "0203" and preset names "0301"/"0302" ("Memory A", "Memory
            // B") all use large size 14. Only the preset names are translated.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0201", "Master", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0202", "Optical", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0203", "Aux", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0301", "Μνήμη A", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0302", "Μνήμη B", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The four status lines — device connected, bootloader mode, offline mode and device
            // error — all use display row 3 at size 12.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0401", "συσκευή συνδεδεμένη", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0402", "λειτουργία bootloader", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0403", "λειτουργία offline", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0404", "σφάλμα συσκευής", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));

            // The only entry that uses the Qualenia family. Its lower-case Latin text is the same
            // word as the family name.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0501", "qualenia", QUALENIA_FONTFAMILY, DEFAULT_DISPLAY_ROW1_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0601", "AP8.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0602", "AP4.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0603", "AP5.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));

            // Each of these four texts ends with a colon followed by a space. Editing must keep
            // that space inside the quotes, because the string is stored exactly as written.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0701", "fw: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0801", "drc: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0901", "sn: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW5_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "1001", "bl: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW6_FONTSIZE));

            // These four channel-group entries have no text and differ only in size: 8, 10, 11 and
            // 14, in key order "0001" to "0004".
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0001", "", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0002", "", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0003", "", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0004", "", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // "0101" is the channel-select heading, in capitals at size 10. The channel names
            // after it all use small size 8. Driver names such as tweeter and woofer stay in Latin
            // script. Positions are translated: front left, front right, rear left, rear right and
            // centre. Subwoofer left/right mix the two scripts.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0101", "ΕΠΙΛΟΓΗ ΚΑΝΑΛΙΟΥ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1003", "tweeter", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1002", "mid-hi", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1001", "midrange", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1004", "woofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1128", "εμπρός αριστερό", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1130", "εμπρός δεξί", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1148", "πίσω αριστερό", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1150", "πίσω δεξί", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1160", "κέντρο", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1180", "subwoofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1188", "subwoofer αριστερό", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1190", "subwoofer δεξί", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1101", "aux/L", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1110", "aux/R", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));

            // The 01xx crossover entries are filter type, filter model, cutoff frequencies,
            // slopes, phase invert and L/R crossover link, all at normal size 10. "Lo-P" and
            // "Hi-P" stay in Latin script.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0101", "Τύπος φίλτρου", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0102", "Μοντέλο φίλτρου", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0103", "Lo-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0104", "Hi-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0105", "Lo-P κλίση", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0106", "Hi-P κλίση", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0107", "Αναστροφή φάσης", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0108", "Σύζευξη crossover L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The 02xx entries are set distance, delay and fine adjust, followed by the unit
            // labels in, cm and ms. "0206" and "0207" both carry "ms".
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0201", "Ορισμός απόστασης", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0202", "Καθυστέρηση", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0203", "Λεπτή ρύθμιση", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0204", "in", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0205", "cm", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0206", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0207", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Equalizer labels: flat, EQ bypassed, L/R linked, filter, filter plus EQ, and
            // equalizer. All use normal size 10.
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0101", "Επίπεδη", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0102", "EQ παρακάμπτεται", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0103", "L/R συζευγμένα", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0104", "Φίλτρο", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0105", "Φίλτρο+EQ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0106", "Ισοσταθμιστής", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The wizard buttons are Start, Cancel, Next, Back, Skip, Run and Finish. Several step
            // texts below quote the words 'Εκτέλεση', 'Επόμενο', 'Πίσω' and 'Παράλειψη' by name.
            // Renaming a button here means changing those quoted words as well, or the
            // instructions will point to labels that do not exist.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0101", "Έναρξη", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0102", "Άκυρο", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0103", "Επόμενο", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0104", "Πίσω", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0105", "Παράλειψη", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0106", "Εκτέλεση", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0107", "Τέλος", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));

            // Each wizard step has a four-digit title, mostly at medium 11, followed by six-digit
            // body texts at large 14. "0201" is the setup wizard, and its single body line says
            // the wizard will guide the device setup.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0201", "Οδηγός ρύθμισης", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020101", "Αυτός ο οδηγός θα σας καθοδηγήσει στη διαδικασία ρύθμισης της συσκευής.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0202", "Διαμόρφωση εισόδου", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020201", "Επιλέξτε τη διαμόρφωση εισόδου", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // "020202" ("take SUB from") has three eight-digit children: FRONT, REAR, and FRONT +
            // REAR. Each child key is the parent key plus a two-digit suffix.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020202", "Λήψη SUB από", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020201", "ΕΜΠΡΟΣ", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020202", "ΠΙΣΩ", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020203", "ΕΜΠΡΟΣ + ΠΙΣΩ", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0203", "Ρύθμιση στάθμης εισόδου", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The four numbered steps are split by \n newline escapes, and the string also ends
            // with one. \" embeds literal double quotes around the CD name. The step asks the user
            // to press 'Εκτέλεση', which must match button "0106".
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020301", "1) Τοποθετήστε το \"Setup CD\" στο CD player του οχήματος. Αναπαράγετε το κομμάτι 1.\n2) Ρυθμίστε όλα τα χειριστήρια τόνου στο 0· ρυθμίστε balance και fader στο 0.\n3) Ρυθμίστε την ένταση του player στη μέγιστη στάθμη χωρίς παραμόρφωση.\n4) Πατήστε 'Εκτέλεση'.\n", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020302", "Περιμένετε όσο η συσκευή εκτελεί αυτόματα τη βαθμονόμηση.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020303", "Επεξεργασία...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // The legend maps colours to results: green ok, red distortion, unlit too low. It then
            // names 'Επόμενο' and 'Πίσω', which must match buttons "0103" and "0104".
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020304", "ΠΡΑΣΙΝΟ = ok, ΚΟΚΚΙΝΟ = παραμόρφωση, ΣΒΗΣΤΟ = πολύ χαμηλά\nΠατήστε 'Επόμενο' για να συνεχίσετε.\n'Πίσω' για να ξεκινήσετε ξανά.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // The two level-setting options each start with a short title line, followed by a \n
            // and their explanation. They use medium 11 instead of large 14, so their longer text
            // fits in the same area.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020305", "Ρύθμιση αναφοράς 0dB\nΡυθμίζει την ευαισθησία εισόδου ώστε η μέγιστη ένταση χωρίς παραμόρφωση να ισούται με 0dBFS.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020306", "μουσική ρύθμιση\nΡυθμίζει την ευαισθησία εισόδου για μια μέση στάθμη ακρόασης μουσικής.\nΠΡΟΣΟΧΗ: η ένταση αναπαραγωγής θα είναι γενικά υψηλότερη, αλλά μπορεί να εμφανιστεί παραμόρφωση σε κομμάτια κανονικοποιημένα γύρω από τα 0dBFS. Χαμηλώστε την ένταση της πηγής ή ρυθμίστε την ευαισθησία χειροκίνητα.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The de-equalization step's bodies cover these states in order: prompt, wait,
            // processing, signal too low, analysis running, balanced, not balanced, and low-signal
            // warning. "020401" quotes 'Εκτέλεση' and 'Παράλειψη', and "020404" quotes 'Πίσω'.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0204", "Απο-ισοστάθμιση", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020401", "Γυρίστε το CD player στο κομμάτι 2 και πατήστε 'Εκτέλεση' για να ελέγξετε τις στάθμες σήματος του player...\nΠατήστε 'Παράλειψη' για να παραλείψετε τη διαδικασία.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020402", "Περιμένετε μέχρι η συσκευή να ολοκληρώσει τη διαδικασία...\nΚατά τη διάρκεια της διαδικασίας, μην αλλάζετε την ένταση της πηγής και μην αποσυνδέετε τα καλώδια.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020403", "Επεξεργασία", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020404", "Πολύ χαμηλό σήμα, πατήστε 'Πίσω' για να ξεκινήσετε ξανά.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020405", "Ανάλυση σε εξέλιξη...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020406", "Τα σήματα του player εξισορροπήθηκαν, ο απο-ισοσταθμιστής ενεργοποιήθηκε.\nΠατήστε 'Επόμενο' για να συνεχίσετε.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020407", "Τα σήματα του player ΔΕΝ εξισορροπήθηκαν.\nΠατήστε 'Επόμενο' για να συνεχίσετε.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020408", "Σήμα πολύ ΧΑΜΗΛΟ, η ανάλυση της ηχητικής σκηνής μπορεί να είναι λανθασμένη", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0205", "Διαμόρφωση εξόδων ενισχυτή", DEFAULT_FONTFAMILY, 13));
            // The amplifier output step restricts the external amplifier choice to two model
            // names. These are the same strings as display and menu keys "0602" and "0603".
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020501", "Επιλέξτε τον εξωτερικό ενισχυτή (μόνο AP4.9bit - AP5.9bit)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020502", "Διάγραμμα διαμόρφωσης εξόδων", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020503", "Μοντέλο", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020504", "AP1D ή άλλος ενισχυτής μπάσων (προαιρετικά)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0206", "Διαμόρφωση σύνδεσης ηχείων", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020601", "Επιλέξτε τα διαθέσιμα ηχεία και τα παθητικά crossover. Σημειώστε τα κανάλια που θέλετε να χρησιμοποιήσετε σε λειτουργία γέφυρας.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0207", "Διαμόρφωση εξόδων", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020701", "Ορίστε τους αριθμούς καναλιών", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // "0208" closes the wizard with a medium title and one large body line saying the
            // device setup is complete.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0208", "Ολοκλήρωση", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020801", "Η ρύθμιση της συσκευής ολοκληρώθηκε!", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // In the windows group, GROUP_ constants again serve as header keys, each before its
            // digit run. This one is "Device update", with writing data, writing firmware,
            // restarting and update error as "0201" to "0204".
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Ενημέρωση συσκευής", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0201", "Εγγραφή δεδομένων...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0202", "Εγγραφή firmware...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0203", "Επανεκκίνηση της συσκευής...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0204", "Σφάλμα ενημέρωσης", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CHANNELS, "Διαγνωστικά", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CROSSOVER, "Επιλογές", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "0401" is the language selector label. "0402" is the online download of a language
            // pack, so it sits under the same prefix.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0401", "Γλώσσα", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0402", "λήψη πακέτου γλώσσας (online)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The write and read windows each have a title at four digits and a progress line at
            // six digits, both at medium 11.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0501", "Εγγραφή", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050101", "Εγγραφή ρυθμίσεων στη συσκευή...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0502", "Ανάγνωση", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050201", "Ανάγνωση ρυθμίσεων από τη συσκευή...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "060101", "Τρέχουσα διαμόρφωση εισόδου", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The options window uses GROUP_WINDOWS as its own key. Its 07xx sections each have
            // eight-digit choices under six-digit settings. For example, "070101" (turn-on via
            // speaker DC) takes "07010101"/"07010102", meaning off/on, and "07010201" to
            // "07010205" list input choices.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_WINDOWS, "Επιλογές", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0701", "Σήματα", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070101", "Ενεργοποίηση μέσω SPEAKER DC (ART)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070102", "Ενεργοποίηση μέσω SIGNAL PRESENCE (AST)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070103", "Επιλογή λειτουργίας της ΟΠΤΙΚΗΣ υποδοχής", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070104", "Επιλογή εισόδου", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070105", "Ενεργοποίηση", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010101", "Απενεργοποιημένο", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010102", "Ενεργοποιημένο", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010201", "Οπτική", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010202", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010203", "MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010204", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010205", "MASTER και AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The timing labels put their unit inside the text: sec for the remote, mute and
            // wake-up delays, and min for the analog input idle time.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0702", "Χρόνοι", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070201", "Καθυστέρηση εξόδου Remote (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070202", "Καθυστέρηση σίγασης (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070203", "Καθυστέρηση αφύπνισης (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070204", "Χρόνος αδράνειας για αναλογική είσοδο (min)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The master priority section. Its mute-from-head-unit setting "070302" takes four
            // eight-digit choices: off, optical, AUX, and optical and AUX.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0703", "Προτεραιότητα Master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070301", "Ενεργοποίηση έντασης MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070302", "Σίγαση από σήμα κεντρικής μονάδας ενεργή", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030201", "Απενεργοποιημένο", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030202", "Οπτική", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030203", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030204", "Οπτική και AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070303", "Καθυστέρηση επιστροφής (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070304", "επιλέξτε για ακρόαση της έντασης ενεργοποίησης MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Power consumption settings: a current-limit switch and a maximum current label.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0704", "Κατανάλωση ισχύος", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070401", "Περιορισμός ρεύματος ενεργός", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070402", "Μέγιστη κατανάλωση ρεύματος", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Preferred memory per input, with one entry each for master, optical and AUX, keyed
            // "070501" to "070503".
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0705", "Προτιμώμενη μνήμη", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070501", "Προτιμώμενη μνήμη της εισόδου Master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070502", "Προτιμώμενη μνήμη της Οπτικής εισόδου", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070503", "Προτιμώμενη μνήμη της εισόδου AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // "0801" asks for the speaker type and bass-boost curve profile, offered as SUBWOOFER
            // or WOOFER. "0802" labels the limiter state.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0801", "Επιλέξτε τον τύπο ηχείου και ορίστε το προφίλ καμπύλης BASS-BOOST", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080101", "SUBWOOFER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080102", "WOOFER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0802", "Κατάσταση περιορισμού", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Input configurations are written as compact Latin abbreviations joined by plus
            // signs. The only Greek is "2 δρόμων", meaning two-way, in four of the nine entries.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090101", "F + R + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090102", "2 δρόμων F + R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090103", "F + R + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090104", "F + R + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090105", "F + R + C + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090106", "F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090107", "2 δρόμων F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090108", "2 δρόμων F + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090109", "2 δρόμων F + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0902", "λήψη SUB από", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Status messages 1001 to 1010 (ready, busy, loading, saving and the device
            // operations) are all at normal 10.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1001", "Έτοιμο", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1002", "Απασχολημένο...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1003", "Φόρτωση διαμόρφωσης...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1004", "Αποθήκευση τρέχουσας διαμόρφωσης...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1005", "Ο οδηγός ρύθμισης εκτελείται...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1006", "Ενημέρωση firmware συσκευής...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1007", "Επαναφορά συσκευής στις εργοστασιακές ρυθμίσεις...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1008", "Εγγραφή συσκευής...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1009", "Ανάγνωση συσκευής...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1010", "Οριστικοποίηση συσκευής...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Message-box headings use GROUP_ keys at huge 18, each before its digit run, in the
            // same order as the menu group: GROUP_MENU before 01xx, then the display group,
            // channels, crossover, equalizer, wizard, windows and messages before 02xx to 08xx.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MENU, "ΕΝΗΜΕΡΩΣΗ ΣΥΣΚΕΥΗΣ", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // Both update-complete texts say the application will close. The \n splits off the
            // second line, which either asks for the bootloader switch to be moved or says the
            // device has restarted.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0101", "Η ενημέρωση ολοκληρώθηκε, η εφαρμογή θα κλείσει.\nΑλλάξτε τη θέση του διακόπτη bootloader για να επανεκκινήσετε τη συσκευή.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0102", "Η ενημέρωση ολοκληρώθηκε, η εφαρμογή θα κλείσει.\nΗ συσκευή επανεκκινήθηκε.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "ΠΡΟΣΟΧΗ", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // Warnings 02xx are at medium 11. "0205" tells the user to press 'Ναι', which must
            // match button "9902".
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0201", "Αυτό είναι το πιο απομακρυσμένο ηχείο.\nΟρίστε νέα απόσταση για να μειώσετε την καθυστέρηση.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0202", "Αυτή είναι η μέγιστη επιτρεπτή προπορεία σε σχέση με την προεπιλεγμένη ρύθμιση.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0203", "Αλλάξατε το τρέχον σημείο ακρόασης και ορίσατε νέες αποστάσεις για την τρέχουσα μνήμη.\nΕπαναφορά των προηγούμενων τιμών;", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0204", "Αυτή η ενέργεια μπορεί να τροποποιήσει τις τρέχουσες ρυθμίσεις DSP.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0205", "Αυτή η ενέργεια θα αντικαταστήσει τις τρέχουσες ρυθμίσεις της συσκευής.\nΠατήστε 'Ναι' για να συνεχίσετε.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0206", "Αυτή η ενέργεια επαναφέρει τις τρέχουσες ρυθμίσεις.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0207", "Η θέση του encoder δεν έχει οριστεί στο 0.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0208", "Η έκδοση του αρχείου δεν αντιστοιχεί στην τρέχουσα έκδοση λογισμικού.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0209", "Αυτή η ενέργεια θα επαναφέρει την τρέχουσα μνήμη στις προεπιλεγμένες ρυθμίσεις.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0210", "Η διαδικασία μπορεί να είναι επικίνδυνη, συνέχεια;", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0211", "Το αρχείο δεν αντιστοιχεί στην τρέχουσα συσκευή.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0212", "Το αρχείο δημιουργήθηκε με παλαιότερη έκδοση λογισμικού, ελέγξτε τις ρυθμίσεις της συσκευής.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0213", "Πρέπει να επιλεγεί η είσοδος MASTER.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0214", "Η έκδοση firmware FW της συσκευής δεν αντιστοιχεί στην τρέχουσα έκδοση λογισμικού SW.\nΣυνδεθείτε στο www.device-portal.example για να κατεβάσετε την τελευταία έκδοση SW & FW.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0215", "Η διαμόρφωση εξόδων του αρχείου δεν αντιστοιχεί στη διαμόρφωση της συσκευής.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The error heading is followed by error texts 03xx at large 14, covering bootloader,
            // file, finalize, factory reset, settings load, device write and read, communication
            // and screen refresh failures.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CHANNELS, "ΣΦΑΛΜΑ", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0301", "Σφάλμα bootloader", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0302", "Σφάλμα αρχείου", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0303", "Σφάλμα οριστικοποίησης", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0304", "Σφάλμα επαναφοράς εργοστασιακών ρυθμίσεων", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0305", "Σφάλμα φόρτωσης ρυθμίσεων", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0306", "Σφάλμα εγγραφής συσκευής", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0307", "Σφάλμα ανάγνωσης συσκευής", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0308", "Σφάλμα επικοινωνίας", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0309", "Παρουσιάστηκε σφάλμα κατά την ανανέωση του γραφικού περιβάλλοντος", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // These headings are for finalize, synchronize and diagnostics. Each has one
            // medium-size question or notice after it.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CROSSOVER, "ΟΡΙΣΤΙΚΟΠΟΙΗΣΗ", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0401", "Εγγραφή των τρεχουσών ρυθμίσεων στη συσκευή πριν κλείσει η εφαρμογή;", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_EQUALIZER, "ΣΥΓΧΡΟΝΙΣΜΟΣ", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0501", "Επιλέξτε τον τρόπο συγχρονισμού...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WIZARD, "ΔΙΑΓΝΩΣΤΙΚΑ", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0601", "Το αρχείο διαγνωστικών αποθηκεύτηκε στην επιφάνεια εργασίας.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The online request and online update headings. Their bodies "0701", "0801" and
            // "0802" use huge 18, while "0803", which asks whether to download an available
            // update, uses normal 10.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WINDOWS, "ΑΙΤΗΜΑ ONLINE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0701", "Σφάλμα σύνδεσης.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MESSAGES, "ΕΝΗΜΕΡΩΣΗ ONLINE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0801", "Δεν υπάρχει διαθέσιμη ενημέρωση.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0802", "Σφάλμα απομακρυσμένου διακομιστή.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0803", "Υπάρχει διαθέσιμο λογισμικό ή ενημέρωση για τη συσκευή σας.\nΘέλετε να το κατεβάσετε;", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The dialog buttons 99xx are close, yes, no, ok, cancel, save, read device and write
            // device, all at normal 10. "9905" has the same text as wizard button "0102" but uses
            // size 10 instead of 12.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9901", "Κλείσιμο", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9902", "Ναι", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9903", "Όχι", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9904", "Ok", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9905", "Άκυρο", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9906", "Αποθήκευση", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9907", "Ανάγνωση συσκευής", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9908", "Εγγραφή συσκευής", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The pack is returned with every entry added above. The method keeps no reference to
            // it.
            return lang;
        }
    }
}
