/*
 * Builds the Japanese language pack as one ordered list of label entries. Each entry pairs a group
 * id and a key with its display text, a font family and a font size. The single static factory
 * creates a LanguagePack, appends every LabelItem in a fixed order and returns it. No state is
 * kept between calls, so each call yields a new, independent pack. Group ids come from the
 * statically imported Polish class. Font names and sizes come from the private constants at the
 * top, except one wizard title whose size is a literal. The blocks run from menus, main display,
 * channels, crossover, equalizer and wizard to windows, messages and buttons.
 */
using System;
using static Language.Polish;

namespace Language
{
    /// <summary>
    /// The built-in Japanese pack: the same groups, keys and font sizes as English.cs.
    /// </summary>
    public static class Japanese
    {
        /// <summary>
        /// String here is System.String, which is why the file imports System. This family is
        /// passed to every entry except the four main-display lines that use the two families
        /// below.
        /// </summary>
        private const String DEFAULT_FONTFAMILY = "Meiryo";
        /// <summary>
        /// Only display entry 0501 uses this family, and it pairs it with the row-1 size of 20.
        /// </summary>
        private const String QUALENIA_FONTFAMILY = "Qualenia";
        /// <summary>
        /// Only display entries 0601 to 0603 use this family, each with the row-2 size of 16. The
        /// menu entries with the same texts use the default family at 12.
        /// </summary>
        private const String APBIT_FONTFAMILY = "APbit Bold";
        private const String DISPLAY_FONTFAMILY = "Meiryo";
        private const String NULL_FONTFAMILY = "null";

        /// <summary>
        /// Every entry of GROUP_MENU uses this size, from the top-level headings down to six-digit
        /// sub-items such as 020404.
        /// </summary>
        private const double DEFAULT_MENU_FONTSIZE = 12;
        /// <summary>
        /// Only the wizard's navigation buttons, 0101 to 0107, use this size of 12. The entries in
        /// GROUP_BUTTONS use the normal size of 10 instead, so changing this constant leaves those
        /// dialog buttons unchanged.
        /// </summary>
        private const double DEFAULT_BUTTON_FONTSIZE = 12;

        /// <summary>
        /// The six row sizes map onto the main-display entries: row 1 (20) is 0501, row 2 (16) is
        /// 0601 to 0603, row 3 (12) is the status texts 0401 to 0404, row 4 (12) is 0701 and 0801,
        /// row 5 (10) is 0901, and row 6 (12) is 1001.
        /// </summary>
        private const double DEFAULT_DISPLAY_ROW1_FONTSIZE = 20;
        private const double DEFAULT_DISPLAY_ROW2_FONTSIZE = 16;
        private const double DEFAULT_DISPLAY_ROW3_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW4_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW5_FONTSIZE = 10;
        private const double DEFAULT_DISPLAY_ROW6_FONTSIZE = 12;
        private const double DEFAULT_TINY_FONTSIZE = 7;
        /// <summary>
        /// Size 8 is used for the channel names in GROUP_CHANNELS and for the smallest of the four
        /// untexted size entries.
        /// </summary>
        private const double DEFAULT_SMALL_FONTSIZE = 8;
        /// <summary>
        /// Size 10 is the most common body size here. It covers crossover, equalizer, most window
        /// texts, the status messages 1001 to 1010 and all entries in GROUP_BUTTONS.
        /// </summary>
        private const double DEFAULT_NORMAL_FONTSIZE = 10;
        /// <summary>
        /// Size 11 is used for wizard page titles and for most message-box bodies. It also sets the
        /// display labels 0101 to 0105.
        /// </summary>
        private const double DEFAULT_MEDIUM_FONTSIZE = 11;
        /// <summary>
        /// Size 14 is used for most wizard body texts, the error texts 0301 to 0309 and the display
        /// source and memory names.
        /// </summary>
        private const double DEFAULT_LARGE_FONTSIZE = 14;
        /// <summary>
        /// Size 18 is used for every message-box heading keyed by a group constant in
        /// GROUP_MESSAGES. It is also used for the bodies 0701, 0801 and 0802.
        /// </summary>
        private const double DEFAULT_HUGE_FONTSIZE = 18;

        /// <summary>
        /// Each call allocates a new pack and fills it line by line, with nothing cached. Callers
        /// that change the result do not affect later calls. The entry order in Items is exactly
        /// the order of the Add calls below.
        /// </summary>
        public static LanguagePack CreateJapaneseLanguagePack()
        {
            // The pack is created empty with three strings before any entry is added. Every
            // following line relies on Items being usable right after construction.
            LanguagePack lang = new LanguagePack("jp", "日本語", "0");

            // Each block in the menu group starts with a heading keyed by a group constant instead
            // of a literal. The literal keys that follow share a two-digit prefix, here 01 for
            // 0101 to 0105. Nested entries add two more digits to their parent's key.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_MENU, "ファイル", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0101", "読み込み", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0102", "保存", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0103", "その他のセットアップファイル (オンライン)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0104", "環境設定...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0105", "終了", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // This menu heading is keyed by GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, although it sits
            // in the menu group. Its children use prefix 02, and 020401 to 020404 extend 0204 by
            // one level.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "メモリー", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0201", "A を B にコピー", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0202", "B を A にコピー", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0203", "現在のメモリーをリセット", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0204", "ファイルからメモリーを読み込み", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020401", "A を A に読み込み", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020402", "A を B に読み込み", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020403", "B を A に読み込み", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020404", "B を B に読み込み", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The third menu heading is keyed by GROUP_CHANNELS. The two-state choices
            // 030201/030202 sit under 0302 and use the same 無効/有効 texts as 030301/030302.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CHANNELS, "設定", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0301", "セットアップウィザード...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0302", "バスブースト制御", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030201", "無効", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030202", "有効", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // This 0303 item has three sub-items, not two: the extra reset entry 030303 follows
            // the same two toggle texts used under 0302.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0303", "ディイコライゼーション", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030301", "無効", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030302", "有効", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030303", "リセット", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // 030401 and 030402 hold the long mode names. The short forms of the same two choices
            // appear later as 070301 and 070302.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0304", "動作モード", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030401", "標準", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030402", "エキスパート", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0305", "感度...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0306", "入力設定...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0307", "オプション...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The fourth menu heading is keyed by GROUP_CROSSOVER. Under 0403 are seven entries,
            // 040301 to 040307, whose texts differ only in the leading digit.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CROSSOVER, "デバイス", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0401", "同期", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040101", "デバイスから読み込み", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040102", "デバイスに書き込み", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0402", "デバイスのファイナライズ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0403", "設定の読み込み", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040301", "1 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040302", "2 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040303", "3 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040304", "4 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040305", "5 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040306", "6 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040307", "7 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // 0404 and 0405 close the 04 block after the seven 0403 sub-items, so the next
            // top-level key after 0403 is 0404, not 0408.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0404", "ファームウェア更新...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0405", "工場出荷時設定にリセット", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The fifth menu heading is keyed by GROUP_EQUALIZER. It is followed by eight items,
            // 0501 to 0508, with no nested keys.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_EQUALIZER, "ヘルプ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0501", "ヘルプ (オンライン)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0502", "チュートリアル (オンライン)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0503", "取扱説明書 (オンライン)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0504", "診断...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0505", "アップデートの確認 (オンライン)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0506", "起動時にアップデートを確認", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0507", "製品登録 (オンライン)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0508", "バージョン情報", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The sixth heading is keyed by GROUP_WIZARD. Items 0601 to 0603 carry the same three
            // model texts as display entries 0601 to 0603, but in the menu family and size rather
            // than the display font at row-2 size.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_WIZARD, "オフライン", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0601", "AP8.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0602", "AP4.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0603", "AP5.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The 07 menu block has no heading entry keyed by a group constant. 0701 and 0702 keep
            // Latin text, and 070301/070302 are the short labels under 0703.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0701", "Bass-Boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0702", "De-EQ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0703", "モード", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070301", "STD", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070302", "EXP", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // In the display group, the 01 block holds five short lowercase words at the medium
            // size of 11.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0101", "solo", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0102", "mute", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0103", "link", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0104", "vol", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0105", "sub", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The three source names use prefix 02 at the large size of 14, the same size as the
            // two memory names that follow.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0201", "Master", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0202", "Optical", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0203", "Aux", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The memory names 0301 and 0302 differ only in their final letter. They match the A/B
            // wording of the menu's copy and load items.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0301", "メモリー A", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0302", "メモリー B", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The four status texts 0401 to 0404 all use the row-3 size of 12.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0401", "デバイス接続中", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0402", "ブートローダーモード", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0403", "オフラインモード", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0404", "デバイスエラー", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));

            // This is the only entry using QUALENIA_FONTFAMILY, and it takes the largest display
            // size, row 1 at 20.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0501", "qualenia", QUALENIA_FONTFAMILY, DEFAULT_DISPLAY_ROW1_FONTSIZE));

            // The three model names are the only entries using APBIT_FONTFAMILY, all at the row-2
            // size of 16.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0601", "AP8.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0602", "AP4.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0603", "AP5.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));

            // Each of these four texts ends with a colon and a space that are part of the stored
            // text. The first two take row 4 (12), 0901 takes row 5 (10) and 1001 takes row 6
            // (12).
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0701", "fw: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0801", "drc: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0901", "sn: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW5_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "1001", "bl: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW6_FONTSIZE));

            // These four entries differ only in their size step: 0001 is 8, 0002 is 10, 0003 is 11
            // and 0004 is 14, all in the default family.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0001", "", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0002", "", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0003", "", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0004", "", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The channel-selection label uses the normal size of 10. The speaker names after it
            // use the small size of 8.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0101", "チャンネル選択", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Keys here are added as 1003, 1002, 1001, 1004, not in numeric order. Items keeps
            // that insertion order.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1003", "ツイーター", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1002", "ミッドハイ", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1001", "ミッドレンジ", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1004", "ウーファー", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // The positional channels come in left/right pairs: 1128/1130 front, 1148/1150 rear,
            // and 1188/1190 for the paired subwoofers. 1160 and 1180 stand alone.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1128", "左フロント", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1130", "右フロント", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1148", "左リア", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1150", "右リア", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1160", "センター", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1180", "サブウーファー", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1188", "左サブウーファー", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1190", "右サブウーファー", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // The aux channels use keys 1101 and 1110 and keep their Latin text, at the same small
            // size as the other channel names.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1101", "aux/L", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1110", "aux/R", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));

            // All crossover labels use the normal size of 10. The 01 block covers filter type,
            // model, the two cut frequencies, their slopes, phase and L/R link.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0101", "フィルタータイプ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0102", "フィルターモデル", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0103", "Lo-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0104", "Hi-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0105", "Lo-P スロープ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0106", "Hi-P スロープ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0107", "位相反転", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0108", "クロスオーバー L/R リンク", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // In the 02 block, 0204 to 0207 are short unit labels. 0206 and 0207 store the same
            // text under separate keys, so each can be changed on its own.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0201", "距離設定", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0202", "ディレイ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0203", "微調整", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0204", "in", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0205", "cm", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0206", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0207", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The six equalizer labels, 0101 to 0106, all use the normal size of 10.
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0101", "フラット", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0102", "EQ バイパス", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0103", "L/R リンク中", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0104", "フィルター", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0105", "フィルター+EQ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0106", "イコライザー", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The wizard's button labels use the button size of 12. The texts of 0103 (次へ), 0104
            // (戻る), 0105 (スキップ) and 0106 (実行) are quoted inside the instructions 020301, 020304,
            // 020401, 020404, 020406 and 020407. Renaming a button here needs matching edits in
            // those quotes.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0101", "開始", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0102", "キャンセル", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0103", "次へ", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0104", "戻る", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0105", "スキップ", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0106", "実行", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0107", "終了", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));

            // Each wizard page has a title keyed 02xx at the medium size of 11 and body texts
            // keyed 02xxyy, mostly at the large size of 14. For example, 0201 is the title and
            // 020101 is its one body line.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0201", "セットアップウィザード", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020101", "このウィザードでは、デバイスのセットアップ手順をご案内します。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0202", "入力設定", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020201", "入力設定を選択してください", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // The SUB source question 020202 has three eight-digit options, 02020201 to 02020203,
            // each extending its parent key by two more digits. The same question text appears
            // again in the window group as 0902.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020202", "SUB の取得元", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020201", "フロント", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020202", "リア", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020203", "フロント + リア", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0203", "入力レベル設定", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // This body holds four numbered steps separated by \n, plus a trailing \n. The C#
            // escapes \" put literal double quotes around the CD name, and step 4 quotes the 0106
            // button text.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020301", "1) \"セットアップ CD\" を車両の CD プレーヤーに挿入します。トラック 1 を再生します。\n2) すべてのトーンコントロールを 0 に、バランスとフェーダーを 0 に設定します。\n3) プレーヤーの音量を歪まない最大レベルに設定します。\n4) '実行' を押します。\n", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020302", "デバイスが自動キャリブレーションを実行する間、お待ちください。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020303", "処理中...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // This three-line result text refers to the 0103 and 0104 buttons by their quoted
            // texts.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020304", "緑 = OK、赤 = 歪み、消灯 = 音が小さすぎます\n'次へ' を押して続行します。\n'戻る' でやり直します。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Unlike the neighbouring large bodies, 020305 and 020306 use the medium size of 11.
            // Each starts with a short heading line followed by \n and the description. 020306 has
            // a third line with a warning.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020305", "0dB リファレンス設定\n歪みのない最大音量が 0dBFS になるように入力感度を設定します。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020306", "ミュージカル設定\n平均的な音楽リスニングレベルに合わせて入力感度を設定します。\n警告：再生音量は全体に高くなりますが、0dBFS 付近でノーマライズされたトラックでは歪みが生じることがあります。ソースの音量を下げるか、感度を手動で調整してください。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0204", "ディイコライゼーション", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Two lines separated by \n. They quote the 0106 button to start the check and the
            // 0105 button to skip it.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020401", "CD プレーヤーをトラック 2 に切り替え、'実行' を押してプレーヤーの信号レベルを確認します...\n手順を省略するには 'スキップ' を押します。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020402", "デバイスが手順を完了するまでお待ちください...\n手順の実行中は、ソースの音量を変更したり、ケーブルを外したりしないでください。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // The text is the same word as 020303, but without the ellipsis, under its own key.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020403", "処理中", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020404", "信号が低すぎます。'戻る' を押してやり直してください。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020405", "解析中...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020406", "プレーヤーの信号はイコライズされています。ディイコライザーを有効にしました。\n'次へ' を押して続行します。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020407", "プレーヤーの信号はイコライズされていません。\n'次へ' を押して続行します。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020408", "信号が低すぎるため、音場解析が正しくない可能性があります", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // This title's size is the literal 13, between the medium 11 and large 14 constants.
            // Changes to the size constants never reach this entry.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0205", "アンプ出力設定", DEFAULT_FONTFAMILY, 13));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020501", "外部アンプを選択してください (AP4.9bit - AP5.9bit のみ)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020502", "出力構成図", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020503", "モデル", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020504", "AP1D またはその他の低音用アンプ (オプション)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Unlike the other wizard page titles, 0206 and 0207 use the large size of 14 instead
            // of the medium size of 11.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0206", "スピーカー接続設定", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020601", "使用可能なスピーカーとパッシブクロスオーバーを選択してください。ブリッジモードで使用するチャンネルにチェックを入れてください。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0207", "出力設定", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020701", "チャンネル番号を設定", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The last wizard page, 0208, has a medium title and a single large body line, 020801.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0208", "完了", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020801", "デバイスのセットアップが完了しました！", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // In the window group, the first heading is keyed by
            // GROUP_LEVELS_PRESETS_SOURCES_DISPLAY. The progress texts 0201 to 0203 are medium,
            // while the heading and the error title 0204 are normal.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "デバイスアップデート", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0201", "データを書き込み中...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0202", "ファームウェアを書き込み中...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0203", "デバイスを再起動中...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0204", "アップデートエラー", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Two headings keyed by group constants follow one another. The language entries 0401
            // and 0402 come after the second one, keyed by GROUP_CROSSOVER.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CHANNELS, "診断", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CROSSOVER, "オプション", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0401", "言語", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0402", "言語パックをダウンロード (オンライン)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The write and read titles each have one six-digit progress line, 050101 and 050201,
            // all at the medium size of 11.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0501", "書き込み", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050101", "設定をデバイスに書き込み中...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0502", "読み込み", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050201", "デバイスから設定を読み込み中...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "060101", "現在の入力設定", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // This heading is keyed by GROUP_WINDOWS inside GROUP_WINDOWS. It has the same text as
            // the GROUP_CROSSOVER-keyed heading above but is a separate entry.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_WINDOWS, "オプション", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The 0701 block has five six-digit labels and two eight-digit option sets:
            // 07010101/07010102 are the off/on pair and 07010201 to 07010205 are input choices.
            // 07010202 and 07010204 share the same text under different keys.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0701", "信号", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070101", "SPEAKER DC でオン (ART)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070102", "SIGNAL PRESENCE でオン (AST)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070103", "オプティカル端子の機能選択", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070104", "入力選択", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070105", "有効化", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010101", "無効", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010102", "有効", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010201", "オプティカル", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010202", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010203", "MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010204", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010205", "MASTER と AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The four time settings carry their unit in parentheses at the end of the text, sec
            // for the first three and min for the last.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0702", "時間", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070201", "リモート出力ディレイ (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070202", "ミュートディレイ (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070203", "ウェイクアップディレイ (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070204", "アナログ入力のスリープ時間 (min)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // In the 0703 block, the four eight-digit options 07030201 to 07030204 extend 070302.
            // The delay and preview labels 070303 and 070304 follow them.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0703", "Master 優先", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070301", "MASTER 音量を有効化", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070302", "ヘッドユニット信号ミュート有効", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030201", "無効", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030202", "オプティカル", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030203", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030204", "オプティカルと AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070303", "復帰ディレイ (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070304", "チェックすると master 有効音量を試聴", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The 0704 power block has two labels, 070401 and 070402.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0704", "消費電力", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070401", "電流制限有効", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070402", "最大消費電流", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The three preferred-memory labels, 070501 to 070503, name one input each, in the
            // order master, optical, aux.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0705", "優先メモリー", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070501", "Master 入力の優先メモリー", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070502", "オプティカル入力の優先メモリー", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070503", "AUX 入力の優先メモリー", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // 0801 is a full sentence of instruction. Its two speaker-type options, 080101 and
            // 080102, reuse the same words as channel names 1180 and 1004.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0801", "スピーカーの種類を選択し、BASS-BOOST カーブのプロファイルを設定してください", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080101", "サブウーファー", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080102", "ウーファー", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0802", "制限状態", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The nine output-configuration names, 090101 to 090109, mix Latin abbreviations with
            // the Japanese word for two-way. They are all at the normal size of 10.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090101", "F + R + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090102", "2ウェイ F + R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090103", "F + R + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090104", "F + R + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090105", "F + R + C + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090106", "F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090107", "2ウェイ F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090108", "2ウェイ F + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090109", "2ウェイ F + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // This label has the same text as wizard entry 020202 but is stored under its own
            // group and key.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0902", "SUB の取得元", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The ten status-line messages, 1001 to 1010, use the normal size of 10, unlike the
            // message-box bodies that follow.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1001", "準備完了", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1002", "処理中...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1003", "設定を読み込み中...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1004", "現在の設定を保存中...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1005", "セットアップウィザード実行中...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1006", "デバイスのファームウェアを更新中...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1007", "デバイスを工場出荷時設定にリセット中...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1008", "デバイスに書き込み中...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1009", "デバイスを読み込み中...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1010", "デバイスをファイナライズ中...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Message-box blocks start with a heading keyed by a group constant at the huge size
            // of 18, here GROUP_MENU. The bodies after it are mostly medium.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MENU, "デバイスアップデート", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // Both update bodies are two lines joined by \n. The first lines are the same and only
            // the second line differs.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0101", "アップデートが完了しました。アプリケーションを終了します。\nブートローダースイッチを切り替えてデバイスを再起動してください。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0102", "アップデートが完了しました。アプリケーションを終了します。\nデバイスは再起動されました。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The warning heading is keyed by GROUP_LEVELS_PRESETS_SOURCES_DISPLAY. The bodies
            // 0201 to 0215 that follow are all at the medium size of 11.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "警告", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0201", "これは最も遠いスピーカーです。\n新しい距離を設定してディレイを減らしてください。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0202", "これは既定の設定から許容される最大の前進量です。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0203", "現在のリスニングポイントを変更し、現在のメモリーに新しい距離を設定しました。\n以前の値にリセットしますか？", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0204", "この操作により、現在の DSP 設定が変更される場合があります。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // This body quotes the text of button 9902 (はい). Renaming that button needs the same
            // change here.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0205", "この操作により、現在のデバイス設定が上書きされます。\n続行するには 'はい' を押してください。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0206", "この操作により、現在の設定がリセットされます。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0207", "エンコーダーの位置が 0 に設定されていません。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0208", "ファイルのバージョンが現在のソフトウェアのバージョンと一致しません。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0209", "この操作により、現在のメモリーが既定の設定にリセットされます。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0210", "この手順は危険を伴う可能性があります。続行しますか？", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0211", "ファイルが現在のデバイスと一致しません。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0212", "このファイルは古いバージョンのソフトウェアで作成されています。デバイスの設定を確認してください。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0213", "MASTER 入力を選択する必要があります。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0214", "デバイスのファームウェアバージョン FW が現在のソフトウェアバージョン SW と一致しません。\nwww.device-portal.example にログインして、最新の SW & FW バージョンをダウンロードしてください。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0215", "ファイルの出力設定がデバイスの設定と一致しません。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The error heading is keyed by GROUP_CHANNELS. Its bodies, 0301 to 0309, use the
            // large size of 14, not the medium size of the warning bodies.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CHANNELS, "エラー", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0301", "ブートローダーエラー", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0302", "ファイルエラー", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0303", "ファイナライズエラー", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0304", "工場出荷時リセットエラー", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0305", "設定読み込みエラー", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0306", "デバイス書き込みエラー", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0307", "デバイス読み込みエラー", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0308", "通信エラー", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0309", "グラフィカルインターフェースの更新中にエラーが発生しました", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The finalize, synchronize and diagnostics headings each have a single medium body:
            // 0401, 0501 and 0601.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CROSSOVER, "ファイナライズ", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0401", "アプリケーションを終了する前に、現在の設定をデバイスに書き込みますか？", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_EQUALIZER, "同期", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0501", "同期モードを選択してください...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WIZARD, "診断", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0601", "診断ファイルをデスクトップに保存しました。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // The online-request heading is keyed by GROUP_WINDOWS. Its one body, 0701, also uses
            // the huge size of 18.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WINDOWS, "オンラインリクエスト", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0701", "接続エラー。", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // This heading is keyed by GROUP_MESSAGES inside GROUP_MESSAGES. 0801 and 0802 are
            // huge, while the two-line question 0803 is normal.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MESSAGES, "オンラインアップデート", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0801", "利用可能なアップデートはありません。", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0802", "リモートサーバーエラー。", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0803", "お使いのデバイス用のソフトウェアまたはアップデートがあります。\nダウンロードしますか？", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The dialog buttons 9901 to 9908 use the normal size of 10, not the button size of
            // 12. 9905 has the same text as wizard entry 0102.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9901", "閉じる", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9902", "はい", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9903", "いいえ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9904", "OK", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9905", "キャンセル", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9906", "保存", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9907", "デバイス読み込み", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9908", "デバイス書き込み", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The pack is returned as built, with no checks on duplicate keys or empty texts.
            return lang;
        }
    }
}
