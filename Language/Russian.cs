/*
 * Builds the Russian language pack entirely in code. A single call creates a LanguagePack and
 * appends LabelItem entries to its Items collection; each entry carries a group, a key, the
 * Russian text, a font family and a font size. The group constants come from Language.Polish
 * through the static import, so both packs file entries under the same group identifiers. Every
 * size is taken from the private constants below except one literal. Nothing is read from disk and
 * no state is kept between calls, so each call constructs a new pack from scratch.
 */
using System;
using static Language.Polish;

namespace Language
{
    /// <summary>The built-in Russian pack: the same groups, keys and fonts as Polish.cs.</summary>
    public static class Russian
    {
        /// <summary>
        /// Font family for almost every entry. The exceptions are display key 0501 and display keys
        /// 0601 to 0603, which use the two families declared next.
        /// </summary>
        private const String DEFAULT_FONTFAMILY = "Segoe UI";
        /// <summary>
        /// Font family used by exactly one entry: display key 0501, shown at the row-1 size of 20.
        /// </summary>
        private const String QUALENIA_FONTFAMILY = "Qualenia";
        /// <summary>
        /// Font family used only by the three model-name entries 0601 to 0603 in the display group,
        /// all at the row-2 size of 16.
        /// </summary>
        private const String APBIT_FONTFAMILY = "APbit Bold";
        private const String DISPLAY_FONTFAMILY = "Segoe UI";
        private const String NULL_FONTFAMILY = "null";

        /// <summary>
        /// Size for every GROUP_MENU entry, headers and submenu items alike. It has the same value
        /// as the button size, but because they are separate constants, changing one leaves the
        /// other at 12.
        /// </summary>
        private const double DEFAULT_MENU_FONTSIZE = 12;
        /// <summary>
        /// Used only by the wizard navigation buttons 0101 to 0107. The GROUP_BUTTONS entries at
        /// the end of the method use the normal size of 10 instead.
        /// </summary>
        private const double DEFAULT_BUTTON_FONTSIZE = 12;

        /// <summary>
        /// Sizes for the device display rows, used only in GROUP_LEVELS_PRESETS_SOURCES_DISPLAY.
        /// Row 1 (20) is used by 0501, row 2 (16) by 0601 to 0603, row 3 (12) by the status texts
        /// 0401 to 0404, row 4 (12) by 0701 and 0801, row 5 (10) by 0901 and row 6 (12) by 1001.
        /// </summary>
        private const double DEFAULT_DISPLAY_ROW1_FONTSIZE = 20;
        private const double DEFAULT_DISPLAY_ROW2_FONTSIZE = 16;
        private const double DEFAULT_DISPLAY_ROW3_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW4_FONTSIZE = 12;
        private const double DEFAULT_DISPLAY_ROW5_FONTSIZE = 10;
        private const double DEFAULT_DISPLAY_ROW6_FONTSIZE = 12;
        private const double DEFAULT_TINY_FONTSIZE = 7;
        /// <summary>
        /// General scale, from small 8 through normal 10, medium 11 and large 14 to huge 18.
        /// Channel names use small. Crossover, equalizer, windows and most message texts use normal
        /// or medium. Wizard page bodies and error texts use large. Message box headers use huge.
        /// </summary>
        private const double DEFAULT_SMALL_FONTSIZE = 8;
        private const double DEFAULT_NORMAL_FONTSIZE = 10;
        private const double DEFAULT_MEDIUM_FONTSIZE = 11;
        private const double DEFAULT_LARGE_FONTSIZE = 14;
        private const double DEFAULT_HUGE_FONTSIZE = 18;

        /// <summary>
        /// Adds entries group by group: menu, display, channels, crossover, equalizer, wizard,
        /// windows, messages and buttons. Keys are digit strings in which each extra pair of digits
        /// nests under a shorter key. The same short key, such as 0101, appears in several groups,
        /// so a key is only unique together with its group. Within the menu and message groups,
        /// each section opens with a header entry whose key is a group constant.
        /// </summary>
        public static LanguagePack CreateRussianLanguagePack()
        {
            // The first argument is the ISO 639-1 code for Russian and the second is the
            // language's own name in Cyrillic. Every following line appends to this pack's Items,
            // so the pack must already hold a usable collection when it is constructed.
            LanguagePack lang = new LanguagePack("ru", "Русский", "0");

            // Header of the File section, keyed by GROUP_MENU itself. The 01xx items after it
            // belong to this section. The next five headers are keyed, in order, by
            // GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, GROUP_CHANNELS, GROUP_CROSSOVER,
            // GROUP_EQUALIZER and GROUP_WIZARD, and each is followed by items with the prefix 02
            // to 06 respectively.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_MENU, "Файл", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0101", "Загрузить", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0102", "Сохранить", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Texts marked "(онлайн)" tell the user that the item goes online. The same suffix
            // appears on several Help items and on the language-pack download label in the windows
            // group.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0103", "Другие файлы настроек (онлайн)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0104", "Параметры...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0105", "Выход", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Memory section header. GROUP_LEVELS_PRESETS_SOURCES_DISPLAY serves here as a key
            // inside GROUP_MENU, not as a group, so this entry belongs to the menu group and not
            // to the display entries filed under that constant later.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Память", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // A and B name the two memories that the display group labels as "Память A" and
            // "Память B" (keys 0301 and 0302). These two items copy one memory over the other.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0201", "Копировать A в B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0202", "Копировать B в A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0203", "Сбросить текущую память", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0204", "Загрузить память из файла", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Six-digit keys extend the digits of their parent item. 020401 to 020404 all begin
            // with 0204, the "load memory from file" item, and cover the four source-to-target
            // pairs: A to A, A to B, B to A and B to B.
            lang.Items.Add(new LabelItem(GROUP_MENU, "020401", "Загрузить A в A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020402", "Загрузить A в B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020403", "Загрузить B в A", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "020404", "Загрузить B в B", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Settings section header, keyed by GROUP_CHANNELS. The 03xx items below include three
            // submenus whose choices use six-digit keys with the prefixes 0302, 0303 and 0304.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CHANNELS, "Настройки", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0301", "Мастер настройки...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0302", "Управление усилением баса", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The Off and On texts are repeated under 030201/030202 and again under 030301/030302,
            // with no shared entry. Editing one pair leaves the other pair unchanged.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030201", "Выключено", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030202", "Включено", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0303", "Деэквализация", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030301", "Выключено", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030302", "Включено", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // The de-equalization submenu has a third choice, Reset (030303), which the bass-boost
            // submenu above does not have.
            lang.Items.Add(new LabelItem(GROUP_MENU, "030303", "Сброс", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0304", "Режим работы", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Standard and Expert mode names. The 0703 submenu further down labels the same two
            // choices with the short forms STD (070301) and EXP (070302).
            lang.Items.Add(new LabelItem(GROUP_MENU, "030401", "Стандартный", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "030402", "Экспертный", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0305", "Чувствительность...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0306", "Конфигурация входов...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0307", "Опции...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Device section header, keyed by GROUP_CROSSOVER. Under it, 040101 and 040102 read
            // from and write to the device, and 0402 finalizes it.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_CROSSOVER, "Устройство", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0401", "Синхронизация", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040101", "Прочитать из устройства", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040102", "Записать в устройство", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0402", "Финализировать устройство", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0403", "Загрузить конфигурацию", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Seven configuration choices under 0403. The leading digit of each text (1 to 7)
            // equals the last digit of its key; for example, 040305 shows "5 - nd".
            lang.Items.Add(new LabelItem(GROUP_MENU, "040301", "1 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040302", "2 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040303", "3 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040304", "4 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040305", "5 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040306", "6 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "040307", "7 - nd", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            // Firmware update and factory reset. The progress and error texts for these operations
            // sit in GROUP_WINDOWS (02xx) and GROUP_MESSAGES.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0404", "Обновление прошивки...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0405", "Сброс к заводским настройкам", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Help section header, keyed by GROUP_EQUALIZER. It covers the 05xx items. 0506 is a
            // start-up option rather than an action, judging by its text.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_EQUALIZER, "Справка", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0501", "Справка (онлайн)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0502", "Обучающие материалы (онлайн)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0503", "Руководство пользователя (онлайн)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0504", "Диагностика...", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0505", "Проверить обновления (онлайн)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0506", "Проверять обновления при запуске", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0507", "Зарегистрировать продукт (онлайн)", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0508", "О программе", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Offline section header, keyed by GROUP_WIZARD. Its three items keep the model names
            // in Latin letters, and these strings are identical to display keys 0601 to 0603.
            lang.Items.Add(new LabelItem(GROUP_MENU, GROUP_WIZARD, "Офлайн", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0601", "AP8.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0602", "AP4.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0603", "AP5.9bit", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Unlike sections 01 to 06, the 07xx entries have no header entry keyed by a group
            // constant before them. They hold short labels: Bass-Boost, De-EQ and Mode, with
            // STD/EXP as the choices under 0703.
            lang.Items.Add(new LabelItem(GROUP_MENU, "0701", "Bass-Boost", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0702", "De-EQ", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "0703", "Режим", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070301", "STD", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MENU, "070302", "EXP", DEFAULT_FONTFAMILY, DEFAULT_MENU_FONTSIZE));

            // Channel-strip toggles in the display group. They are kept as lowercase English words
            // at the medium size of 11 and are not translated.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0101", "solo", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0102", "mute", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0103", "link", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0104", "vol", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0105", "sub", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            // Source names Master, Optical and Aux at the large size of 14. These stay in Latin
            // letters, while the options window below spells the same inputs as "Оптический",
            // "AUX" and "MASTER".
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0201", "Master", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0202", "Optical", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0203", "Aux", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Labels for the two memories A and B, referred to by the menu items 0201, 0202 and
            // 020401 to 020404.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0301", "Память A", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0302", "Память B", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Connection states: connected, bootloader mode, offline mode and device error. All
            // four use the row-3 size of 12.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0401", "устройство подключено", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0402", "режим bootloader", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0403", "офлайн-режим", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0404", "ошибка устройства", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW3_FONTSIZE));

            // The only entry drawn in the second font family, at the largest display size of 20.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0501", "qualenia", QUALENIA_FONTFAMILY, DEFAULT_DISPLAY_ROW1_FONTSIZE));

            // Model names drawn in the third font family at the row-2 size of 16. Their text
            // matches menu items 0601 to 0603, which use the default family and the menu size
            // instead.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0601", "AP8.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0602", "AP4.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0603", "AP5.9bit", APBIT_FONTFAMILY, DEFAULT_DISPLAY_ROW2_FONTSIZE));

            // Short prefixes that end with a colon and a trailing space. The space is part of each
            // stored string. They use the row-4 size (12) for 0701 and 0801, the row-5 size (10)
            // for 0901 and the row-6 size (12) for 1001.
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0701", "fw: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0801", "drc: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW4_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "0901", "sn: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW5_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "1001", "bl: ", DEFAULT_FONTFAMILY, DEFAULT_DISPLAY_ROW6_FONTSIZE));

            // Four channel-group entries with empty text that differ only in size: 0001 small 8,
            // 0002 normal 10, 0003 medium 11 and 0004 large 14.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0001", "", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0002", "", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0003", "", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0004", "", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "0101", "ВЫБОР КАНАЛА", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Speaker-way names are added in the order 1003, 1002, 1001, 1004 rather than in
            // numeric order. Reordering these lines changes only their position in Items, never
            // their keys.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1003", "твитер", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1002", "СЧ-ВЧ", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1001", "мидрейндж", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1004", "вуфер", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // Speaker positions in left/right pairs at the small size of 8: front 1128/1130, rear
            // 1148/1150 and subwoofer 1188/1190. Centre (1160) and the single subwoofer (1180)
            // stand alone.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1128", "фронт левый", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1130", "фронт правый", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1148", "тыл левый", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1150", "тыл правый", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1160", "центр", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1180", "сабвуфер", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1188", "сабвуфер левый", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1190", "сабвуфер правый", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            // Aux inputs keep the Latin labels aux/L and aux/R rather than Russian words.
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1101", "aux/L", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CHANNELS, "1110", "aux/R", DEFAULT_FONTFAMILY, DEFAULT_SMALL_FONTSIZE));

            // Crossover parameters at the normal size of 10. Lo-P and Hi-P stay in Latin letters,
            // with "Hz" for the frequency labels and "крутизна" (slope) for the slope labels.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0101", "Тип фильтра", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0102", "Модель фильтра", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0103", "Lo-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0104", "Hi-P Hz", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0105", "Lo-P крутизна", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0106", "Hi-P крутизна", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0107", "Инверсия фазы", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0108", "Связь L/R кроссовера", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Time alignment labels: set distance, delay and fine tuning. 0204 and 0205 are the
            // inch and centimetre units. 0206 and 0207 both read "ms" under separate keys, so
            // either one can be changed alone.
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0201", "Задать расстояние", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0202", "Задержка", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0203", "Точная настройка", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0204", "in", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0205", "cm", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0206", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_CROSSOVER, "0207", "ms", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Equalizer labels at the normal size of 10. The last three, Filter, Filter+EQ and
            // Equalizer, are three variants of the same view.
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0101", "Линейно", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0102", "EQ в обходе", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0103", "L/R связаны", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0104", "Фильтр", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0105", "Фильтр+EQ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_EQUALIZER, "0106", "Эквалайзер", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Wizard navigation buttons at the button size of 12. Both 0101 "Старт" and 0106
            // "Пуск" mean start, but they are distinct keys. Page texts below quote 0103, 0104,
            // 0105 and 0106 by their exact wording, so renaming a button means editing those
            // quotes too.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0101", "Старт", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0102", "Отмена", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0103", "Далее", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0104", "Назад", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0105", "Пропустить", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0106", "Пуск", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0107", "Завершить", DEFAULT_FONTFAMILY, DEFAULT_BUTTON_FONTSIZE));

            // Each wizard page has a four-digit 02xx title at medium 11 and six-digit 02xxyy body
            // texts at large 14. Titles 0205, 0206 and 0207 break from medium: 0205 uses 13, and
            // 0206 and 0207 use 14.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0201", "Мастер настройки", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020101", "Этот мастер проведёт вас через процесс настройки устройства.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0202", "Конфигурация входов", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020201", "Выберите конфигурацию входов", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020202", "Взять SUB с", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Eight-digit keys extend 020202, the "take SUB from" prompt. The three choices are
            // front, rear, and front plus rear.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020201", "ФРОНТ", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020202", "ТЫЛ", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "02020203", "ФРОНТ + ТЫЛ", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0203", "Настройка уровня входа", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The embedded \n splits the four numbered steps onto separate lines, and \" puts
            // literal double quotes around Setup CD. The text ends with a newline after step 4.
            // Step 4 names the "Пуск" button, whose label is wizard key 0106.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020301", "1) Вставьте \"Setup CD\" в CD-проигрыватель автомобиля. Воспроизведите трек 1.\n2) Установите все регуляторы тембра на 0; установите баланс и фейдер на 0.\n3) Установите громкость проигрывателя на максимальный уровень без искажений.\n4) Нажмите 'Пуск'.\n", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020302", "Подождите, пока устройство автоматически выполнит автокалибровку.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020303", "Обработка...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // Explains the three indicator colours, then quotes "Далее" (0103) and "Назад" (0104)
            // exactly as the buttons read.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020304", "ЗЕЛЁНЫЙ = ok, КРАСНЫЙ = искажения, НЕ ГОРИТ = слишком тихо\nНажмите 'Далее', чтобы продолжить.\n'Назад', чтобы начать заново.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            // The two calibration choices use medium 11, unlike the large 14 of the other 0203
            // bodies. Each puts a short title before the first \n and an explanation after it.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020305", "Настройка по опорному уровню 0dB\nУстанавливает чувствительность входа так, чтобы максимальная громкость без искажений соответствовала 0dBFS.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020306", "музыкальная настройка\nУстанавливает чувствительность входа для среднего уровня прослушивания музыки.\nВНИМАНИЕ: громкость воспроизведения в целом будет выше, но на треках, нормализованных около 0dBFS, возможны искажения. Уменьшите громкость источника или настройте чувствительность вручную.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0204", "Деэквализация", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Quotes the buttons "Пуск" (0106) and "Пропустить" (0105). The later texts in this
            // page quote "Назад" and "Далее".
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020401", "Переключите CD-проигрыватель на трек 2 и нажмите 'Пуск', чтобы проверить уровни сигналов проигрывателя...\nНажмите 'Пропустить', чтобы пропустить процедуру.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020402", "Пожалуйста, подождите, пока устройство завершит процедуру...\nВо время процедуры не изменяйте громкость источника и не отключайте кабели.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020403", "Обработка", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020404", "Слишком слабый сигнал, нажмите 'Назад', чтобы начать заново.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020405", "Выполняется анализ...", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020406", "Сигналы проигрывателя выровнены, деэквалайзер включён.\nНажмите 'Далее', чтобы продолжить.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020407", "Сигналы проигрывателя НЕ выровнены.\nНажмите 'Далее', чтобы продолжить.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020408", "Сигнал слишком СЛАБЫЙ, анализ звуковой сцены может быть неверным", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // The literal 13 sits between medium (11) and large (14) and is tied to no constant.
            // Changing the size constants therefore leaves this title at 13.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0205", "Конфигурация выходов усилителя", DEFAULT_FONTFAMILY, 13));
            // The text itself limits the choice to two of the three model names listed in the
            // Offline menu.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020501", "Выберите внешний усилитель (только AP4.9bit - AP5.9bit)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020502", "Схема конфигурации выходов", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020503", "Модель", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020504", "AP1D или другой басовый усилитель (опция)", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Page titles 0206 and 0207 use the large size of 14, while the other wizard titles
            // use medium 11 or the literal 13.
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0206", "Конфигурация подключения динамиков", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020601", "Выберите имеющиеся динамики и пассивные кроссоверы. Отметьте каналы, которые вы хотите использовать в мостовом режиме.", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0207", "Конфигурация выходов", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020701", "Задайте номера каналов", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WIZARD, "0208", "Завершение", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WIZARD, "020801", "Настройка устройства завершена!", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            // Window titles in GROUP_WINDOWS are keyed by group constants.
            // GROUP_LEVELS_PRESETS_SOURCES_DISPLAY titles the device update window, GROUP_CHANNELS
            // diagnostics, and GROUP_CROSSOVER and GROUP_WINDOWS each carry an "Опции" title under
            // a different key.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "Обновление устройства", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Update progress steps at medium 11, followed by the update error text 0204 at normal
            // 10.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0201", "Запись данных...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0202", "Запись прошивки...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0203", "Перезапуск устройства...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0204", "Ошибка обновления", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CHANNELS, "Диагностика", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_CROSSOVER, "Опции", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Language choice label and the label for downloading another pack. Both sit under
            // 04xx at normal 10.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0401", "Язык", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0402", "скачать языковой пакет (онлайн)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Write and read titles. Each has a six-digit progress text that extends its key:
            // 050101 under 0501 and 050201 under 0502.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0501", "Запись", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050101", "Запись настроек в устройство...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0502", "Чтение", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "050201", "Чтение настроек из устройства...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Label for the current input layout. No four-digit 0601 entry appears in this list.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "060101", "Текущая конфигурация входов", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, GROUP_WINDOWS, "Опции", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // The options window's 07xx headings are Signals, Time, Master priority, Power and
            // Preferred memory. Each is followed by six-digit labels that extend its key.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0701", "Сигналы", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070101", "Включение по SPEAKER DC (ART)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070102", "Включение по SIGNAL PRESENCE (AST)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070103", "Выбор функции ОПТИЧЕСКОГО разъёма", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070104", "Выбор входа", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070105", "Включить", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Eight-digit keys extend a six-digit label. 07010101/02 (Off/On) begin with 070101,
            // and 07010201 to 07010205 begin with 070102. 07010202 and 07010204 both read "AUX"
            // under separate keys.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010101", "Выключено", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010102", "Включено", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010201", "Оптический", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010202", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010203", "MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010204", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07010205", "MASTER и AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0702", "Время", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Units are written into the texts themselves: "sec" for the three delays and "min"
            // for the analogue-input sleep time.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070201", "Задержка выхода Remote (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070202", "Задержка приглушения (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070203", "Задержка пробуждения (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070204", "Время до перехода в сон для аналогового входа (min)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0703", "Приоритет Master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070301", "Включение громкости MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070302", "Приглушение по сигналу головного устройства включено", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Choices for 070302, whose digits they extend: off, optical, AUX, or optical and AUX.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030201", "Выключено", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030202", "Оптический", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030203", "AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "07030204", "Оптический и AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070303", "Задержка возврата (sec)", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070304", "отметьте, чтобы прослушать громкость включения MASTER", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0704", "Энергопотребление", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Current-limit toggle and maximum current label under the Power heading 0704.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070401", "Ограничение тока включено", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070402", "Максимальный потребляемый ток", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0705", "Предпочтительная память", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Preferred-memory labels, one for each input: Master, optical and AUX.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070501", "Предпочтительная память входа Master", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070502", "Предпочтительная память оптического входа", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "070503", "Предпочтительная память входа AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Bass-boost window prompt. The two six-digit choices, subwoofers and woofers, are
            // upper-case.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0801", "Выберите тип динамика и задайте профиль кривой BASS-BOOST", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080101", "САБВУФЕРЫ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "080102", "ВУФЕРЫ", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0802", "Состояние ограничения", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Input layout names under 0901. F, R, C, SUB and AUX stay as Latin abbreviations, and
            // only "2-полосная" (two-way) is translated.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090101", "F + R + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090102", "2-полосная F + R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090103", "F + R + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090104", "F + R + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090105", "F + R + C + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090106", "F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090107", "2-полосная F + AUX", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090108", "2-полосная F + SUB L/R", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "090109", "2-полосная F + SUB", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Lower-case "взять SUB с". The wizard's 020202 holds the same words with a capital
            // first letter, as a separate entry in another group.
            lang.Items.Add(new LabelItem(GROUP_WINDOWS, "0902", "взять SUB с", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Status-line texts 1001 to 1010 at normal 10, covering idle, busy and each
            // long-running operation.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1001", "Готово", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1002", "Занято...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1003", "Загрузка конфигурации...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1004", "Сохранение текущей конфигурации...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1005", "Выполняется мастер настройки...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1006", "Обновление прошивки устройства...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1007", "Сброс устройства к заводским настройкам...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1008", "Запись в устройство...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1009", "Чтение из устройства...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "1010", "Финализация устройства...", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            // Message box headers are keyed by group constants at huge 18, each followed by its
            // 0Nxx texts. GROUP_MENU pairs with 01, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY with 02,
            // GROUP_CHANNELS with 03, GROUP_CROSSOVER with 04, GROUP_EQUALIZER with 05,
            // GROUP_WIZARD with 06, GROUP_WINDOWS with 07 and GROUP_MESSAGES with 08.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MENU, "ОБНОВЛЕНИЕ УСТРОЙСТВА", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            // The two update-complete texts differ after the \n. 0101 asks the user to flip the
            // bootloader switch to restart the device, and 0102 states that the device has
            // restarted.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0101", "Обновление завершено, приложение будет закрыто.\nПереключите переключатель bootloader, чтобы перезапустить устройство.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0102", "Обновление завершено, приложение будет закрыто.\nУстройство перезапущено.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_LEVELS_PRESETS_SOURCES_DISPLAY, "ВНИМАНИЕ", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // Warning texts at medium 11 under the "ВНИМАНИЕ" header. 0201 and 0202 are limits on
            // speaker distance and delay.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0201", "Это самый дальний динамик.\nЗадайте новое расстояние, чтобы уменьшить задержку.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0202", "Это максимально допустимое опережение относительно настройки по умолчанию.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0203", "Вы изменили текущую точку прослушивания и задали новые расстояния для текущей памяти.\nВосстановить прежние значения?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0204", "Эта операция может изменить текущие настройки DSP.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // Quotes "Да", which matches the text of button 9902 in GROUP_BUTTONS.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0205", "Эта операция перезапишет текущие настройки устройства.\nНажмите 'Да', чтобы продолжить.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0206", "Эта операция сбрасывает текущие настройки.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0207", "Положение энкодера не установлено на 0.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0208", "Версия файла не соответствует текущей версии программы.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0209", "Эта операция сбросит текущую память к настройкам по умолчанию.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0210", "Процедура может быть опасной, продолжить?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0211", "Файл не соответствует текущему устройству.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0212", "Файл создан в более старой версии программы, проверьте настройки устройства.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0213", "Необходимо выбрать вход MASTER.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            // The \n separates the firmware/software mismatch notice from the download
            // instruction. FW and SW stay in Latin letters.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0214", "Версия прошивки устройства FW не соответствует текущей версии программы SW.\nВойдите на www.device-portal.example, чтобы скачать последнюю версию SW & FW.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0215", "Конфигурация выходов в файле не соответствует конфигурации устройства.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CHANNELS, "ОШИБКА", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // Error texts at large 14 under the "ОШИБКА" header, one for each failing operation,
            // from bootloader through to the interface update.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0301", "Ошибка bootloader", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0302", "Ошибка файла", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0303", "Ошибка финализации", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0304", "Ошибка сброса к заводским настройкам", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0305", "Ошибка загрузки настроек", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0306", "Ошибка записи в устройство", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0307", "Ошибка чтения из устройства", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0308", "Ошибка связи", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0309", "Произошла ошибка при обновлении графического интерфейса", DEFAULT_FONTFAMILY, DEFAULT_LARGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_CROSSOVER, "ФИНАЛИЗАЦИЯ", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // Question asked before the application closes. The answer comes from the yes/no
            // buttons in GROUP_BUTTONS.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0401", "Записать текущие настройки в устройство перед закрытием приложения?", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_EQUALIZER, "СИНХРОНИЗАЦИЯ", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0501", "Выберите режим синхронизации...", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WIZARD, "ДИАГНОСТИКА", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0601", "Файл диагностики сохранён на рабочем столе.", DEFAULT_FONTFAMILY, DEFAULT_MEDIUM_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_WINDOWS, "ОНЛАЙН-ЗАПРОС", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            // 0701, 0801 and 0802 use huge 18, the same size as the headers, while 0803 drops to
            // normal 10 because it holds two lines split by \n.
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0701", "Ошибка соединения.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));

            lang.Items.Add(new LabelItem(GROUP_MESSAGES, GROUP_MESSAGES, "ОНЛАЙН-ОБНОВЛЕНИЕ", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0801", "Обновлений нет.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0802", "Ошибка удалённого сервера.", DEFAULT_FONTFAMILY, DEFAULT_HUGE_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_MESSAGES, "0803", "Для вашего устройства доступна программа или обновление.\nХотите скачать?", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Generic dialog buttons 99xx at normal 10. 9905 repeats wizard key 0102 "Отмена", and
            // 9908 repeats menu key 040102 "Записать в устройство", but each is a separate entry.
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9901", "Закрыть", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9902", "Да", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9903", "Нет", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9904", "Ok", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9905", "Отмена", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9906", "Сохранить", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9907", "Считать с устройства", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));
            lang.Items.Add(new LabelItem(GROUP_BUTTONS, "9908", "Записать в устройство", DEFAULT_FONTFAMILY, DEFAULT_NORMAL_FONTSIZE));

            // Hands back the pack with every entry already added. The method performs no further
            // steps after building it.
            return lang;
        }
    }
}
