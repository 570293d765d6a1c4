/*
 * Builds the two built-in Portuguese label tables, one for Brazil and one for Portugal, each as a
 * new LanguagePack filled with LabelItem entries in a fixed sequence. Group names and several keys
 * come from the string constants of Polish through the static import, while font families and
 * sizes come from the private constants below. LanguageManager.langpacklist calls both builders on
 * every read and keeps a result only when no .lang file in the lang folder carries the same Code.
 * GetLanguagePack hands one of them out by code, and SetElementStyle then puts a chosen item's
 * label, family and size on an element.
 */
using System;
using static Language.Polish;

namespace Language
{
    /// <summary>
    /// The built-in Portuguese packs (Brazil and Portugal): the same groups, keys and fonts as English.cs.
    /// </summary>
    public static class Portuguese
    {
        /// <summary>
        /// Passed as the family of nearly every item. Because it is neither empty nor the text
        /// "null", SetElementStyle builds a new System.Windows.Media.FontFamily from it each time
        /// such an item is applied to a TextBlock or a Control.
        /// </summary>
        private const String DEFAULT_FONTFAMILY = "Segoe UI";
        /// <summary>
        /// Used by a single item, the display entry 0501, together with the row-one size of 20.
        /// </summary>
        private const String QUALENIA_FONTFAMILY = "Qualenia";
        /// <summary>
        /// Used by the three display entries 0601 to 0603, together with the row-two size of 16;
        /// the menu entries with the same labels keep the default family.
        /// </summary>
        private const String APBIT_FONTFAMILY = "APbit Bold";
        private const String DISPLAY_FONTFAMILY = "Segoe UI";
        /// <summary>
        /// SetElementStyle treats this exact text, like an empty string, as no family and leaves
        /// the element's font family as it is. None of the items built here carries it, so every
        /// item below does set a family when it is applied.
        /// </summary>
        private const String NULL_FONTFAMILY = "null";

        /// <summary>
        /// Menu entries and the wizard buttons both use 12, but through separate constants, so
        /// either size can be changed without touching the other group.
        /// </summary>
        private const double DEFAULT_MENU_FONTSIZE = 12;
        private const double DEFAULT_BUTTON_FONTSIZE = 12;

        /// <summary>
        /// Sizes of the display rows, traced through the items below: row 1 (20) goes with 0501,
        /// row 2 (16) with 0601 to 0603, row 3 (12) with the status entries 0401 to 0404, row 4
        /// (12) with 0701 and 0801, row 5 (10) with 0901 and row 6 (12) with 1001.
        /// </summary>
        private const double DEFAULT_DISPLAY_ROW1_FONTSIZE = 20;
        private const double DEFAULT_DISPLAY_ROW2_FONTSIZE = 16;
        private const double DEFAULT_DISPLAY_ROW3_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW4_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW5_FONTSIZE = 10;
        private const double DEFAULT_DISPLAY_ROW6_FONTSIZE = 12;
        private const double DEFAULT_TINY_FONTSIZE = 7;
        /// <summary>
        /// The general size scale runs small 8, normal 10, medium 11, large 14 and huge 18. Every
        /// size handed to a LabelItem in this class is nonzero, so SetElementStyle always sets
        /// FontSize when an item applies; an entry given 0 would keep the element's own size
        /// instead.
        /// </summary>
        private const double DEFAULT_SMALL_FONTSIZE = 8;
        private const double DEFAULT_NORMAL_FONTSIZE = 10;
        private const double DEFAULT_MEDIUM_FONTSIZE = 11;
        private const double DEFAULT_LARGE_FONTSIZE = 14;
        private const double DEFAULT_HUGE_FONTSIZE = 18;

        /// <summary>
        /// Returns a new pack on every call, with a new Items list and new LabelItem objects, so a
        /// caller that edits the result changes nothing that a later call returns. langpacklist
        /// relies on this when it rebuilds its list on each read.
        /// </summary>
        public static LanguagePack CreatePortugueseBraLanguagePack()
        {
            // Code "br" is what GetLanguagePack and the override check in langpacklist compare
            // against; a .lang file whose Code is "br" takes the place of this pack.
            // CreateXMLFromLanguagePack names its output from Name, so this pack would be written
            // to the desktop as "Português (Brasil).xml". Version is the text "0".
            LanguagePack lang = new LanguagePack("br", "Português (Brasil)", "0");

            // Menu headers such as this one take a group constant as their key instead of a digit
            // string, so the key stored is whatever text GROUP_MENU holds. GetItem compares group
            // and key together, so a header never collides with an item of the group whose name it
            // borrows.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_MENU, "Arquivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Keys are digit strings, and an entry nested under another repeats its parent as a
            // prefix, as 0204 and 020401 below. GetItem compares the whole string with ==, so the
            // prefix carries no meaning to the lookup; a key that is not found returns null and
            // SetElementStyle then leaves the element unchanged.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0101", "Carregar", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0102", "Salvar", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0103", "Mais arquivos de configuração (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0104", "Preferências...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0105", "Sair", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The key here is the text of GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, filed under
            // GROUP_MENU; the items that use that same constant as their group further down form a
            // separate set, because a lookup needs both strings to match.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Memória", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0201", "Copiar A para B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0202", "Copiar B para A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0203", "Redefinir memória atual", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0204", "Carregar memória de arquivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Four entries nested under 0204, each six digits long; adding another one means a new
            // key such as 020405, looked up by exactly that string.
            lang.Items.Add(new LabelItem(GROUP_MENU, "020401", "Carregar A em A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020402", "Carregar A em B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020403", "Carregar B em A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020404", "Carregar B em B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Menu header whose key is the GROUP_CHANNELS text. If applied to a MenuItem, which is
            // a HeaderedItemsControl, SetElementStyle places the label in Header, then sets family
            // and size because a MenuItem is also a Control.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CHANNELS, "Configurações", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0301", "Assistente de configuração...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0302", "Controle de reforço de graves", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The same label appears under 030201 and 030301; they are separate items, so
            // rewording one leaves the other as it is.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030201", "Desativado", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030202", "Ativado", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0303", "Desequalização", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030301", "Desativado", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030302", "Ativado", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030303", "Redefinir", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // 0304 heads two choices, 030401 and 030402, in the same prefix pattern as the other
            // nested entries.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0304", "Modo de operação", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030401", "Padrão", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030402", "Especialista", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0305", "Sensibilidade...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0306", "Configuração de entrada...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0307", "Opções...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Header keyed by the GROUP_CROSSOVER text, followed by the 04 entries and their
            // nested ones.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CROSSOVER, "Dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0401", "Sincronizar", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040101", "Ler do dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040102", "Gravar no dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0402", "Finalizar dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0403", "Carregar configuração", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Seven entries, 040301 to 040307, each holding its number inside the label text; the
            // number shown on screen comes from the label, not from the key.
            lang.Items.Add(new LabelItem(GROUP_MENU, "040301", "1 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040302", "2 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040303", "3 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040304", "4 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040305", "5 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040306", "6 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040307", "7 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Menu entries whose labels end in "..." keep those dots as part of the stored text,
            // which SetElementStyle shows unchanged.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0404", "Atualização de firmware...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0405", "Restaurar configurações de fábrica", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Header keyed by the GROUP_EQUALIZER text, followed by the 05 entries.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_EQUALIZER, "Ajuda", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0501", "Ajuda (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0502", "Tutoriais (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0503", "Manual do usuário (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0504", "Diagnóstico...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0505", "Verificar atualizações (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0506", "Verificar atualizações ao iniciar", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0507", "Registrar produto (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0508", "Sobre", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Header keyed by the GROUP_WIZARD text for the 06 entries that follow.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_WIZARD, "Offline", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // These three labels also appear as display entries 0601 to 0603 in another group;
            // there they use the APbit family at 16, while here they use the default family at the
            // menu size of 12.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0601", "AP8.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0602", "AP4.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0603", "AP5.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The 07 entries have no header keyed by a group constant; 070301 and 070302 sit under
            // 0703 in the usual prefix pattern.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0701", "Bass-Boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0702", "De-EQ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0703", "Modo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070301", "STD", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070302", "EXP", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Five short labels at the medium size of 11, all in the
            // GROUP_LEVELS_PRESETS_SOURCES_DISPLAY group, which is the first group below the menu.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0101", "solo", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0102", "mute", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0103", "link", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0104", "vol", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0105", "sub", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Three labels at the large size of 14, keyed 0201 to 0203 in the same group.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0201", "Master", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0202", "Óptico", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0203", "Aux", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Two labels at 14, keyed 0301 and 0302.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0301", "Memória A", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0302", "Memória B", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Four status labels at the row-three size of 12.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0401", "dispositivo conectado", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0402", "modo bootloader", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0403", "modo offline", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0404", "erro do dispositivo", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));

            // The only item with the Qualenia family. SetElementStyle creates the FontFamily from
            // the name string, so the family name must match the one the program expects to find.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0501", "qualenia", QUALENIA_FONTFAMILY, DEFAULT_DISPLAY_ROW1_FONTSIZE));

            // Family "APbit Bold" at the row-two size of 16 for all three entries.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0601", "AP8.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0602", "AP4.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0603", "AP5.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));

            // The trailing space is part of the stored label; SetElementStyle assigns Label as it
            // stands, so trimming it here changes the text shown.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0701", "fw: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0801", "drc: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            // Row five is the only display row at 10 instead of 12.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0901", "sn: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW5_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "1001", "bl: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW6_FONTSIZE));

            // Empty labels that still carry a size. Applied to a TextBlock, the 0002 entry sets
            // Text to "" and FontSize to 10; applied to a ContentControl it sets Content to ""
            // and, being a Control, the same font. Only family and size have an effect beyond
            // clearing the text.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0001", "", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0002", "", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0003", "", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0004", "", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The group's heading at 10; the channel names that follow use the small size of 8.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0101", "SELECIONAR CANAL", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Keys here are not in numeric order (1003 before 1001). Order has no effect on
            // GetItem, which matches group and key; it only sets the order of the entries in the
            // XML that SerializeItem writes.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1003", "tweeter", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1002", "mid-hi", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1001", "midrange", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1004", "woofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // Keys 1128 to 1190 hold the position names; each pair of left and right entries is
            // two separate items.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1128", "dianteiro esquerdo", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1130", "dianteiro direito", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1148", "traseiro esquerdo", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1150", "traseiro direito", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1160", "central", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1180", "subwoofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1188", "subwoofer esquerdo", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1190", "subwoofer direito", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // aux/L and aux/R keep the slash inside the label; it is plain text to
            // SetElementStyle.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1101", "aux/L", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1110", "aux/R", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));

            // Crossover labels, all at the normal size of 10 with the default family.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0101", "Tipo de filtro", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0102", "Modelo de filtro", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0103", "Lo-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0104", "Hi-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0105", "Lo-P inclinação", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0106", "Hi-P inclinação", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0107", "Inversão de fase", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0108", "Vínculo L/R do crossover", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0201", "Definir distância", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0202", "Atraso", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0203", "Ajuste fino", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Unit labels "in" and "cm" stay as written and are keyed 0204 and 0205.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0204", "in", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0205", "cm", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // 0206 and 0207 hold the same text "ms"; each key is looked up on its own, so they can
            // be changed apart.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0206", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0207", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Equalizer labels, keyed 0101 to 0106 at size 10.
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0101", "Plano", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0102", "EQ em bypass", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0103", "L/R vinculados", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0104", "Filtro", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0105", "Filtro+EQ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0106", "Equalizador", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Wizard button labels at the button size of 12. Several wizard texts below name these
            // buttons in quotes, so their wording is tied to these labels.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0101", "Iniciar", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0102", "Cancelar", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            // "Avançar" is quoted by the texts of 020304, 020406 and 020407; changing this label
            // without them leaves those texts naming a button labelled otherwise.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0103", "Avançar", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            // "Voltar" is quoted by 020304 and 020404.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0104", "Voltar", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            // "Pular" is quoted by 020401.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0105", "Pular", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            // "Ir" is quoted by 020301 and 020401.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0106", "Ir", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0107", "Fim", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));

            // Wizard page titles such as this one use the medium size of 11, and their body texts
            // the large size of 14.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0201", "Assistente de configuração", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Body text at 14 for the first page, keyed by the title's key plus "01".
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020101", "Este assistente irá guiá-lo pelo processo de configuração do dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0202", "Configuração de entrada", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Entries 020201 and 020202 belong to the 0202 page; the eight-digit keys below extend
            // 020202 once more.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020201", "Selecione a configuração de entrada", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020202", "Pegar SUB de", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Eight-digit keys 02020201 to 02020203 nest under 020202, following the same prefix
            // pattern one level deeper.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020201", "DIANTEIROS", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020202", "TRASEIROS", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020203", "DIANTEIROS + TRASEIROS", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0203", "Ajuste do nível de entrada", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The escaped quotes become literal quote marks and each \n starts a new line in a
            // TextBlock; the final \n leaves an empty last line. Step 4 quotes "Ir", the label of
            // 0106.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020301", "1) Insira o \"Setup CD\" no aparelho de CD do veículo. Reproduza a faixa 1.\n2) Ajuste todos os controles de tom em 0; ajuste o balanço e o fader em 0.\n3) Ajuste o volume do aparelho no nível máximo sem distorção.\n4) Pressione 'Ir'.\n", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020302", "Aguarde enquanto o dispositivo realiza automaticamente a autocalibração.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020303", "Processando...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Three lines joined by \n, quoting "Avançar" (0103) and "Voltar" (0104).
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020304", "VERDE = ok, VERMELHO = distorção, OFF = muito baixo\nPressione 'Avançar' para continuar.\n'Voltar' para recomeçar.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // A title line and a description joined by \n, at the medium size of 11 unlike the
            // other entries of this page at 14.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020305", "Ajuste de referência 0dB\nAjusta a sensibilidade de entrada para que o volume máximo sem distorção seja igual a 0dBFS.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Three lines at 11; the line breaks come only from the \n characters in the text.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020306", "ajuste musical\nAjusta a sensibilidade de entrada para um nível médio de audição de música.\nATENÇÃO: o volume de reprodução geralmente será mais alto, mas pode ocorrer distorção com faixas normalizadas em torno de 0dBFS. Abaixe o volume da fonte ou ajuste a sensibilidade manualmente.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0204", "Desequalização", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Quotes "Ir" (0106) and "Pular" (0105).
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020401", "Mude o aparelho de CD para a faixa 2 e pressione 'Ir' para verificar os níveis de sinal do aparelho...\nPressione 'Pular' para pular o procedimento.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020402", "Aguarde até que o dispositivo conclua o procedimento...\nDurante o procedimento, não altere o volume da fonte e não desconecte os cabos.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Key 020403 differs from 020303 above, so this label and that one are looked up
            // separately.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020403", "Processando", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020404", "Sinal muito baixo, pressione 'Voltar' para recomeçar.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020405", "Análise em andamento...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Quotes "Avançar" (0103), as does 020407.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020406", "Os sinais do aparelho foram equalizados, desequalizador ativado.\nPressione 'Avançar' para continuar.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020407", "Os sinais do aparelho NÃO foram equalizados.\nPressione 'Avançar' para continuar.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020408", "Sinal muito BAIXO, a análise do palco sonoro pode estar errada", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The size 13 is given directly; none of the size constants above holds 13 (they hold
            // 7, 8, 10, 11, 12, 14, 16, 18 and 20).
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0205", "Configuração de saída do amplificador", DEFAULT_FONTFAMILY, 13));
            // Body texts of page 0205 use 14.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020501", "Selecione o amplificador externo (somente AP4.9bit - AP5.9bit)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020502", "Diagrama de configuração de saída", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020503", "Modelo", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020504", "AP1D ou outro amplificador de graves (opcional)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The titles of pages 0206 and 0207 use 14, while those of 0201 to 0204 and 0208 use
            // 11.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0206", "Configuração de conexão dos alto-falantes", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Single-line body text at 14.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020601", "Selecione os alto-falantes e crossovers passivos disponíveis. Marque os canais que deseja usar em modo bridge.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0207", "Configuração de saída", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020701", "Defina os números dos canais", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Final page title at 11 and its text at 14.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0208", "Conclusão", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020801", "Configuração do dispositivo concluída!", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Keyed by the GROUP_LEVELS_PRESETS_SOURCES_DISPLAY text inside GROUP_WINDOWS. Applied
            // to a Window, SetElementStyle sets Title rather than Content, because the Window test
            // comes first, and then sets the font, since a Window is a Control.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Atualização do dispositivo", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Progress texts at 11, keyed 0201 to 0203, with 0204 at 10.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0201", "Gravando dados...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0202", "Gravando firmware...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0203", "Reiniciando o dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0204", "Erro de atualização", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Two more entries keyed by group constants, GROUP_CHANNELS and GROUP_CROSSOVER, each
            // paired with GROUP_WINDOWS.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CHANNELS, "Diagnóstico", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CROSSOVER, "Opções", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Keys 0401 and 0402 follow the header keyed by GROUP_CROSSOVER.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0401", "Idioma", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0402", "baixar pacote de idioma (online)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Each of 0501 and 0502 is followed by one nested six-digit entry.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0501", "Gravação", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050101", "Gravando configurações no dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0502", "Leitura", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050201", "Lendo configurações do dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // 060101 stands alone, with no 0601 entry in this group.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "060101", "Configuração de entrada atual", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Keyed by GROUP_WINDOWS within GROUP_WINDOWS, so both strings of the pair are the
            // same constant.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_WINDOWS, "Opções", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0701", "Sinais", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Entries of the 0701 page, at size 10 like the rest of this group's options.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070101", "Ligar por SPEAKER DC (ART)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070102", "Ligar por PRESENÇA DE SINAL (AST)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070103", "Seleção da função do conector ÓPTICO", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070104", "Seleção de entrada", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070105", "Ativar", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Eight-digit keys under 070101 and 070102, each extending its parent by two digits.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010101", "Desativado", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010102", "Ativado", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010201", "Óptico", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010202", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010203", "MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // "AUX" appears under 07010202 and 07010204; they are separate items and can be
            // reworded apart.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010204", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010205", "MASTER e AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0702", "Tempos", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Labels that end in a unit in brackets keep it as plain text.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070201", "Atraso da saída Remote (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070202", "Atraso do Mute (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070203", "Atraso de reativação (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070204", "Tempo de suspensão da entrada analógica (min)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // 0703 heads 070301 to 070304, and 070302 in turn heads 07030201 to 07030204.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0703", "Prioridade do Master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070301", "Ativação do volume MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070302", "Mute do sinal da unidade principal ativado", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030201", "Desativado", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030202", "Óptico", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030203", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030204", "Óptico e AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070303", "Atraso de retorno (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070304", "marque para ouvir o volume de ativação do master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // 0704 heads two entries, both at 10.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0704", "Consumo de energia", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070401", "Limite de corrente ativado", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070402", "Consumo máximo de corrente", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // 0705 heads three entries keyed 070501 to 070503.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0705", "Memória preferida", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070501", "Memória preferida da entrada Master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070502", "Memória preferida da entrada Óptica", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070503", "Memória preferida da entrada AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // 0801 heads 080101 and 080102; 0802 has no nested entries.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0801", "Selecione o tipo de alto-falante e defina o perfil da curva BASS-BOOST", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080101", "SUBWOOFERS", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080102", "WOOFERS", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0802", "Status do limite", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Nine entries 090101 to 090109, short labels at size 10.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090101", "F + R + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090102", "2vias F + R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090103", "F + R + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090104", "F + R + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090105", "F + R + C + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090106", "F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090107", "2vias F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090108", "2vias F + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090109", "2vias F + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // 0902 follows the 090101 to 090109 run, all in GROUP_WINDOWS.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0902", "pegar SUB de", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Status texts keyed 1001 to 1010 at size 10; the same digit strings used in
            // GROUP_CHANNELS do not clash, since the group differs.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1001", "Pronto", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1002", "Ocupado...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1003", "Carregando configuração...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1004", "Salvando configuração atual...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1005", "Assistente de configuração em execução...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1006", "Atualizando firmware do dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1007", "Restaurando configurações de fábrica do dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1008", "Gravando dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1009", "Lendo dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1010", "Finalizando dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Title keyed by the GROUP_MENU text at the huge size of 18; each message section
            // below opens with a title keyed by a group constant.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MENU, "ATUALIZAÇÃO DO DISPOSITIVO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // Two lines joined by \n at 11, keyed 0101 and 0102 under this title.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0101", "Atualização concluída, o aplicativo será fechado.\nAlterne a chave do bootloader para reiniciar o dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0102", "Atualização concluída, o aplicativo será fechado.\nO dispositivo foi reiniciado.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Section title keyed by the GROUP_LEVELS_PRESETS_SOURCES_DISPLAY text, followed by
            // the 02 entries.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "ATENÇÃO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0201", "Este é o alto-falante mais distante.\nDefina uma nova distância para reduzir o atraso.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0202", "Este é o avanço máximo permitido em relação ao ajuste padrão.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0203", "Você alterou o ponto de audição atual e definiu novas distâncias para a memória atual.\nRestaurar os valores anteriores?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0204", "Esta operação pode modificar suas configurações atuais de DSP.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Quotes "Sim", the label of button 9902, so the two should stay worded alike.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0205", "Esta operação substituirá as configurações atuais do dispositivo.\nPressione 'Sim' para prosseguir.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0206", "Esta operação redefine as configurações atuais.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0207", "A posição do encoder não está definida em 0.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0208", "A versão do arquivo não corresponde à versão atual do software.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0209", "Esta operação redefinirá a memória atual para as configurações padrão.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0210", "O procedimento pode ser perigoso, continuar?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0211", "O arquivo não corresponde ao dispositivo atual.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0212", "O arquivo foi criado com uma versão mais antiga do software, verifique as configurações do dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0213", "A entrada MASTER deve ser selecionada.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0214", "A versão de firmware FW do dispositivo não corresponde à versão atual do software SW.\nFaça login em www.device-portal.example para baixar a versão mais recente de SW & FW.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0215", "A configuração de saída do arquivo não corresponde à configuração do dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Section title keyed by the GROUP_CHANNELS text, followed by the 03 entries at 14.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CHANNELS, "ERRO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0301", "Erro do bootloader", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0302", "Erro de arquivo", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0303", "Erro de finalização", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0304", "Erro ao restaurar configurações de fábrica", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0305", "Erro ao carregar configurações", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0306", "Erro de gravação no dispositivo", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0307", "Erro de leitura do dispositivo", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0308", "Erro de comunicação", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0309", "Ocorreu um erro ao atualizar a interface gráfica", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Title keyed by the GROUP_CROSSOVER text with one entry, 0401.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CROSSOVER, "FINALIZAÇÃO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0401", "Gravar as configurações atuais no dispositivo antes de fechar o aplicativo?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Title keyed by the GROUP_EQUALIZER text with one entry, 0501.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_EQUALIZER, "SINCRONIZAÇÃO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0501", "Selecione o modo de sincronização...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Title keyed by the GROUP_WIZARD text with one entry, 0601.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WIZARD, "DIAGNÓSTICO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0601", "O arquivo de diagnóstico foi salvo na área de trabalho.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Title keyed by the GROUP_WINDOWS text; its entry 0701 also uses 18, where most body
            // texts of this group use 11.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WINDOWS, "SOLICITAÇÃO ONLINE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0701", "Erro de conexão.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // Keyed by GROUP_MESSAGES inside GROUP_MESSAGES; 0801 and 0802 use 18 and 0803 uses
            // 10.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MESSAGES, "ATUALIZAÇÃO ONLINE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0801", "Nenhuma atualização disponível.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0802", "Erro do servidor remoto.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // Two lines joined by \n at size 10.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0803", "Há um software ou uma atualização disponível para o seu dispositivo.\nDeseja baixá-lo?", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Shared button labels keyed 9901 to 9908 at size 10. A Button is a ContentControl and
            // a Control, so SetElementStyle puts the label in Content and sets its family and
            // size; 9902 gives Content "Sim" at 10.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9901", "Fechar", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9902", "Sim", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9903", "Não", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9904", "Ok", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9905", "Cancelar", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9906", "Salvar", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9907", "Ler dispositivo", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9908", "Gravar dispositivo", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The pack is handed back unshared; nothing in this class keeps a reference to it.
            return lang;
        }

        /// <summary>
        /// Same construction as CreatePortugueseBraLanguagePack, with the same groups, keys,
        /// families and sizes but the Portugal wording; each call again returns a new pack.
        /// </summary>
        public static LanguagePack CreatePortuguesePorLanguagePack()
        {
            // Code "pt" is what lookups and .lang overrides match; a file pack with Code "pt"
            // replaces this one. CreateXMLFromLanguagePack would write it as "Português
            // (Portugal).xml" on the desktop.
            LanguagePack lang = new LanguagePack("pt", "Português (Portugal)", "0");

            // Header keyed by the GROUP_MENU text, as in the Brazil pack.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_MENU, "Ficheiro", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0101", "Carregar", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0102", "Guardar", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0103", "Mais ficheiros de configuração (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0104", "Preferências...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0105", "Sair", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Memória", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0201", "Copiar A para B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0202", "Copiar B para A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0203", "Repor memória atual", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0204", "Carregar memória de ficheiro", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Nested under 0204, keys 020401 to 020404, matching the Brazil pack key for key.
            lang.Items.Add(new LabelItem(GROUP_MENU, "020401", "Carregar A para A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020402", "Carregar A para B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020403", "Carregar B para A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020404", "Carregar B para B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CHANNELS, "Definições", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0301", "Assistente de configuração...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Like the Brazil pack, 030201 and 030301 hold the same label under separate keys.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0302", "Controlo de reforço de graves", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030201", "Desativado", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030202", "Ativado", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0303", "Desequalização", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030301", "Desativado", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030302", "Ativado", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030303", "Repor", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0304", "Modo de funcionamento", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030401", "Normal", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Second choice under 0304, keyed 030402.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030402", "Perito", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0305", "Sensibilidade...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0306", "Configuração da entrada...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0307", "Opções...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CROSSOVER, "Dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0401", "Sincronizar", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040101", "Ler do dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Keyed 040102 under 0401; the wording differs from the Brazil pack but the key is
            // shared, so an element finds it in either pack.
            lang.Items.Add(new LabelItem(GROUP_MENU, "040102", "Escrever no dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0402", "Finalizar dispositivo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0403", "Carregar configuração", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040301", "1 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040302", "2 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040303", "3 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040304", "4 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040305", "5 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040306", "6 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040307", "7 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0404", "Atualização de firmware...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Last 04 entry, keyed 0405.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0405", "Repor definições de fábrica", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_EQUALIZER, "Ajuda", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0501", "Ajuda (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0502", "Tutoriais (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0503", "Manual do utilizador (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0504", "Diagnóstico...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0505", "Procurar atualizações (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0506", "Procurar atualizações ao iniciar", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0507", "Registar produto (online)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Last 05 entry, keyed 0508.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0508", "Acerca de", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_WIZARD, "Offline", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0601", "AP8.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0602", "AP4.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0603", "AP5.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MENU, "0701", "Bass-Boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0702", "De-EQ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0703", "Modo", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070301", "STD", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070302", "EXP", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0101", "solo", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0102", "mute", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0103", "link", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0104", "vol", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0105", "sub", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0201", "Master", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // The label text differs from the Brazil pack here, while group, key, family and size
            // are the same.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0202", "Ótico", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0203", "Aux", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0301", "Memória A", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0302", "Memória B", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Status labels at the row-three size of 12, as in the Brazil pack.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0401", "dispositivo ligado", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0402", "modo bootloader", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0403", "modo offline", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0404", "erro do dispositivo", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));

            // The only Qualenia item in this pack, at 20.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0501", "qualenia", QUALENIA_FONTFAMILY, DEFAULT_DISPLAY_ROW1_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0601", "AP8.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0602", "AP4.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0603", "AP5.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));

            // Trailing spaces are kept, as in the Brazil pack.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0701", "fw: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0801", "drc: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0901", "sn: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW5_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "1001", "bl: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW6_FONTSIZE));

            // Empty labels with sizes 8, 10, 11 and 14; applying one clears the element's text and
            // sets its font.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0001", "", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0002", "", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0003", "", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0004", "", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0101", "SELECIONAR CANAL", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1003", "tweeter", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1002", "mid-hi", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1001", "midrange", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1004", "woofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // Position names at the small size of 8, keyed 1128 to 1190.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1128", "frontal esquerdo", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1130", "frontal direito", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1148", "traseiro esquerdo", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1150", "traseiro direito", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1160", "central", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1180", "subwoofer", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1188", "subwoofer esquerdo", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1190", "subwoofer direito", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1101", "aux/L", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1110", "aux/R", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0101", "Tipo de filtro", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0102", "Modelo de filtro", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0103", "Lo-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0104", "Hi-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Crossover slope labels, keyed 0105 and 0106.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0105", "Lo-P declive", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0106", "Hi-P declive", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0107", "Inversão de fase", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0108", "Ligação L/R do crossover", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0201", "Definir distância", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0202", "Atraso", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0203", "Ajuste fino", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0204", "in", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0205", "cm", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0206", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0207", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0101", "Plano", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Equalizer labels keyed 0101 to 0106 at 10.
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0102", "EQ ignorado", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0103", "L/R ligados", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0104", "Filtro", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0105", "Filtro+EQ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0106", "Equalizador", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0101", "Iniciar", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0102", "Cancelar", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            // "Seguinte" is quoted by 020304, 020406 and 020407, so these must be reworded
            // together.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0103", "Seguinte", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            // "Anterior" is quoted by 020304 and 020404.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0104", "Anterior", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            // "Saltar" is quoted twice in 020401.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0105", "Saltar", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            // "Ir" is quoted by 020301 and 020401.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0106", "Ir", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0107", "Fim", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0201", "Assistente de configuração", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020101", "Este assistente irá guiá-lo no processo de configuração do dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0202", "Configuração da entrada", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020201", "Selecione a configuração da entrada", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020202", "Obter SUB de", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020201", "FRONTAIS", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020202", "TRASEIROS", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020203", "FRONTAIS + TRASEIROS", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0203", "Ajuste do nível da entrada", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Four numbered lines separated by \n, ending with an empty line from the final \n;
            // step 4 quotes "Ir".
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020301", "1) Insira o \"Setup CD\" no leitor de CD do veículo. Reproduza a faixa 1.\n2) Coloque todos os controlos de tom a 0; coloque o balanço e o fader a 0.\n3) Coloque o volume do leitor no nível máximo sem distorção.\n4) Prima 'Ir'.\n", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020302", "Aguarde enquanto o dispositivo efetua automaticamente a autocalibração.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020303", "A processar...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Quotes "Seguinte" and "Anterior", the labels of 0103 and 0104.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020304", "VERDE = ok, VERMELHO = distorção, OFF = demasiado baixo\nPrima 'Seguinte' para continuar.\n'Anterior' para recomeçar.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020305", "Ajuste de referência 0dB\nAjusta a sensibilidade da entrada para que o volume máximo sem distorção seja igual a 0dBFS.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020306", "ajuste musical\nAjusta a sensibilidade da entrada para um nível médio de audição de música.\nATENÇÃO: o volume de reprodução será em geral mais elevado, mas pode ocorrer distorção com faixas normalizadas perto de 0dBFS. Baixe o volume da fonte ou ajuste a sensibilidade manualmente.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0204", "Desequalização", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Quotes "Ir" and "Saltar", the labels of 0106 and 0105.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020401", "Mude o leitor de CD para a faixa 2 e prima 'Ir' para verificar os níveis de sinal do leitor...\nPrima 'Saltar' para saltar o procedimento.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020402", "Aguarde até que o dispositivo conclua o procedimento...\nDurante o procedimento, não altere o volume da fonte nem desligue os cabos.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020403", "A processar", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020404", "Sinal demasiado baixo, prima 'Anterior' para recomeçar.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020405", "Análise em curso...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020406", "Os sinais do leitor foram equalizados, desequalizador ativado.\nPrima 'Seguinte' para continuar.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020407", "Os sinais do leitor NÃO foram equalizados.\nPrima 'Seguinte' para continuar.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020408", "Sinal demasiado BAIXO, a análise do palco sonoro pode estar errada", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Size given directly as 13, the same as the Brazil pack's 0205 title.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0205", "Configuração da saída do amplificador", DEFAULT_FONTFAMILY, 13));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020501", "Selecione o amplificador externo (apenas AP4.9bit - AP5.9bit)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020502", "Esquema de configuração da saída", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020503", "Modelo", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020504", "AP1D ou outro amplificador de graves (opcional)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0206", "Configuração da ligação dos altifalantes", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Single-line body text of page 0206 at 14.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020601", "Selecione os altifalantes e crossovers passivos disponíveis. Assinale os canais que pretende utilizar em modo ponte.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0207", "Configuração da saída", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020701", "Defina os números dos canais", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0208", "Conclusão", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020801", "Configuração do dispositivo concluída!", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Keyed by a group constant inside GROUP_WINDOWS; on a Window this becomes the Title.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Atualização do dispositivo", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0201", "A escrever dados...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0202", "A escrever firmware...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0203", "A reiniciar o dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0204", "Erro de atualização", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CHANNELS, "Diagnóstico", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CROSSOVER, "Opções", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0401", "Idioma", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Keyed 0402, following 0401 under the header keyed by GROUP_CROSSOVER.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0402", "transferir pacote de idioma (online)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0501", "Escrita", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050101", "A escrever definições no dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0502", "Leitura", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050201", "A ler definições do dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "060101", "Configuração atual da entrada", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Keyed by GROUP_WINDOWS inside GROUP_WINDOWS, as in the Brazil pack.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_WINDOWS, "Opções", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0701", "Sinais", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070101", "Ligar por SPEAKER DC (ART)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070102", "Ligar por PRESENÇA DE SINAL (AST)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070103", "Seleção da função do conector ÓTICO", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070104", "Seleção da entrada", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070105", "Ativar", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010101", "Desativado", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010102", "Ativado", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The label differs from the Brazil pack's 07010201, while the key is the same.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010201", "Ótico", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010202", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010203", "MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010204", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010205", "MASTER e AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0702", "Tempos", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070201", "Atraso da saída Remote (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070202", "Atraso do Mute (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070203", "Atraso de reativação (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070204", "Tempo de suspensão da entrada analógica (min)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0703", "Prioridade do Master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070301", "Ativação do volume MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Keyed 070302, which heads 07030201 to 07030204.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070302", "Silenciamento do sinal do autorrádio ativado", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030201", "Desativado", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030202", "Ótico", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030203", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030204", "Ótico e AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070303", "Atraso de retorno (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070304", "assinale para ouvir o volume de ativação do master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0704", "Consumo de energia", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070401", "Limite de corrente ativado", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070402", "Consumo máximo de corrente", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0705", "Memória preferida", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070501", "Memória preferida da entrada Master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070502", "Memória preferida da entrada Ótica", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070503", "Memória preferida da entrada AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0801", "Selecione o tipo de altifalante e defina o perfil da curva BASS-BOOST", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080101", "SUBWOOFERS", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080102", "WOOFERS", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Single entry keyed 0802, with nothing nested under it.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0802", "Estado do limite", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090101", "F + R + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090102", "2vias F + R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090103", "F + R + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090104", "F + R + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090105", "F + R + C + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090106", "F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090107", "2vias F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090108", "2vias F + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090109", "2vias F + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0902", "obter SUB de", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1001", "Pronto", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1002", "Ocupado...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1003", "A carregar configuração...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1004", "A guardar configuração atual...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1005", "Assistente de configuração em execução...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1006", "A atualizar firmware do dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1007", "A repor definições de fábrica do dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1008", "A escrever no dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1009", "A ler dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1010", "A finalizar dispositivo...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Message section title at 18, keyed by the GROUP_MENU text.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MENU, "ATUALIZAÇÃO DO DISPOSITIVO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0101", "Atualização concluída, a aplicação será fechada.\nMude a posição do interruptor do bootloader para reiniciar o dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0102", "Atualização concluída, a aplicação será fechada.\nO dispositivo foi reiniciado.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Section title keyed by the GROUP_LEVELS_PRESETS_SOURCES_DISPLAY text; its wording
            // differs from the Brazil pack, the key does not.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "AVISO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0201", "Este é o altifalante mais distante.\nDefina uma nova distância para reduzir o atraso.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0202", "Este é o avanço máximo permitido em relação à predefinição.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0203", "Alterou o ponto de audição atual e definiu novas distâncias para a memória atual.\nRepor os valores anteriores?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0204", "Esta operação pode modificar as suas definições atuais de DSP.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Quotes "Sim", the label of button 9902 in this pack.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0205", "Esta operação irá substituir as definições atuais do dispositivo.\nPrima 'Sim' para prosseguir.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0206", "Esta operação repõe as definições atuais.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0207", "A posição do encoder não está definida para 0.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0208", "A versão do ficheiro não corresponde à versão atual do software.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0209", "Esta operação irá repor a memória atual com as definições predefinidas.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0210", "O procedimento pode ser perigoso, continuar?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0211", "O ficheiro não corresponde ao dispositivo atual.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0212", "O ficheiro foi criado com uma versão mais antiga do software, verifique as definições do dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0213", "A entrada MASTER tem de ser selecionada.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0214", "A versão de firmware FW do dispositivo não corresponde à versão atual do software SW.\nInicie sessão em www.device-portal.example para transferir a versão mais recente de SW & FW.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0215", "A configuração de saída do ficheiro não corresponde à configuração do dispositivo.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CHANNELS, "ERRO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0301", "Erro do bootloader", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0302", "Erro de ficheiro", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0303", "Erro de finalização", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0304", "Erro ao repor definições de fábrica", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0305", "Erro ao carregar definições", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0306", "Erro de escrita no dispositivo", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0307", "Erro de leitura do dispositivo", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0308", "Erro de comunicação", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0309", "Ocorreu um erro ao atualizar a interface gráfica", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CROSSOVER, "FINALIZAÇÃO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0401", "Escrever as definições atuais no dispositivo antes de fechar a aplicação?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_EQUALIZER, "SINCRONIZAÇÃO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0501", "Selecione o modo de sincronização...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WIZARD, "DIAGNÓSTICO", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // Body text at 11 under the title keyed by GROUP_WIZARD.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0601", "O ficheiro de diagnóstico foi guardado no ambiente de trabalho.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WINDOWS, "PEDIDO ONLINE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // Entry 0701 at 18, as in the Brazil pack.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0701", "Erro de ligação.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MESSAGES, "ATUALIZAÇÃO ONLINE", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0801", "Nenhuma atualização disponível.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0802", "Erro do servidor remoto.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // Two lines joined by \n at 10.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0803", "Está disponível software ou uma atualização para o seu dispositivo.\nPretende transferi-lo?", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9901", "Fechar", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9902", "Sim", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9903", "Não", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9904", "Ok", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9905", "Cancelar", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Button 9906 carries a different label from the Brazil pack under the same key.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9906", "Guardar", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9907", "Ler dispositivo", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9908", "Escrever dispositivo", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Returns the new Portugal pack to its caller, such as langpacklist, which then
            // decides whether a file pack with Code "pt" replaces it.
            return lang;
        }
    }
}
