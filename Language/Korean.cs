/*
 * Builds one Korean language pack in memory. A single static factory creates a LanguagePack and
 * fills its Items with LabelItem entries. Each entry pairs a group, a key, the text to show, a
 * font family and a font size. The group constants come through the static import of
 * Language.Polish, so this pack uses the same group identifiers as that class. Keys are digit
 * strings that grow by two digits per level of nesting, so "0204" heads "020401" to "020404". Each
 * call returns a new pack, and the only state shared between calls is the private constants that
 * fix fonts and sizes in one place.
 */
using System;
using static Language.Polish;

namespace Language
{
    /// <summary>
    /// The built-in Korean pack: the same groups, keys and font sizes as English.cs.
    /// </summary>
    public static class Korean
    {
        /// <summary>
        /// Family used by nearly every entry below. Only the display-group entries under keys 0501
        /// and 0601 to 0603 pass a different family.
        /// </summary>
        private const String DEFAULT_FONTFAMILY = "Malgun Gothic";
        /// <summary>
        /// Used by exactly one entry, display key 0501, which it pairs with the row-1 size of 20.
        /// </summary>
        private const String QUALENIA_FONTFAMILY = "Qualenia";
        /// <summary>
        /// Used by the three display entries 0601 to 0603 together with the row-2 size. Those texts
        /// therefore render in a different face from the same texts under GROUP_MENU keys 0601 to
        /// 0603, which use the default family and the menu size.
        /// </summary>
        private const String APBIT_FONTFAMILY = "APbit Bold";
        private const String DISPLAY_FONTFAMILY = "Malgun Gothic";
        private const String NULL_FONTFAMILY = "null";

        /// <summary>
        /// Every GROUP_MENU entry takes this size. The button size below holds the same value of 12
        /// but is a separate constant, so either one can change without moving the other.
        /// </summary>
        private const double DEFAULT_MENU_FONTSIZE = 12;
        /// <summary>
        /// Only the wizard navigation buttons, GROUP_WIZARD keys 0101 to 0107, use this size. The
        /// GROUP_BUTTONS entries at the end use the normal size of 10 instead.
        /// </summary>
        private const double DEFAULT_BUTTON_FONTSIZE = 12;

        /// <summary>
        /// Row sizes used only in the display group. Row 1 (20) is for key 0501, row 2 (16) for
        /// 0601 to 0603, row 3 (12) for the status entries 0401 to 0404, row 4 (12) for 0701 and
        /// 0801, row 5 (10) for 0901 and row 6 (12) for 1001. Rows 3, 4 and 6 hold equal values but
        /// stay separate, so one row can be resized alone.
        /// </summary>
        private const double DEFAULT_DISPLAY_ROW1_FONTSIZE = 20;
        private const double DEFAULT_DISPLAY_ROW2_FONTSIZE = 16;
        private const double DEFAULT_DISPLAY_ROW3_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW4_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW5_FONTSIZE = 10;
        private const double DEFAULT_DISPLAY_ROW6_FONTSIZE = 12;
        private const double DEFAULT_TINY_FONTSIZE = 7;
        /// <summary>
        /// The general size scale runs small 8, normal 10, medium 11, large 14 and huge 18. Small
        /// is for channel names. Normal is for crossover, equalizer, window and common button text.
        /// Medium is for most message bodies and most wizard step titles. Large is for wizard
        /// instructions and error lines. Huge is for message titles.
        /// </summary>
        private const double DEFAULT_SMALL_FONTSIZE = 8;
        private const double DEFAULT_NORMAL_FONTSIZE = 10;
        private const double DEFAULT_MEDIUM_FONTSIZE = 11;
        private const double DEFAULT_LARGE_FONTSIZE = 14;
        private const double DEFAULT_HUGE_FONTSIZE = 18;

        /// <summary>
        /// Takes no input and has no branches, so every call produces the same entries, appended
        /// group after group: menu, display, channels, crossover, equalizer, wizard, windows,
        /// messages and buttons. The same key string, such as 0101, appears in several groups with
        /// different text. A key therefore identifies an entry only together with its group.
        /// </summary>
        public static LanguagePack CreateKoreanLanguagePack()
        {
            // The pack is identified by the short code "kr" and by the language's name written in
            // Korean. The third string argument, "0", is passed to the constructor as written.
            LanguagePack lang = new LanguagePack("kr", "한국어", "0");

            // Each of the first six menu sections opens with a heading whose key slot holds a
            // group constant instead of a digit key. Here GROUP_MENU fills both slots, and items
            // 0101 to 0105 follow. The later headings use GROUP_LEVELS_PRESETS_SOURCES_DISPLAY,
            // GROUP_CHANNELS, GROUP_CROSSOVER, GROUP_EQUALIZER and GROUP_WIZARD as keys. If any of
            // those constants equalled a digit key already used in GROUP_MENU, two entries would
            // share the same group and key.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_MENU, "파일", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0101", "불러오기", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0102", "저장", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0103", "추가 설정 파일 (온라인)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0104", "환경 설정...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0105", "종료", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The second section holds items 0201 to 0204. The four load choices 020401 to 020404
            // nest under 0204 by appending two more digits to its key.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "메모리", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0201", "A를 B로 복사", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0202", "B를 A로 복사", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0203", "현재 메모리 초기화", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0204", "파일에서 메모리 불러오기", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020401", "A를 A로 불러오기", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020402", "A를 B로 불러오기", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020403", "B를 A로 불러오기", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020404", "B를 B로 불러오기", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // In the third section, 0302, 0303 and 0304 each own a set of six-digit choices.
            // 030201/030202 and 030301/030302 hold identical texts. Because their keys differ,
            // each submenu keeps its own entry, and one can be reworded without affecting the
            // other.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CHANNELS, "설정", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0301", "설정 마법사...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0302", "베이스 부스트 제어", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030201", "비활성", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030202", "활성", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0303", "디이퀄라이제이션", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030301", "비활성", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030302", "활성", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030303", "초기화", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0304", "작동 모드", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030401", "표준", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030402", "전문가", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0305", "감도...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0306", "입력 구성...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0307", "옵션...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Under 0401 and 0403 of the fourth section, children nest at six digits. The seven
            // children 040301 to 040307 differ only in their leading digit, so another one would
            // follow the pattern with key 040308.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CROSSOVER, "장치", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0401", "동기화", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040101", "장치에서 읽기", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040102", "장치에 쓰기", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0402", "장치 최종 저장", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0403", "구성 불러오기", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040301", "1 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040302", "2 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040303", "3 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040304", "4 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040305", "5 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040306", "6 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040307", "7 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0404", "펌웨어 업데이트...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0405", "공장 설정으로 초기화", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The fifth section is flat: items 0501 to 0508 have no six-digit children.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_EQUALIZER, "도움말", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0501", "도움말 (온라인)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0502", "튜토리얼 (온라인)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0503", "사용자 설명서 (온라인)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0504", "진단...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0505", "업데이트 확인 (온라인)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0506", "시작 시 업데이트 확인", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0507", "제품 등록 (온라인)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0508", "정보", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The sixth section lists the same three model texts as display keys 0601 to 0603.
            // These use the default family at the menu size of 12, while the display entries use
            // another family at 16.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_WIZARD, "오프라인", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0601", "AP8.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0602", "AP4.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0603", "AP5.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Keys 0701 to 0703 follow with no heading entry of their own, unlike the six sections
            // above. 0703 has two children, 070301 and 070302, whose texts are short upper-case
            // codes rather than Korean words.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0701", "Bass-Boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0702", "De-EQ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0703", "모드", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070301", "STD", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070302", "EXP", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // The display group starts here. The first two digits of each key select a block.
            // Block 01 holds short channel control captions at medium size, 02 the three source
            // names at large size, and 03 the two memory slots, also at large size.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0101", "solo", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0102", "mute", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0103", "link", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0104", "vol", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0105", "sub", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0201", "Master", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0202", "Optical", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0203", "Aux", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0301", "메모리 A", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0302", "메모리 B", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Block 04 holds the four connection states, all at the row-3 size of 12. They are
            // kept apart from the memory and source names at 14.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0401", "장치 연결됨", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0402", "부트로더 모드", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0403", "오프라인 모드", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0404", "장치 오류", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));

            // This is the only entry in block 05 and the only use of QUALENIA_FONTFAMILY. It is
            // set at the largest display size, 20.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0501", "qualenia", QUALENIA_FONTFAMILY, DEFAULT_DISPLAY_ROW1_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0601", "AP8.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0602", "AP4.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0603", "AP5.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));

            // Blocks 07 to 10 hold one caption each. The trailing space in each stored text
            // belongs to the label, so anything placed directly after it starts one space later.
            // Row 5 gives 0901 a size of 10, smaller than the 12 of its neighbours.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0701", "fw: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0801", "drc: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0901", "sn: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW5_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "1001", "bl: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW6_FONTSIZE));

            // These four channel entries carry no text and differ from one another only in font
            // size: small (8), normal (10), medium (11) and large (14), in key order 0001 to 0004.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0001", "", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0002", "", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0003", "", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0004", "", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Key 0101 is a caption at normal size. Keys 1001 to 1004 name driver bands and the
            // 11xx keys name speaker positions and aux inputs, all at the small size of 8. The
            // entries are written out of numeric order, 1003 before 1001, with no effect on the
            // keys themselves.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0101", "채널 선택", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1003", "트위터", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1002", "미드하이", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1001", "미드레인지", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1004", "우퍼", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1128", "프론트 좌", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1130", "프론트 우", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1148", "리어 좌", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1150", "리어 우", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1160", "센터", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1180", "서브우퍼", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1188", "서브우퍼 좌", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1190", "서브우퍼 우", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1101", "aux/L", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1110", "aux/R", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));

            // Crossover block 01 holds filter settings; block 02 holds distance and delay captions
            // with unit labels. 0206 and 0207 carry the same text under separate keys, so each can
            // be changed on its own.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0101", "필터 유형", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0102", "필터 모델", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0103", "Lo-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0104", "Hi-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0105", "Lo-P 기울기", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0106", "Hi-P 기울기", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0107", "위상 반전", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0108", "크로스오버 L/R 링크", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0201", "거리 설정", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0202", "딜레이", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0203", "미세 조정", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0204", "in", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0205", "cm", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0206", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0207", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Equalizer labels, all at normal size. 0104 and 0105 share a leading word, and 0105
            // extends it with a plus sign and the EQ abbreviation.
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0101", "플랫", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0102", "EQ 바이패스됨", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0103", "L/R 링크됨", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0104", "필터", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0105", "필터+EQ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0106", "이퀄라이저", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The wizard navigation buttons use the button size of 12, larger than the common
            // dialog buttons at 10. Later wizard texts quote the labels of 0103, 0104, 0105 and
            // 0106 inside their instructions, so renaming a button here means editing those
            // strings too.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0101", "시작", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0102", "취소", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0103", "다음", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0104", "뒤로", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0105", "건너뛰기", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0106", "실행", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0107", "종료", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));

            // Each wizard step has a four-digit title key, 02NN, mostly at medium size. Its body
            // texts follow at six-digit keys 02NN01 and onward, mostly at large size.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0201", "설정 마법사", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020101", "이 마법사가 장치 설정 과정을 안내합니다.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0202", "입력 구성", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020201", "입력 구성을 선택하십시오", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // 020202 has three eight-digit children, 02020201 to 02020203. Its text is also used
            // by the windows entry 0902, so the two can drift apart if only one is edited.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020202", "SUB 가져올 위치", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020201", "프론트", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020202", "리어", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020203", "프론트 + 리어", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0203", "입력 레벨 설정", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Escaped quotes and \n sequences are stored as real quote and newline characters.
            // Each of the four numbered steps ends in a newline, including the last. Step 4 quotes
            // the label of wizard button 0106, and must match it for the instruction to name the
            // right button.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020301", "1) 차량의 CD 플레이어에 \"설정 CD\"를 넣습니다. 트랙 1을 재생합니다.\n2) 모든 톤 컨트롤을 0으로, 밸런스와 페이더를 0으로 설정합니다.\n3) 플레이어 볼륨을 왜곡 없는 최대 레벨로 설정합니다.\n4) '실행'을 누릅니다.\n", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020302", "장치가 자동 보정을 수행하는 동안 기다리십시오.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020303", "처리 중...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // This body quotes the labels of buttons 0103 and 0104. The first line lists three
            // indicator states separated by commas before the two instruction lines.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020304", "녹색 = 정상, 빨간색 = 왜곡, 꺼짐 = 너무 작음\n계속하려면 '다음'을 누르십시오.\n다시 시작하려면 '뒤로'를 누르십시오.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // These two bodies use medium rather than large size. Each begins with a short heading
            // line ended by \n, followed by the explanation. 020306 adds a second \n before a
            // warning line.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020305", "0dB 기준 설정\n왜곡 없는 최대 볼륨이 0dBFS가 되도록 입력 감도를 설정합니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020306", "음악 설정\n평균적인 음악 감상 레벨에 맞게 입력 감도를 설정합니다.\n경고: 재생 볼륨은 일반적으로 더 높아지지만 0dBFS 부근으로 노멀라이즈된 트랙에서는 왜곡이 발생할 수 있습니다. 소스 볼륨을 낮추거나 감도를 수동으로 조정하십시오.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0204", "디이퀄라이제이션", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Quotes the labels of wizard buttons 0106 and 0105. The entries below reuse 0104
            // (020404) and 0103 (020406, 020407) the same way.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020401", "CD 플레이어를 트랙 2로 전환하고 '실행'을 눌러 플레이어의 신호 레벨을 확인합니다...\n절차를 건너뛰려면 '건너뛰기'를 누르십시오.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020402", "장치가 절차를 완료할 때까지 기다리십시오...\n절차 중에는 소스 볼륨을 변경하거나 케이블을 분리하지 마십시오.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020403", "처리 중", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020404", "신호가 너무 낮습니다. 다시 시작하려면 '뒤로'를 누르십시오.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020405", "분석 중...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020406", "플레이어 신호가 이퀄라이즈되어 디이퀄라이저가 활성화되었습니다.\n계속하려면 '다음'을 누르십시오.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020407", "플레이어 신호가 이퀄라이즈되지 않았습니다.\n계속하려면 '다음'을 누르십시오.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020408", "신호가 너무 낮아 음장 분석이 잘못될 수 있습니다", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The title size is the literal 13, between the medium (11) and large (14) constants.
            // Changing those constants leaves this entry at 13.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0205", "앰프 출력 구성", DEFAULT_FONTFAMILY, 13));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020501", "외부 앰프를 선택하십시오 (AP4.9bit - AP5.9bit 전용)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020502", "출력 구성도", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020503", "모델", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020504", "AP1D 또는 기타 베이스 앰프 (옵션)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Titles 0206 and 0207 use the large size of 14, while the other step titles sit at 11
            // or 13.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0206", "스피커 연결 구성", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020601", "사용 가능한 스피커와 패시브 크로스오버를 선택하십시오. 브리지 모드로 사용할 채널을 체크하십시오.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0207", "출력 구성", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020701", "채널 번호 설정", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Final step: title 0208 at medium size and one completion line at 020801 at large
            // size.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0208", "완료", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020801", "장치 설정이 완료되었습니다!", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The window titles in GROUP_WINDOWS reuse group constants as keys:
            // GROUP_LEVELS_PRESETS_SOURCES_DISPLAY here, then GROUP_CHANNELS, GROUP_CROSSOVER and
            // GROUP_WINDOWS. Progress and error lines for the update window follow at keys 0201 to
            // 0204.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "장치 업데이트", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0201", "데이터 쓰는 중...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0202", "펌웨어 쓰는 중...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0203", "장치 재시작 중...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0204", "업데이트 오류", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CHANNELS, "진단", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Window key 0401 and its neighbour 0402 sit next to this title. The same title text
            // appears again under GROUP_WINDOWS with key GROUP_WINDOWS, as separate entries that
            // can be changed independently.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CROSSOVER, "옵션", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0401", "언어", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0402", "언어 팩 다운로드 (온라인)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Write and read window titles 0501 and 0502 each have one progress line at 050101 and
            // 050201. 060101 stands alone, with no 0601 title entry in this group.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0501", "쓰기", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050101", "장치에 설정 쓰는 중...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0502", "읽기", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050201", "장치에서 설정 읽는 중...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "060101", "현재 입력 구성", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_WINDOWS, "옵션", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The options block 07 has sections 0701 to 0705, each with six-digit settings. The
            // eight-digit keys nest choices under a setting, so 07010101/07010102 belong to 070101
            // and 07010201 to 07010205 belong to 070102. 07010202 and 07010204 carry the same text
            // under different keys.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0701", "신호", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070101", "SPEAKER DC로 켜기 (ART)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070102", "SIGNAL PRESENCE로 켜기 (AST)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070103", "옵티컬 커넥터 기능 선택", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070104", "입력 선택", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070105", "활성화", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010101", "비활성", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010102", "활성", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010201", "옵티컬", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010202", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010203", "MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010204", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010205", "MASTER 및 AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0702", "시간", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The unit of each time setting is written inside its label text, such as sec or min.
            // Changing a unit therefore means editing the label string; no size or key changes.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070201", "리모트 출력 지연 (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070202", "음소거 지연 (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070203", "웨이크업 지연 (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070204", "아날로그 입력 절전 시간 (min)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0703", "Master 우선", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // 070302 owns four choices at 07030201 to 07030204. Like the signal choices, their
            // texts repeat words already used elsewhere in this group.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070301", "MASTER 볼륨 활성화", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070302", "헤드유닛 신호 음소거 활성", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030201", "비활성", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030202", "옵티컬", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030203", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030204", "옵티컬 및 AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070303", "복귀 지연 (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070304", "체크하여 master 활성 볼륨 듣기", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0704", "소비 전력", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The power section has two settings and no eight-digit choices.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070401", "전류 제한 활성", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070402", "최대 소비 전류", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0705", "우선 메모리", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070501", "Master 입력의 우선 메모리", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070502", "옵티컬 입력의 우선 메모리", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070503", "AUX 입력의 우선 메모리", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Block 08 opens with an instruction at 0801 and two speaker-type choices, 080101 and
            // 080102. 0802 is a separate caption in the same block.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0801", "스피커 유형을 선택하고 BASS-BOOST 곡선 프로필을 설정하십시오", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080101", "서브우퍼", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080102", "우퍼", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0802", "제한 상태", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // The nine output configuration names sit at 090101 to 090109, and no 0901 entry
            // exists in this group. The texts are built from short position abbreviations joined
            // by plus signs.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090101", "F + R + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090102", "2웨이 F + R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090103", "F + R + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090104", "F + R + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090105", "F + R + C + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090106", "F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090107", "2웨이 F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090108", "2웨이 F + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090109", "2웨이 F + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0902", "SUB 가져올 위치", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1001", "준비됨", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1002", "작업 중...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1003", "구성 불러오는 중...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1004", "현재 구성 저장 중...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1005", "설정 마법사 실행 중...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1006", "장치 펌웨어 업데이트 중...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1007", "장치를 공장 설정으로 초기화 중...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1008", "장치에 쓰는 중...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1009", "장치 읽는 중...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1010", "장치 최종 저장 중...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MENU, "장치 업데이트", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // Two update-complete bodies. Each has two lines separated by \n, with an identical
            // first line.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0101", "업데이트가 완료되어 애플리케이션이 종료됩니다.\n부트로더 스위치를 전환하여 장치를 다시 시작하십시오.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0102", "업데이트가 완료되어 애플리케이션이 종료됩니다.\n장치가 다시 시작되었습니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Warning title, followed by bodies 0201 to 0215. Several of these split into two
            // lines with \n.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "경고", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0201", "가장 먼 스피커입니다.\n지연을 줄이려면 새 거리를 설정하십시오.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0202", "기본 설정에서 허용되는 최대 앞당김 값입니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0203", "현재 청취 위치를 변경하고 현재 메모리에 새 거리를 설정했습니다.\n이전 값으로 재설정하시겠습니까?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0204", "이 작업은 현재 DSP 설정을 변경할 수 있습니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Quotes the label of common button 9902, so that button's text and this body must
            // change together.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0205", "이 작업은 현재 장치 설정을 덮어씁니다.\n계속하려면 '예'를 누르십시오.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0206", "이 작업은 현재 설정을 초기화합니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0207", "인코더 위치가 0으로 설정되지 않았습니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0208", "파일 버전이 현재 소프트웨어 버전과 일치하지 않습니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0209", "이 작업은 현재 메모리를 기본 설정으로 초기화합니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0210", "이 절차는 위험할 수 있습니다. 계속하시겠습니까?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0211", "파일이 현재 장치와 일치하지 않습니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0212", "이 파일은 이전 소프트웨어 버전으로 만들어졌습니다. 장치 설정을 확인하십시오.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0213", "MASTER 입력을 선택해야 합니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Stored as one literal with no format placeholders. The letters FW and SW appear in
            // the text as written, and a \n splits the two sentences.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0214", "장치 펌웨어 버전 FW가 현재 소프트웨어 버전 SW와 일치하지 않습니다.\nwww.device-portal.example에 로그인하여 최신 SW & FW 버전을 다운로드하십시오.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0215", "파일의 출력 구성이 장치 구성과 일치하지 않습니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Error title followed by nine error lines, 0301 to 0309, all at the large size of 14
            // rather than the medium size used by the warning bodies.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CHANNELS, "오류", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0301", "부트로더 오류", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0302", "파일 오류", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0303", "최종 저장 오류", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0304", "공장 초기화 오류", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0305", "설정 불러오기 오류", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0306", "장치 쓰기 오류", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0307", "장치 읽기 오류", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0308", "통신 오류", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0309", "그래픽 인터페이스를 새로 고치는 중 오류가 발생했습니다", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Each of the next three titles has exactly one body line at medium size, keyed 0401,
            // 0501 and 0601.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CROSSOVER, "최종 저장", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0401", "애플리케이션을 닫기 전에 현재 설정을 장치에 쓰시겠습니까?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_EQUALIZER, "동기화", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0501", "동기화 모드를 선택하십시오...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WIZARD, "진단", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0601", "진단 파일이 바탕 화면에 저장되었습니다.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Unlike the other bodies in this group, 0701, 0801 and 0802 use the huge size of
            // their titles. Only 0803, which spans two lines, drops to the normal size of 10.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WINDOWS, "온라인 요청", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0701", "연결 오류.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // GROUP_MESSAGES fills both the group and key slots of this title, as GROUP_MENU and
            // GROUP_WINDOWS do for their own titles earlier.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MESSAGES, "온라인 업데이트", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0801", "사용 가능한 업데이트가 없습니다.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0802", "원격 서버 오류.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0803", "장치용 소프트웨어 또는 업데이트가 있습니다.\n다운로드하시겠습니까?", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Common dialog buttons 9901 to 9908, all at the normal size of 10. The text of 9905
            // matches wizard button 0102 and the text of 9906 matches menu entry 0102, but each is
            // a separate entry.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9901", "닫기", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9902", "예", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9903", "아니요", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9904", "확인", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9905", "취소", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9906", "저장", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9907", "장치 읽기", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9908", "장치 쓰기", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Returns the filled pack to the caller. Each call builds a new instance, so changes
            // made to one returned pack do not reach packs created by later calls.
            return lang;
        }
    }
}
