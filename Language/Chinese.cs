/*
 * Builds the Simplified Chinese language pack in one static factory call.
 * CreateChineseLanguagePack creates a LanguagePack and appends one LabelItem per UI string; each
 * item carries a group, a key, the displayed text, a font family and a font size. The group
 * constants come from Polish through the using static directive, so the group values are defined
 * there. Keys are built from two-digit segments: a four-digit key names an entry, and six- or
 * eight-digit keys add two digits per level for its sub-entries, such as 020401 under 0204 or
 * 07030201 under 070302. Section header entries put a group constant in the key slot where other
 * entries have a numeric literal. The class keeps no state, and each call builds and returns a new
 * pack.
 */
using System;
using static Language.Polish;

namespace Language
{
    /// <summary>
    /// The built-in Simplified Chinese pack: the same groups, keys and font sizes as English.cs.
    /// </summary>
    public static class Chinese
    {
        /// <summary>
        /// Font family names are handed unchanged to each LabelItem. Nearly every entry uses
        /// DEFAULT_FONTFAMILY. QUALENIA_FONTFAMILY appears only on display key 0501, and
        /// APBIT_FONTFAMILY only on display keys 0601–0603.
        /// </summary>
        private const String DEFAULT_FONTFAMILY = "Microsoft YaHei";
        private const String QUALENIA_FONTFAMILY = "Qualenia";
        private const String APBIT_FONTFAMILY = "APbit Bold";
        private const String DISPLAY_FONTFAMILY = "Microsoft YaHei";
        private const String NULL_FONTFAMILY = "null";

        /// <summary>
        /// DEFAULT_MENU_FONTSIZE (12) is applied to every GROUP_MENU entry. DEFAULT_BUTTON_FONTSIZE
        /// (12) is applied only to the wizard navigation buttons 0101–0107. The GROUP_BUTTONS
        /// entries at the end use DEFAULT_NORMAL_FONTSIZE (10) instead.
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
        /// This is the general size scale from 7 to 18. Channel names use small (8). Crossover,
        /// equalizer, window texts, status messages and dialog buttons use normal (10). Wizard page
        /// titles and message bodies mostly use medium (11). Wizard body text, source and memory
        /// names, and error lines use large (14). Message box titles use huge (18).
        /// </summary>
        private const double DEFAULT_TINY_FONTSIZE = 7;
        private const double DEFAULT_SMALL_FONTSIZE = 8;
        private const double DEFAULT_NORMAL_FONTSIZE = 10;
        private const double DEFAULT_MEDIUM_FONTSIZE = 11;
        private const double DEFAULT_LARGE_FONTSIZE = 14;
        private const double DEFAULT_HUGE_FONTSIZE = 18;

        /// <summary>
        /// Fills a new pack in one linear pass of Add calls and returns it. This method does no
        /// check for repeated group and key pairs, so the editor must keep them distinct. The
        /// literal keys written here are distinct within each group. The same text can still appear
        /// under several keys: "ms", "AUX", "已禁用" and "取消" each appear more than once, and changing
        /// one of them leaves the others as they are.
        /// </summary>
        public static LanguagePack CreateChineseLanguagePack()
        {
            // The three constructor arguments are passed as literals. The second is the pack's own
            // name written in Chinese.
            LanguagePack lang = new LanguagePack("zh", "中文", "0");

            // Menu 01 (file) uses GROUP_MENU itself as its header key, followed by its items
            // 0101–0105. Each later menu header likewise puts a group constant in the key slot
            // just before its items. Those headers are GROUP_LEVELS_PRESETS_SOURCES_DISPLAY before
            // 02xx, GROUP_CHANNELS before 03xx, GROUP_CROSSOVER before 04xx, GROUP_EQUALIZER
            // before 05xx and GROUP_WIZARD before 06xx.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_MENU, "文件", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0101", "载入", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0102", "保存", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0103", "更多设置文件 (在线)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0104", "首选项...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0105", "退出", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // This is the memory menu. 0201 and 0202 copy one memory to the other. 0204 loads from
            // a file and has four sub-entries, 020401–020404, one for each source and target
            // pairing of A and B.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "存储", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0201", "复制 A 到 B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0202", "复制 B 到 A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0203", "重置当前存储", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0204", "从文件载入存储", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020401", "载入 A 到 A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020402", "载入 A 到 B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020403", "载入 B 到 A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020404", "载入 B 到 B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // This is the settings menu. 0302 and 0303 each have a disabled/enabled pair as
            // six-digit sub-entries, and 0303 adds a third sub-entry 030303 for reset. 0304 offers
            // the standard and expert modes as 030401 and 030402.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CHANNELS, "设置", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0301", "设置向导...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0302", "低音增强控制", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030201", "已禁用", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030202", "已启用", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0303", "反均衡", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030301", "已禁用", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030302", "已启用", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030303", "重置", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0304", "工作模式", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030401", "标准", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030402", "专家", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0305", "灵敏度...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0306", "输入配置...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0307", "选项...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // This is the device menu. 0401 holds read-from-device and write-to-device as 040101
            // and 040102. 0403 has seven sub-entries, 040301–040307, whose texts are the numbers 1
            // to 7 followed by " - nd", left untranslated.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CROSSOVER, "设备", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0401", "同步", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040101", "从设备读取", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040102", "写入设备", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0402", "固化设备", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0403", "载入配置", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040301", "1 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040302", "2 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040303", "3 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040304", "4 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040305", "5 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040306", "6 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040307", "7 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0404", "固件更新...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0405", "恢复出厂设置", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // This is the help menu, items 0501–0508. The entries with the (在线) suffix match the
            // same suffix used on the file menu's 0103.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_EQUALIZER, "帮助", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0501", "帮助 (在线)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0502", "教程 (在线)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0503", "用户手册 (在线)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0504", "诊断...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0505", "检查更新 (在线)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0506", "启动时检查更新", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0507", "注册产品 (在线)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0508", "关于", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // This is the offline menu. Its model names are the same strings as display keys
            // 0601–0603, but they are drawn in the menu font and size.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_WIZARD, "离线", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0601", "AP8.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0602", "AP4.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0603", "AP5.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Keys 0701–0703 are added under GROUP_MENU with no header entry before them. They
            // keep short English labels for features that the settings menu translates: 0302, 0303
            // and 0304, with STD and EXP as 070301 and 070302.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0701", "Bass-Boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0702", "De-EQ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0703", "模式", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070301", "STD", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070302", "EXP", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The display group starts with channel-strip words kept in lowercase English at
            // medium size (11).
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0101", "solo", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0102", "mute", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0103", "link", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0104", "vol", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0105", "sub", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Source names 0201–0203 and memory names 0301–0302 share the large size (14). The
            // memory names use the same 存储 word as the memory menu header.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0201", "Master", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0202", "Optical", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0203", "Aux", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0301", "存储 A", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0302", "存储 B", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0401", "设备已连接", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0402", "bootloader 模式", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0403", "离线模式", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0404", "设备错误", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));

            // This is the only entry using QUALENIA_FONTFAMILY, with the largest display size
            // (20).
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0501", "qualenia", QUALENIA_FONTFAMILY, DEFAULT_DISPLAY_ROW1_FONTSIZE));

            // These model names use APBIT_FONTFAMILY at the row 2 size (16). The same strings
            // appear in the menu group under 0601–0603.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0601", "AP8.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0602", "AP4.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0603", "AP5.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));

            // Each of these four labels ends in ": " with a trailing space that is part of the
            // stored text. Keep the space if the text is edited. Keys 07, 08, 09 and 10 each hold
            // a single 01 entry.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0701", "fw: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0801", "drc: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0901", "sn: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW5_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "1001", "bl: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW6_FONTSIZE));

            // These four channel entries have empty text and differ only in size: 8, 10, 11 and
            // 14, going from small to large.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0001", "", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0002", "", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0003", "", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0004", "", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // These are the channel names. Keys 1001–1004 are added in the order 1003, 1002, 1001,
            // 1004, so Items receives them in that order rather than in numeric order.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0101", "选择声道", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1003", "高音", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1002", "中高音", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1001", "中音", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1004", "低音", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // The positional channel keys run from 1128 to 1190 with gaps between them. The two
            // aux entries 1101 and 1110 keep "aux/L" and "aux/R" untranslated.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1128", "左前", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1130", "右前", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1148", "左后", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1150", "右后", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1160", "中置", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1180", "超低音", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1188", "左超低音", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1190", "右超低音", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1101", "aux/L", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1110", "aux/R", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));

            // This is the crossover group at normal size (10). Filter type and model are 0101 and
            // 0102, low-pass and high-pass frequency are 0103 and 0104, slopes are 0105 and 0106,
            // then phase inversion (0107) and L/R link (0108).
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0101", "滤波器类型", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0102", "滤波器模型", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0103", "Lo-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0104", "Hi-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0105", "Lo-P 斜率", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0106", "Hi-P 斜率", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0107", "相位反转", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0108", "分频器 L/R 联动", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // This is the delay section. 0201–0203 are the distance, delay and fine-tune captions.
            // 0204–0207 are unit labels kept as plain abbreviations.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0201", "设置距离", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0202", "延迟", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0203", "微调", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0204", "in", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0205", "cm", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0206", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // 0206 and 0207 both hold "ms" but are separate keys, so each can be retranslated on
            // its own.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0207", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // This is the equalizer group. 0104–0106 name the filter-only, filter-plus-EQ and
            // equalizer views, all at normal size.
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0101", "平直", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0102", "EQ 已旁通", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0103", "L/R 已联动", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0104", "滤波器", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0105", "滤波器+EQ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0106", "均衡器", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // These are the wizard navigation buttons 0101–0107. Several wizard texts below quote
            // these labels in '...' quotes, so renaming a button here means editing those quoted
            // words as well.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0101", "开始", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0102", "取消", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0103", "下一步", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0104", "返回", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0105", "跳过", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0106", "执行", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0107", "结束", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));

            // Each wizard page has a four-digit title at medium size (11) followed by six-digit
            // body entries at large size (14). The first page is 0201 with its body 020101.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0201", "设置向导", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020101", "本向导将引导您完成设备设置过程。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0202", "输入配置", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020201", "选择输入配置", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // 020202 is the sub-source prompt, and its three choices are the eight-digit keys
            // 02020201–02020203. The same prompt text appears again as window key 0902.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020202", "SUB 取自", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020201", "前置", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020202", "后置", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020203", "前置 + 后置", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0203", "输入电平设置", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // This is a four-step instruction text split by \n with a trailing \n. The inner
            // quotes are escaped with \". Step 4 quotes '执行', which must match wizard button 0106.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020301", "1) 将 \"设置 CD\" 放入车辆的 CD 播放器。播放曲目 1。\n2) 将所有音调控制设为 0；将平衡和衰减设为 0。\n3) 将播放器音量设为最大不失真电平。\n4) 按 '执行'。\n", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020302", "请稍候，设备正在自动执行校准。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020303", "处理中...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // The quoted '下一步' and '返回' must match wizard buttons 0103 and 0104.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020304", "绿色 = 正常，红色 = 失真，熄灭 = 音量过低\n按 '下一步' 继续。\n按 '返回' 重新开始。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // 020305 and 020306 break the page's large-size pattern by using medium (11). Each
            // packs a heading line, then \n, then the explanation into one string.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020305", "0dB 参考设置\n设置输入灵敏度，使最大不失真音量等于 0dBFS。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020306", "音乐设置\n按平均音乐聆听电平设置输入灵敏度。\n警告：播放音量通常会更高，但归一化到 0dBFS 附近的曲目可能出现失真。请降低音源音量或手动调整灵敏度。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0204", "反均衡", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // This quotes '执行' and '跳过', which must match wizard buttons 0106 and 0105. 020403 and
            // 020405 are short progress texts shown between the steps.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020401", "将 CD 播放器切换到曲目 2，然后按 '执行' 检查播放器的信号电平...\n按 '跳过' 可跳过此步骤。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020402", "请等待设备完成此步骤...\n在此过程中，请勿改变音源音量，也不要断开线缆。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020403", "处理中", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020404", "信号过低，请按 '返回' 重新开始。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020405", "正在分析...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020406", "播放器信号已均衡，反均衡器已启用。\n按 '下一步' 继续。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020407", "播放器信号未经均衡。\n按 '下一步' 继续。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020408", "信号过低，声场分析可能有误", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // This is the only entry given a numeric literal size instead of a named constant. It
            // uses 13, which falls between medium (11) and large (14).
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0205", "功放输出配置", DEFAULT_FONTFAMILY, 13));
            // This is the amplifier page body. 020501–020504 all use the large size like the other
            // page bodies.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020501", "请选择外接功放 (仅限 AP4.9bit - AP5.9bit)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020502", "输出配置图", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020503", "型号", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020504", "AP1D 或其他低音功放 (可选)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The titles 0206 and 0207 use the large size (14). The other wizard titles 0201–0204
            // and 0208 use medium (11).
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0206", "扬声器连接配置", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020601", "请选择可用的扬声器和被动分频器。勾选要以桥接模式使用的声道。", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0207", "输出配置", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020701", "设置声道编号", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // This is the final page: title 0208 and body 020801.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0208", "完成", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020801", "设备设置完成！", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The windows group opens with a device-update header keyed by
            // GROUP_LEVELS_PRESETS_SOURCES_DISPLAY. Progress steps 0201–0203 use medium size, and
            // the error caption 0204 uses normal.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "设备更新", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0201", "正在写入数据...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0202", "正在写入固件...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0203", "正在重启设备...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0204", "更新错误", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Two more window headers use group constants as keys: diagnostics under
            // GROUP_CHANNELS and options under GROUP_CROSSOVER. The language entries 0401 and 0402
            // follow them.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CHANNELS, "诊断", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CROSSOVER, "选项", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0401", "语言", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0402", "下载语言包 (在线)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Each write/read window has a title (0501 or 0502) and a six-digit progress text
            // (050101 or 050201), all at medium size.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0501", "写入", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050101", "正在将设置写入设备...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0502", "读取", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050201", "正在从设备读取设置...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // 060101 is added without a 0601 entry in this group.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "060101", "当前输入配置", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // This header is keyed by GROUP_WINDOWS itself. Its text 选项 is the same as the
            // GROUP_CROSSOVER window header above, but the two are separate keys.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_WINDOWS, "选项", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The signal options section is 0701. Its captions are 070101–070105. Choices sit two
            // digits below a caption, so 07010101 and 07010102 are disabled/enabled and
            // 07010201–07010205 are input choices. AUX appears at both 07010202 and 07010204 as
            // separate keys.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0701", "信号", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070101", "由 SPEAKER DC 开机 (ART)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070102", "由 SIGNAL PRESENCE 开机 (AST)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070103", "光纤接口功能选择", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070104", "输入选择", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070105", "启用", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010101", "已禁用", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010102", "已启用", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010201", "光纤", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010202", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010203", "MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010204", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010205", "MASTER 和 AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The time settings carry their unit inside the text as (sec) or (min), because no
            // separate unit entries exist for them.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0702", "时间", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070201", "Remote 输出延迟 (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070202", "静音延迟 (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070203", "唤醒延迟 (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070204", "模拟输入休眠时间 (min)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // This is the master-priority section. 070302 has four choices, 07030201–07030204,
            // covering disabled, each single input, and both inputs.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0703", "Master 优先", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070301", "启用 MASTER 音量", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070302", "已启用主机信号静音", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030201", "已禁用", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030202", "光纤", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030203", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030204", "光纤和 AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070303", "返回延迟 (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070304", "勾选以试听 master 启用音量", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // This is the power section: the current-limit switch 070401 and the maximum-current
            // caption 070402.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0704", "功耗", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070401", "已启用电流限制", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070402", "最大电流消耗", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // This is the preferred-memory section. It has one caption per input (master, optical,
            // AUX) as 070501–070503.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0705", "首选存储", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070501", "Master 输入的首选存储", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070502", "光纤输入的首选存储", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070503", "AUX 输入的首选存储", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The bass-boost window caption is 0801, with speaker types 080101 and 080102. 0802 is
            // a separate limit-state caption at the same level.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0801", "选择扬声器类型并设置 BASS-BOOST 曲线配置", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080101", "超低音扬声器", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080102", "低音扬声器", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0802", "限制状态", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // These are the input configuration names 090101–090109. They mix translated words
            // with the untranslated letters F, R, C, SUB and AUX.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090101", "F + R + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090102", "两分频 F + R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090103", "F + R + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090104", "F + R + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090105", "F + R + C + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090106", "F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090107", "两分频 F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090108", "两分频 F + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090109", "两分频 F + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0902", "SUB 取自", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Status bar messages 1001–1010 share the normal size (10).
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1001", "就绪", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1002", "忙碌中...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1003", "正在载入配置...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1004", "正在保存当前配置...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1005", "设置向导运行中...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1006", "正在更新设备固件...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1007", "正在将设备恢复出厂设置...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1008", "正在写入设备...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1009", "正在读取设备...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1010", "正在固化设备...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Each message box title is keyed by a group constant and uses the huge size (18). The
            // numbered bodies after it mostly use medium (11). This one is the update title, keyed
            // by GROUP_MENU.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MENU, "设备更新", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // These are two alternative update-complete bodies. Each puts its second sentence on a
            // new line with \n.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0101", "更新完成，应用程序将关闭。\n请拨动 bootloader 开关以重启设备。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0102", "更新完成，应用程序将关闭。\n设备已重启。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // This is the warning title, keyed by GROUP_LEVELS_PRESETS_SOURCES_DISPLAY. Its bodies
            // are 0201–0215.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "警告", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0201", "这是最远的扬声器。\n请设置新的距离以减少延迟。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0202", "这是相对默认设置所允许的最大提前量。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0203", "您已更改当前聆听位置，并为当前存储设置了新的距离。\n是否重置为之前的数值？", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0204", "此操作可能会修改当前的 DSP 设置。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The quoted '是' must match button 9902 in GROUP_BUTTONS.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0205", "此操作将覆盖当前设备设置。\n按 '是' 继续。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0206", "此操作将重置当前设置。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0207", "编码器位置未设为 0。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0208", "文件版本与当前软件版本不匹配。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0209", "此操作将把当前存储重置为默认设置。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0210", "此操作可能存在危险，是否继续？", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0211", "文件与当前设备不匹配。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0212", "该文件由较旧的软件版本创建，请检查设备设置。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0213", "必须选择 MASTER 输入。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0214", "设备固件版本 FW 与当前软件版本 SW 不匹配。\n请登录 www.device-portal.example 下载最新的 SW & FW 版本。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0215", "文件的输出配置与设备配置不匹配。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // This is the error title, keyed by GROUP_CHANNELS. Its bodies 0301–0309 use the large
            // size (14) instead of medium.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CHANNELS, "错误", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0301", "Bootloader 错误", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0302", "文件错误", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0303", "固化错误", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0304", "恢复出厂设置错误", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0305", "设置载入错误", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0306", "设备写入错误", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0307", "设备读取错误", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0308", "通信错误", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0309", "刷新图形界面时出错", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The remaining titles are keyed by GROUP_CROSSOVER, GROUP_EQUALIZER, GROUP_WIZARD,
            // GROUP_WINDOWS and GROUP_MESSAGES. Each is followed by its own numbered bodies.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CROSSOVER, "固化", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0401", "关闭应用程序前是否将当前设置写入设备？", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_EQUALIZER, "同步", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0501", "请选择同步模式...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WIZARD, "诊断", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0601", "诊断文件已保存到桌面。", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WINDOWS, "在线请求", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // The online bodies differ in size. 0701, 0801 and 0802 use the huge title size (18),
            // while 0803 uses normal (10).
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0701", "连接错误。", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MESSAGES, "在线更新", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0801", "没有可用的更新。", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0802", "远程服务器错误。", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0803", "有适用于您设备的软件或更新。\n是否要下载？", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // These are the shared dialog buttons 9901–9908 at normal size. 9905 has the same text
            // as wizard button 0102 but is a separate key.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9901", "关闭", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9902", "是", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9903", "否", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9904", "确定", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9905", "取消", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9906", "保存", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9907", "读取设备", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9908", "写入设备", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The pack is returned as built, with Items in the order of the Add calls above.
            return lang;
        }
    }
}
