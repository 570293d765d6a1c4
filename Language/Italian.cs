/*
 * Builds the Italian language pack in one static factory method that fills a new LanguagePack with
 * LabelItem entries and returns it. Each entry pairs a group identifier with a key inside that
 * group, and adds the Italian text, a font family and a point size. The group identifiers come
 * from constants imported statically from Language.Polish. The font names and sizes come from
 * private constants declared here, so one edit resizes a whole category of labels. Nothing is
 * cached or shared between calls, and each call builds a fresh pack.
 */
using System;
using static Language.Polish;

namespace Language
{
    /// <summary>
    /// The built-in Italian pack: the same groups, keys and fonts as English.cs.
    /// </summary>
    public static class Italian
    {
        /// <summary>
        /// Every entry uses this family except the display-area brand line (key 0501) and the three
        /// model-name lines (0601–0603) in GROUP_LEVELS_PRESETS_SOURCES_DISPLAY. Changing it
        /// restyles nearly the whole Italian interface at once.
        /// </summary>
        private const String DEFAULT_FONTFAMILY = "Segoe UI";
        /// <summary>
        /// Used by exactly one entry, key 0501 in the display group, which is drawn at the largest
        /// row size. A dedicated family keeps that line styled apart from the default text.
        /// </summary>
        private const String QUALENIA_FONTFAMILY = "Qualenia";
        /// <summary>
        /// Used only by the three model-name entries 0601–0603 in the display group. The identical
        /// texts in the menu group (0601–0603 under the Offline header) use the default family and
        /// the menu size instead.
        /// </summary>
        private const String APBIT_FONTFAMILY = "APbit Bold";
        private const String DISPLAY_FONTFAMILY = "Segoe UI";
        private const String NULL_FONTFAMILY = "null";

        /// <summary>
        /// Every GROUP_MENU entry uses DEFAULT_MENU_FONTSIZE. DEFAULT_BUTTON_FONTSIZE is used only
        /// by the seven wizard navigation buttons. Both are 12 but are kept apart so menus and
        /// wizard buttons can be resized independently. The GROUP_BUTTONS entries at the end use
        /// DEFAULT_NORMAL_FONTSIZE (10), not the button size.
        /// </summary>
        private const double DEFAULT_MENU_FONTSIZE = 12;
        private const double DEFAULT_BUTTON_FONTSIZE = 12;

        private const double DEFAULT_DISPLAY_ROW1_FONTSIZE = 20;
        private const double DEFAULT_DISPLAY_ROW2_FONTSIZE = 16;
        private const double DEFAULT_DISPLAY_ROW3_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW4_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW5_FONTSIZE = 10;
        private const double DEFAULT_DISPLAY_ROW6_FONTSIZE = 12;
        /// <summary>
        /// A general size scale that rises from 7 to 18. SMALL (8) is mostly for channel names.
        /// NORMAL (10) is for most window, crossover, equalizer and button text. MEDIUM (11) is for
        /// wizard step titles and message bodies. LARGE (14) is for wizard bodies, source and
        /// memory names, and error titles. HUGE (18) is for message-box titles and a few one-line
        /// online messages.
        /// </summary>
        private const double DEFAULT_TINY_FONTSIZE = 7;
        private const double DEFAULT_SMALL_FONTSIZE = 8;
        private const double DEFAULT_NORMAL_FONTSIZE = 10;
        private const double DEFAULT_MEDIUM_FONTSIZE = 11;
        private const double DEFAULT_LARGE_FONTSIZE = 14;
        private const double DEFAULT_HUGE_FONTSIZE = 18;

        /// <summary>
        /// Creates the pack and then adds entries in a fixed order, grouped by section: menu,
        /// display, channels, crossover, equalizer, wizard, windows, messages, buttons. It returns
        /// the filled pack. The method takes no input and reads no outside state, so it always
        /// produces the same content. It does not check for repeated group/key pairs itself, so
        /// whatever Items does with a duplicate is the only guard.
        /// </summary>
        public static LanguagePack CreateItalianLanguagePack()
        {
            // Passes "it" and "Italiano" as the first two constructor arguments and "0" as the
            // third. The entries added below go into this instance's Items collection.
            LanguagePack lang = new LanguagePack("it", "Italiano", "0");

            // Each menu section opens with an entry whose key is a group constant instead of a
            // literal. File uses GROUP_MENU, Memoria uses GROUP_LEVELS_PRESETS_SOURCES_DISPLAY,
            // Impostazioni GROUP_CHANNELS, Dispositivo GROUP_CROSSOVER, Aiuto GROUP_EQUALIZER and
            // Offline GROUP_WIZARD. The literal keys of the items that follow start with 01, 02,
            // 03, 04, 05 and 06 in that same order.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_MENU, "File", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0101", "Carica", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0102", "Salva", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0103", "Altri file di configurazione (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0104", "Preferenze...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0105", "Esci", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Child keys extend their parent key by two digits. "Carica memoria da file" is 0204,
            // and its four choices are 020401–020404, one for each source/target pair: A→A, A→B,
            // B→A and B→B. A new sub-item under 0204 would follow as 020405.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Memoria", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0201", "Copia A in B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0202", "Copia B in A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0203", "Ripristina memoria corrente", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0204", "Carica memoria da file", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020401", "Carica A in A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020402", "Carica A in B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020403", "Carica B in A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020404", "Carica B in B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Disabilitato and Abilitato appear under both 0302 and 0303 with separate keys
            // (030201/030202 and 030301/030302). Each option list can therefore be retranslated on
            // its own. 0303 has a third option, 030303.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CHANNELS, "Impostazioni", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0301", "Configurazione guidata...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0302", "Controllo bass boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030201", "Disabilitato", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030202", "Abilitato", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0303", "De-equalizzazione", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030301", "Disabilitato", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030302", "Abilitato", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030303", "Ripristina", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0304", "Modalità operativa", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030401", "Standard", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030402", "Esperto", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0305", "Sensibilità...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0306", "Configurazione ingressi...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0307", "Opzioni...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // "Sincronizza" (0401) has two children, read from the device (040101) and write to it
            // (040102). "Carica configurazione" (0403) has seven numbered entries, 040301–040307.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CROSSOVER, "Dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0401", "Sincronizza", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040101", "Leggi dal dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040102", "Scrivi sul dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0402", "Finalizza dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0403", "Carica configurazione", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // These seven entries differ only in their leading digit, 1 to 7, which matches the
            // last digit of the key. For example, 040305 holds "5 - nd".
            lang.Items.Add(new LabelItem(GROUP_MENU, "040301", "1 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040302", "2 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040303", "3 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040304", "4 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040305", "5 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040306", "6 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040307", "7 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0404", "Aggiornamento firmware...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0405", "Ripristina impostazioni di fabbrica", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Help entries 0501–0508. Entries that reach the network carry "(online)" in their
            // text. 0506 is the option to check for updates at startup.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_EQUALIZER, "Aiuto", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0501", "Guida (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0502", "Tutorial (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0503", "Manuale utente (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0504", "Diagnostica...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0505", "Verifica aggiornamenti (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0506", "Verifica aggiornamenti all'avvio", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0507", "Registra prodotto (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0508", "Informazioni", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The three entries under the Offline header name device models. The same three texts
            // are repeated in the display group with their own font and size, so a model rename
            // has to be made in both places.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_WIZARD, "Offline", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0601", "AP8.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0602", "AP4.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0603", "AP5.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // These short labels are compact forms of 0302, 0303 and 0304. The pair STD/EXP under
            // 0703 abbreviates Standard and Esperto (030401/030402).
            lang.Items.Add(new LabelItem(GROUP_MENU, "0701", "Bass-Boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0702", "De-EQ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0703", "Modalità", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070301", "STD", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070302", "EXP", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // This group mixes several families by key prefix. 01xx holds channel-strip toggles at
            // medium size. 02xx holds input sources. 03xx holds the two memories. 04xx holds
            // connection status. 05xx and 06xx hold the brand and model lines. 07xx–10xx hold info
            // prefixes.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0101", "solo", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0102", "mute", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0103", "link", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0104", "vol", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0105", "sub", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The source names (Master, Ottico, Aux) and memory names (Memoria A, Memoria B) are
            // all drawn at the large size, 14.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0201", "Master", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0202", "Ottico", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0203", "Aux", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0301", "Memoria A", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0302", "Memoria B", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The four status texts share ROW3, so they can replace one another on the same line
            // at the same size: connected, bootloader mode, offline mode and device error.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0401", "dispositivo connesso", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0402", "modalità bootloader", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0403", "modalità offline", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0404", "errore dispositivo", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));

            // The only entry that uses the dedicated brand family. It is also the only one at
            // ROW1, size 20, the largest display row.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0501", "qualenia", QUALENIA_FONTFAMILY, DEFAULT_DISPLAY_ROW1_FONTSIZE));

            // All three model names use the same family and ROW2 size. Only one of them normally
            // needs to be shown at a time, since they share a row size.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0601", "AP8.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0602", "AP4.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0603", "AP5.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));

            // Each text ends in a colon and a space, and that trailing space is part of the stored
            // string, so it must be kept when editing. Each prefix has its own key prefix, 07 to
            // 10. fw and drc use ROW4, sn uses the smaller ROW5 (10), and bl uses ROW6.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0701", "fw: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0801", "drc: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0901", "sn: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW5_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "1001", "bl: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW6_FONTSIZE));

            // Four entries whose text is empty. They differ only in size, stepping through small
            // (8), normal (10), medium (11) and large (14) under keys 0001 to 0004.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0001", "", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0002", "", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0003", "", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0004", "", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The channel-name keys are added out of numeric order (1003 comes before 1001). The
            // order of Items therefore follows this listing, not the key values. The texts
            // translate as follows: front left and right (1128, 1130), rear left and right (1148,
            // 1150), center (1160), subwoofer (1180), left and right subwoofer (1188, 1190), and
            // aux L/R (1101, 1110).
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0101", "SELEZIONA CANALE", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1003", "tweeter", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1002", "mid-hi", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1001", "midrange", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1004", "woofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1128", "anteriore sinistro", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1130", "anteriore destro", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1148", "posteriore sinistro", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1150", "posteriore destro", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1160", "centrale", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1180", "subwoofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1188", "subwoofer sinistro", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1190", "subwoofer destro", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1101", "aux/L", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1110", "aux/R", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));

            // The 01xx keys cover filter settings: type, model, low-pass and high-pass frequency,
            // their slopes, phase inversion and L/R crossover linking. The 02xx keys cover delay:
            // set distance, delay, fine tuning and the unit labels. 0206 and 0207 hold the same
            // "ms" text under separate keys, so either can be changed without affecting the other.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0101", "Tipo filtro", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0102", "Modello filtro", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0103", "Lo-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0104", "Hi-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0105", "Lo-P pendenza", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0106", "Hi-P pendenza", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0107", "Inversione fase", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0108", "Collegamento L/R crossover", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0201", "Imposta distanza", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0202", "Ritardo", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0203", "Regolazione fine", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0204", "in", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0205", "cm", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0206", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0207", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The equalizer labels translate as flat (Piatto), EQ bypassed (EQ escluso), L/R
            // linked, filter, filter plus EQ, and equalizer. All use the normal size.
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0101", "Piatto", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0102", "EQ escluso", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0103", "L/R collegati", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0104", "Filtro", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0105", "Filtro+EQ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0106", "Equalizzatore", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The wizard navigation buttons are Start, Cancel, Next, Back, Skip, Go and Finish.
            // The step texts below quote 'Vai', 'Avanti', 'Indietro' and 'Salta' by name. Renaming
            // any of these buttons therefore needs matching edits in 020301, 020304, 020401 and
            // 020404 so the instructions still name the right button.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0101", "Avvia", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0102", "Annulla", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0103", "Avanti", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0104", "Indietro", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0105", "Salta", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0106", "Vai", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0107", "Fine", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));

            // Each wizard step has a title key from 0201 to 0208, followed by body keys that
            // extend it. For example, the title 0201 has the body 020101. Titles mostly use MEDIUM
            // (11) and bodies LARGE (14). The exceptions are step 0205's title, which uses the
            // literal 13, step titles 0206 and 0207 at LARGE, and bodies 020305 and 020306 at
            // MEDIUM.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0201", "Configurazione guidata", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020101", "Questa procedura guidata accompagna l'utente nella configurazione del dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0202", "Configurazione ingressi", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020201", "Selezionare la configurazione degli ingressi", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // This entry goes one level deeper. 020202 ("take SUB from") has its own three
            // choices, 02020201–02020203: front, rear, and front plus rear.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020202", "Prendi SUB da", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020201", "ANTERIORI", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020202", "POSTERIORI", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020203", "ANTERIORI + POSTERIORI", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0203", "Impostazione livello di ingresso", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // A single string holding four numbered steps separated by \n, with a trailing \n
            // after the last one. The quotes around Setup CD are escaped as \" inside the C#
            // literal. Step 4 tells the user to press 'Vai', which is the text of wizard key 0106.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020301", "1) Inserire il \"Setup CD\" nel lettore CD del veicolo. Riprodurre la traccia 1.\n2) Impostare tutti i controlli di tono a 0; impostare balance e fader a 0.\n3) Impostare il volume del lettore al massimo livello non distorto.\n4) Premere 'Vai'.\n", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020302", "Attendere mentre il dispositivo esegue automaticamente l'autocalibrazione.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020303", "Elaborazione...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Explains a three-state level indicator: green means ok, red means distortion, and
            // off means too low. The text then names the 'Avanti' and 'Indietro' buttons. The
            // three \n breaks place the legend and each button hint on separate lines.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020304", "VERDE = ok, ROSSO = distorsione, OFF = troppo basso\nPremere 'Avanti' per continuare.\n'Indietro' per ricominciare.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // For 020305 and 020306, the first line before \n acts as a short heading and the rest
            // describes the option. Both use MEDIUM, unlike the other LARGE wizard bodies,
            // presumably because they are longer. The 020306 text warns that tracks normalized
            // near 0dBFS may distort.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020305", "Impostazione riferimento 0dB\nRegola la sensibilità di ingresso in modo che il massimo volume non distorto sia uguale a 0dBFS.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020306", "impostazione musicale\nRegola la sensibilità di ingresso per un livello di ascolto musicale medio.\nATTENZIONE: il volume di riproduzione sarà in generale più elevato, ma si potrebbe avere distorsione nel caso di tracce normalizzate nell'intorno di 0dBFS. Abbassare il volume della sorgente oppure regolare la sensibilità manualmente.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0204", "De-equalizzazione", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The de-equalization step asks the user to switch to track 2 and press 'Vai', or
            // 'Salta' to skip. The result texts 020406 and 020407 report whether the player's
            // signals were found to be equalized. 020404 and 020408 cover a signal that is too
            // low.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020401", "Passare il lettore CD alla traccia 2 e premere 'Vai' per verificare i livelli di segnale del lettore...\nPremere 'Salta' per saltare la procedura.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020402", "Attendere il completamento della procedura da parte del dispositivo...\nDurante la procedura non modificare il volume della sorgente e non scollegare i cavi.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020403", "Elaborazione", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020404", "Segnale troppo basso, premere 'Indietro' per ricominciare.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020405", "Analisi in corso...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020406", "I segnali del lettore sono stati equalizzati, de-equalizzatore abilitato.\nPremere 'Avanti' per continuare.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020407", "I segnali del lettore NON sono stati equalizzati.\nPremere 'Avanti' per continuare.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020408", "Segnale troppo BASSO, l'analisi della scena sonora potrebbe essere errata", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The size here is the literal 13, not one of the constants above. Changing
            // DEFAULT_MEDIUM_FONTSIZE or DEFAULT_LARGE_FONTSIZE leaves this title unchanged.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0205", "Configurazione uscite amplificatore", DEFAULT_FONTFAMILY, 13));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020501", "Selezionare l'amplificatore esterno (solo AP4.9bit - AP5.9bit)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020502", "Schema configurazione uscite", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020503", "Modello", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020504", "AP1D o altro amplificatore per bassi (opzionale)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The titles of steps 0206 (speaker connection) and 0207 (outputs) are drawn at LARGE.
            // Other step titles use MEDIUM.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0206", "Configurazione collegamento altoparlanti", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020601", "Selezionare gli altoparlanti e i crossover passivi disponibili. Spuntare i canali da utilizzare in modalità bridge.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0207", "Configurazione uscite", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020701", "Impostare i numeri dei canali", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0208", "Completamento", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020801", "Configurazione del dispositivo completata!", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Window titles also reuse group constants as keys.
            // GROUP_LEVELS_PRESETS_SOURCES_DISPLAY is the device-update window, whose progress
            // texts are 0201–0204. GROUP_CHANNELS is Diagnostica, GROUP_CROSSOVER is Opzioni with
            // language items 0401 and 0402, and GROUP_WINDOWS is Opzioni again. The same title
            // text sits under two different keys.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Aggiornamento dispositivo", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0201", "Scrittura dati...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0202", "Scrittura firmware...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0203", "Riavvio del dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0204", "Errore di aggiornamento", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CHANNELS, "Diagnostica", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CROSSOVER, "Opzioni", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0401", "Lingua", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0402", "scarica pacchetto lingua (online)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Write and read titles (0501, 0502), each with a progress line keyed by adding 01
            // (050101, 050201). 060101 labels the current input configuration.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0501", "Scrittura", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050101", "Scrittura impostazioni sul dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0502", "Lettura", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050201", "Lettura impostazioni dal dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "060101", "Configurazione ingressi attuale", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The options window is split into five sections, 0701–0705: signals, timings, master
            // priority, current consumption and preferred memory. Each section's settings extend
            // its key by two digits.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_WINDOWS, "Opzioni", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0701", "Segnali", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070101", "Accensione tramite SPEAKER DC (ART)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070102", "Accensione tramite PRESENZA SEGNALE (AST)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070103", "Selezione funzione connettore OTTICO", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070104", "Selezione ingresso", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070105", "Abilita", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Option values take a third level under their setting. 07010101/07010102 are
            // disabled/enabled under 070101, and 07010201–07010205 are connector or input choices
            // under 070102. 07010202 and 07010204 both read "AUX" but keep separate keys.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010101", "Disabilitato", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010102", "Abilitato", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010201", "Ottico", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010202", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010203", "MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010204", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010205", "MASTER e AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0702", "Tempi", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The units are part of the text: seconds for the remote output, mute and wake delays,
            // and minutes for the analog-input standby time. Changing a unit in a label does not
            // change the value the setting stores.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070201", "Ritardo uscita Remote (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070202", "Ritardo Mute (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070203", "Ritardo di risveglio (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070204", "Tempo di standby per ingresso analogico (min)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Master priority settings. 070302 (mute of the head-unit signal) has four choices,
            // 07030201–07030204: disabled, optical, AUX, and optical plus AUX. 070303 is the
            // return delay in seconds.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0703", "Priorità Master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070301", "Abilitazione volume MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070302", "Mute del segnale dell'autoradio abilitato", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030201", "Disabilitato", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030202", "Ottico", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030203", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030204", "Ottico e AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070303", "Ritardo di ritorno (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070304", "spuntare per ascoltare il volume di abilitazione master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Current-limit switch (070401) and maximum current draw (070402) under the
            // consumption section 0704.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0704", "Consumo di corrente", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070401", "Limite di corrente abilitato", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070402", "Assorbimento massimo di corrente", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // One preferred-memory label per input source: Master, optical and AUX. These match
            // the three sources named in the display group's 02xx keys.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0705", "Memoria preferita", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070501", "Memoria preferita dell'ingresso Master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070502", "Memoria preferita dell'ingresso Ottico", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070503", "Memoria preferita dell'ingresso AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Bass-boost window. The instruction is 0801, its two speaker types are 080101 and
            // 080102, and 0802 is the limit status.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0801", "Selezionare il tipo di altoparlante e impostare il profilo della curva BASS-BOOST", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080101", "SUBWOOFERS", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080102", "WOOFERS", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0802", "Stato limite", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Nine input/output layout names, 090101–090109, written as compact abbreviations and
            // left largely untranslated. "2vie" is the Italian for two-way. 0902 repeats the
            // wizard's "take SUB from" label for this window, under its own key.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090101", "F + R + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090102", "2vie F + R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090103", "F + R + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090104", "F + R + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090105", "F + R + C + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090106", "F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090107", "2vie F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090108", "2vie F + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090109", "2vie F + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0902", "prendi SUB da", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Status-line texts 1001–1010: ready, busy, and the progress messages for loading,
            // saving, the wizard, firmware update, factory reset, writing, reading and finalizing.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1001", "Pronto", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1002", "Occupato...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1003", "Caricamento configurazione...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1004", "Salvataggio configurazione corrente...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1005", "Configurazione guidata in corso...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1006", "Aggiornamento firmware del dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1007", "Ripristino impostazioni di fabbrica del dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1008", "Scrittura dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1009", "Lettura dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1010", "Finalizzazione dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Message-box titles are keyed by group constants in the same order as the menu
            // headers, and all use the huge size, 18. GROUP_MENU is device update,
            // GROUP_LEVELS_PRESETS_SOURCES_DISPLAY is warning, GROUP_CHANNELS is error,
            // GROUP_CROSSOVER is finalization, GROUP_EQUALIZER is synchronization, GROUP_WIZARD is
            // diagnostics, GROUP_WINDOWS is online request and GROUP_MESSAGES is online update.
            // Their bodies use 01xx to 08xx in that order.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MENU, "AGGIORNAMENTO DISPOSITIVO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // Two completion texts that share the first line. The second line differs: 0101 tells
            // the user to flip the bootloader switch to restart the device, and 0102 says the
            // device has already restarted.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0101", "Aggiornamento completato, l'applicazione verrà chiusa.\nCommutare l'interruttore bootloader per riavviare il dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0102", "Aggiornamento completato, l'applicazione verrà chiusa.\nIl dispositivo è stato riavviato.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "ATTENZIONE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0201", "Questo è l'altoparlante più lontano.\nImpostare una nuova distanza per ridurre il ritardo.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0202", "Questo è il massimo anticipo consentito rispetto all'impostazione predefinita.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0203", "Il punto di ascolto corrente è stato modificato e sono state impostate nuove distanze per la memoria corrente.\nRipristinare i valori precedenti?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0204", "Questa operazione potrebbe modificare le impostazioni DSP correnti.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The text tells the user to press 'Sì', which is the text of GROUP_BUTTONS key 9902.
            // Renaming that button requires a matching edit here.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0205", "Questa operazione sovrascriverà le impostazioni correnti del dispositivo.\nPremere 'Sì' per procedere.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0206", "Questa operazione ripristina le impostazioni correnti.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0207", "La posizione dell'encoder non è impostata su 0.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0208", "La versione del file non corrisponde alla versione corrente del software.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0209", "Questa operazione ripristinerà la memoria corrente alle impostazioni predefinite.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0210", "La procedura potrebbe essere pericolosa, continuare?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0211", "Il file non corrisponde al dispositivo corrente.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0212", "Il file è stato creato con una versione precedente del software, controllare le impostazioni del dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0213", "È necessario selezionare l'ingresso MASTER.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0214", "La versione firmware FW del dispositivo non corrisponde alla versione corrente del software SW.\nAccedere a www.device-portal.example per scaricare l'ultima versione SW & FW.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0215", "La configurazione delle uscite del file non corrisponde alla configurazione del dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Error bodies 0301–0309 use LARGE rather than MEDIUM, the size used by the warning
            // bodies above them.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CHANNELS, "ERRORE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0301", "Errore bootloader", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0302", "Errore file", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0303", "Errore di finalizzazione", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0304", "Errore ripristino impostazioni di fabbrica", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0305", "Errore caricamento impostazioni", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0306", "Errore scrittura dispositivo", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0307", "Errore lettura dispositivo", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0308", "Errore di comunicazione", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0309", "Si è verificato un errore durante l'aggiornamento dell'interfaccia grafica", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Finalization and synchronization each have a single body, 0401 and 0501. 0401 asks
            // whether to write the current settings to the device before the application closes.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CROSSOVER, "FINALIZZAZIONE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0401", "Scrivere le impostazioni correnti sul dispositivo prima di chiudere l'applicazione?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_EQUALIZER, "SINCRONIZZAZIONE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0501", "Selezionare la modalità di sincronizzazione...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WIZARD, "DIAGNOSTICA", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0601", "Il file di diagnostica è stato salvato sul desktop.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Unlike the other message bodies, 0701, 0801 and 0802 use the huge size, the same as
            // their titles. 0803, a two-line question, uses the normal size.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WINDOWS, "RICHIESTA ONLINE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0701", "Errore di connessione.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MESSAGES, "AGGIORNAMENTO ONLINE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0801", "Nessun aggiornamento disponibile.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0802", "Errore del server remoto.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0803", "È disponibile un software o un aggiornamento per il dispositivo.\nScaricarlo ora?", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // General dialog buttons live in the 99xx range and use the normal size (10), not
            // DEFAULT_BUTTON_FONTSIZE. "Annulla" appears here as 9905 and also as wizard key 0102,
            // so the two can be translated separately.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9901", "Chiudi", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9902", "Sì", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9903", "No", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9904", "Ok", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9905", "Annulla", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9906", "Salva", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9907", "Leggi dispositivo", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9908", "Scrivi dispositivo", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The caller receives the filled pack. Any changes it makes to Items affect only that
            // instance, because the next call builds a new one.
            return lang;
        }
    }
}
