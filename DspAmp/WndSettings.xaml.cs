/*
 * Runs a modal settings window that loads a device configuration into combo boxes and a few check
 * boxes, and writes the edits back only when OK is pressed. The constructor localizes every label
 * through the language pack and fills the boxes from the static tables, with sizes that depend on
 * the device revision and on whether an aux input exists. It then selects the stored values and
 * only afterwards attaches the handlers. Selection handlers keep the speaker, signal and optical
 * turn-on choices from conflicting, and enable or clear the dependent return delay, current draw
 * and aux preset controls. While the preview box is checked, the chosen master level is sent live
 * through Message.MsgMasterVolume, and switching tabs, unchecking, OK and Cancel send the earlier
 * volume back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DspAmp
{
	/// <summary>
	/// Interaction logic for WndSettings.xaml
	/// </summary>
	public partial class WndSettings : System.Windows.Window
	{
		/// <summary>
		/// Entries 0 to 10 pair each position with the same number and label; RemOutDelay lists
		/// only entries 0 to 6.
		/// </summary>
		private static MyComboboxItem[] timeouts_off_sec = {
			new MyComboboxItem(0, 0, "0"),
			new MyComboboxItem(1, 1, "1"),
			new MyComboboxItem(2, 2, "2"),
			new MyComboboxItem(3, 3, "3"),
			new MyComboboxItem(4, 4, "4"),
			new MyComboboxItem(5, 5, "5"),
			new MyComboboxItem(6, 6, "6"),
			new MyComboboxItem(7, 7, "7"),
			new MyComboboxItem(8, 8, "8"),
			new MyComboboxItem(9, 9, "9"),
			new MyComboboxItem(10, 10, "10")
		};

		/// <summary>
		/// Labels run four above the numbers, so entry 3 reads "7"; MuteDelay takes entries 3 to 6,
		/// showing 7 to 10 while the numeric arguments are 3 to 6.
		/// </summary>
		private static MyComboboxItem[] timeouts_on_sec = {
			new MyComboboxItem(0, 0, "4"),
			new MyComboboxItem(1, 1, "5"),
			new MyComboboxItem(2, 2, "6"),
			new MyComboboxItem(3, 3, "7"),
			new MyComboboxItem(4, 4, "8"),
			new MyComboboxItem(5, 5, "9"),
			new MyComboboxItem(6, 6, "10"),
			new MyComboboxItem(7, 7, "11"),
			new MyComboboxItem(8, 8, "12"),
			new MyComboboxItem(9, 9, "13"),
			new MyComboboxItem(10, 10, "14")
		};

		/// <summary>
		/// WakeDelay lists entries 0 to 5 of this table.
		/// </summary>
		private static MyComboboxItem[] delay_sec = {
			new MyComboboxItem(0, 0, "0"),
			new MyComboboxItem(1, 1, "1"),
			new MyComboboxItem(2, 2, "2"),
			new MyComboboxItem(3, 3, "3"),
			new MyComboboxItem(4, 4, "4"),
			new MyComboboxItem(5, 5, "5"),
			new MyComboboxItem(6, 6, "6"),
			new MyComboboxItem(7, 7, "7"),
			new MyComboboxItem(8, 8, "8"),
			new MyComboboxItem(9, 9, "9"),
			new MyComboboxItem(10, 10, "10")
		};

		/// <summary>
		/// Unlike the other time tables, the second number and the label start at 2, so position 0
		/// shows "2"; whichever number is used, it fits the three bits BtnOk_Click packs it into.
		/// </summary>
		private static MyComboboxItem[] return_delay_sec = {
			new MyComboboxItem(0, 2, "2"),
			new MyComboboxItem(1, 3, "3"),
			new MyComboboxItem(2, 4, "4"),
			new MyComboboxItem(3, 5, "5"),
			new MyComboboxItem(4, 6, "6"),
			new MyComboboxItem(5, 7, "7")
		};

		/// <summary>
		/// Entry 0 is labelled OFF, and after 5 the steps jump to 10, 15 and 20, so position and
		/// number differ from entry 6 on.
		/// </summary>
		private static MyComboboxItem[] timeouts_min = {
			new MyComboboxItem(0, 0, "OFF"),
			new MyComboboxItem(1, 1, "1"),
			new MyComboboxItem(2, 2, "2"),
			new MyComboboxItem(3, 3, "3"),
			new MyComboboxItem(4, 4, "4"),
			new MyComboboxItem(5, 5, "5"),
			new MyComboboxItem(6, 10, "10"),
			new MyComboboxItem(7, 15, "15"),
			new MyComboboxItem(8, 20, "20")
		};

		/// <summary>
		/// The second number grows by 32 for every ampere in the label: 5 A gives 5 × 32 = 160, and
		/// 15 A gives 480.
		/// </summary>
		private static MyComboboxItem[] current_absorption = {
			new MyComboboxItem(0, 160, "5 A"),
			new MyComboboxItem(1, 192, "6 A"),
			new MyComboboxItem(2, 224, "7 A"),
			new MyComboboxItem(3, 256, "8 A"),
			new MyComboboxItem(4, 288, "9 A"),
			new MyComboboxItem(5, 320, "10 A"),
			new MyComboboxItem(6, 352, "11 A"),
			new MyComboboxItem(7, 384, "12 A"),
			new MyComboboxItem(8, 416, "13 A"),
			new MyComboboxItem(9, 448, "14 A"),
			new MyComboboxItem(10, 480, "15 A")
		};

		/// <summary>
		/// Levels fall in 3 dB steps from 0 to -18 dB; the preview handlers turn them into linear
		/// gains with 10^(dB/20), so -6 dB gives about 0.501.
		/// </summary>
		private static MyComboboxItem[] master_select_level = {
			new MyComboboxItem(0, (float)(0.0), "0 dB"),
			new MyComboboxItem(1, (float)(-3.0), "-3 dB"),
			new MyComboboxItem(2, (float)(-6.0), "-6 dB"),
			new MyComboboxItem(3, (float)(-9.0), "-9 dB"),
			new MyComboboxItem(4, (float)(-12.0), "-12 dB"),
			new MyComboboxItem(5, (float)(-15.0), "-15 dB"),
			new MyComboboxItem(6, (float)(-18.0), "-18 dB"),
		};

		/// <summary>
		/// The "None" entry uses 0xFF, the same value written when the aux input is absent, so a
		/// stored 0xFF selects it again.
		/// </summary>
		private static MyComboboxItem[] preferential_preset = {
			new MyComboboxItem(-1, 0xFF, "None"),
			new MyComboboxItem(0, 0, "Memory A"),
			new MyComboboxItem(1, 1, "Memory B"),
		};

		private USBCommLib.USBDevice usbdev = null;
		/// <summary>
		/// Read to fill the controls; only BtnOk_Click writes the edited values back into it.
		/// </summary>
		private DeviceConfigurationCtrl.DeviceConfiguration devcon = null;
		private Language.LanguagePack langpack = null;

		/// <summary>
		/// These label arrays are static but rebuilt in every constructor, so all windows share the
		/// set loaded last.
		/// </summary>
		private static Language.LabelItem[] input_enable = null;
		private static Language.LabelItem[] input_signal = null;
		private static Language.LabelItem[] input_selector = null;
		private static Language.LabelItem[] levels = null;
		private static Language.LabelItem[] muted_head_unit_signal_enable = null;

		/// <summary>
		/// Both are 1, the speaker or optical option that forces the signal choice back to 0.
		/// </summary>
		private const int SPK_IN_DEF = 1;
		private const int SIG_IN_DEF = 1;

		/// <summary>
		/// Inclusive index ranges into the static tables, used when the time and master combo boxes
		/// are filled.
		/// </summary>
		private const int REMOTE_OUT_DELAY_MIN = 0;
		private const int REMOTE_OUT_DELAY_MAX = 6;
		private const int MUTE_DELAY_MIN = 3;
		private const int MUTE_DELAY_MAX = 6;
		private const int WAKE_DELAY_MIN = 0;
		private const int WAKE_DELAY_MAX = 5;
		private const int SLEEP_TIMEOUT_MIN = 0;
		private const int SLEEP_TIMEOUT_MAX = 8;

		private const int MASTER_SELECT_LEVEL_MIN = 0;
		private const int MASTER_SELECT_LEVEL_MAX = 6;
		private const int RETURN_DELAY_MIN = 0;
		private const int RETURN_DELAY_MAX = 5;

		/// <summary>
		/// MasterVolume as it was when the window opened; a preview is undone by sending this value
		/// back.
		/// </summary>
		private float ori_master_volume = 0;

		public WndSettings(USBCommLib.USBDevice dev, DeviceConfigurationCtrl.DeviceConfiguration dc, Language.LanguagePack lp)
		{
			usbdev = dev;
			devcon = dc;
			langpack = lp;

			// Captured before InitializeComponent, so no control can start a preview first.
			ori_master_volume = devcon.MasterVolume;

			InitializeComponent();

			// The muted-head-unit row is hidden on revision 0.
			if (usbdev.DEVICE_REVISION == 0)
			{
				GridMutedHeadUnit.Visibility = 	Visibility.Collapsed;
			}
			else
			{
				GridMutedHeadUnit.Visibility = Visibility.Visible;
			}

			// Get Language for Each Element
			input_enable = new Language.LabelItem[2];
			input_enable[0] = langpack.GetItem("07", "07010101");
			input_enable[1] = langpack.GetItem("07", "07010102");

			input_selector = new Language.LabelItem[2];
			input_selector[0] = langpack.GetItem("07", "07010201");
			input_selector[1] = langpack.GetItem("07", "07010202");

			// Entry 0 reuses the same key as input_enable[0].
			input_signal = new Language.LabelItem[4];
			input_signal[0] = langpack.GetItem("07", "07010101");
			input_signal[1] = langpack.GetItem("07", "07010203");
			input_signal[2] = langpack.GetItem("07", "07010204");
			input_signal[3] = langpack.GetItem("07", "07010205");

			levels = new Language.LabelItem[3];
			levels[0] = langpack.GetItem("07", "07030101");
			levels[1] = langpack.GetItem("07", "07030102");
			levels[2] = langpack.GetItem("07", "07030103");

			muted_head_unit_signal_enable = new Language.LabelItem[4];
			muted_head_unit_signal_enable[0] = langpack.GetItem("07", "07030201");
			muted_head_unit_signal_enable[1] = langpack.GetItem("07", "07030202");
			muted_head_unit_signal_enable[2] = langpack.GetItem("07", "07030203");
			muted_head_unit_signal_enable[3] = langpack.GetItem("07", "07030204");

			// Set Language for Base Element
			global::Language.LanguageManager.SetElementStyle(this, langpack.GetItem("07", "07"));

			global::Language.LanguageManager.SetElementStyle(BtnOk, langpack.GetItem("99", "9904"));
			global::Language.LanguageManager.SetElementStyle(BtnCancel, langpack.GetItem("99", "9905"));

			// Set Language for Each Element
			global::Language.LanguageManager.SetElementStyle(TabSignals, langpack.GetItem("07", "0701"));
			global::Language.LanguageManager.SetElementStyle(lblTurningOnBySpeaker, langpack.GetItem("07", "070101"));
			global::Language.LanguageManager.SetElementStyle(lblTurningOnBySignal, langpack.GetItem("07", "070102"));
			global::Language.LanguageManager.SetElementStyle(lblOpticalSelectFunction, langpack.GetItem("07", "070103"));
			global::Language.LanguageManager.SetElementStyle(lblInputSelector, langpack.GetItem("07", "070104"));
			global::Language.LanguageManager.SetElementStyle(lblTurningOnByInput, langpack.GetItem("07", "070105"));

			global::Language.LanguageManager.SetElementStyle(TabTimes, langpack.GetItem("07", "0702"));
			global::Language.LanguageManager.SetElementStyle(lblRemoteOutDelay, langpack.GetItem("07", "070201"));
			global::Language.LanguageManager.SetElementStyle(lblMuteReleaseDelay, langpack.GetItem("07", "070202"));
			global::Language.LanguageManager.SetElementStyle(lblWakeDelay, langpack.GetItem("07", "070203"));
			global::Language.LanguageManager.SetElementStyle(lblSleepTimeout, langpack.GetItem("07", "070204"));

			global::Language.LanguageManager.SetElementStyle(TabMaster, langpack.GetItem("07", "0703"));
			global::Language.LanguageManager.SetElementStyle(lblMasterEnableLevel, langpack.GetItem("07", "070301"));
			global::Language.LanguageManager.SetElementStyle(lblMasterEnableVolumeEnable, langpack.GetItem("07", "070304"));
			global::Language.LanguageManager.SetElementStyle(lblMutedHeadUnit, langpack.GetItem("07", "070302"));
			global::Language.LanguageManager.SetElementStyle(lblReturnDelay, langpack.GetItem("07", "070303"));

			global::Language.LanguageManager.SetElementStyle(TabPowerAbsorption, langpack.GetItem("07", "0704"));
			global::Language.LanguageManager.SetElementStyle(lblAbsorptionLimiterEnable, langpack.GetItem("07", "070401"));
			global::Language.LanguageManager.SetElementStyle(lblMaximumCurrentDraw, langpack.GetItem("07", "070402"));
			
			global::Language.LanguageManager.SetElementStyle(TabPreferentialPreset, langpack.GetItem("07", "0705"));
			global::Language.LanguageManager.SetElementStyle(lblMasterInputPreferentialPreset, langpack.GetItem("07", "070501"));
			global::Language.LanguageManager.SetElementStyle(lblOpticalInputPreferentialPreset, langpack.GetItem("07", "070502"));
			global::Language.LanguageManager.SetElementStyle(lblAuxInputPreferentialPreset, langpack.GetItem("07", "070503"));

			SpkInEnable.Items.Clear();
			OptInEnable.Items.Clear();

			// Only the first label's font family and size are applied, to the whole combo box; an
			// empty family or a zero size keeps the default.
			if (input_enable[0].FontFamily != String.Empty)
			{
				SpkInEnable.FontFamily = new FontFamily(input_enable[0].FontFamily);
				OptInEnable.FontFamily = new FontFamily(input_enable[0].FontFamily);
			}

			if (input_enable[0].Size != 0)
			{
				SpkInEnable.FontSize = input_enable[0].Size;
				OptInEnable.FontSize = input_enable[0].Size;
			}

			for (int i = 0; i < input_enable.Length; i++)
			{
				// Position and number are both i, so the SelectedIndex of these boxes equals the
				// stored value.
				SpkInEnable.Items.Add(new MyComboboxItem(i, i, input_enable[i].Label));
				OptInEnable.Items.Add(new MyComboboxItem(i, i, input_enable[i].Label));
			}

			// Signal options 0 to max_sig_in_enable are listed: two without an aux input, three on
			// revision 0 with aux, and four on other revisions with aux, which is all of
			// input_signal.
			int max_sig_in_enable = 1;

			if (devcon.DeviceIO.AuxInputEnable)
			{
				if (usbdev.DEVICE_REVISION == 0)
				{
					max_sig_in_enable = 2;
				}
				else
				{
					max_sig_in_enable = 3;
				}
			}

			SigInEnable.Items.Clear();

			if (input_signal[0].FontFamily != String.Empty)
			{
				SigInEnable.FontFamily = new FontFamily(input_signal[0].FontFamily);
			}

			if (input_signal[0].Size != 0)
			{
				SigInEnable.FontSize = input_signal[0].Size;
			}

			for (int i = 0; i <= max_sig_in_enable; i++)
			{
				SigInEnable.Items.Add(new MyComboboxItem(i, i, input_signal[i].Label));
			}

			OptInSelector.Items.Clear();

			if (input_selector[0].FontFamily != String.Empty)
			{
				OptInSelector.FontFamily = new FontFamily(input_selector[0].FontFamily);
			}

			if (input_selector[0].Size != 0)
			{
				OptInSelector.FontSize = input_selector[0].Size;
			}

			for (int i = 0; i < input_selector.Length; i++)
			{
				OptInSelector.Items.Add(new MyComboboxItem(i, i, input_selector[i].Label));
			}

			RemOutDelay.Items.Clear();
			for (int i = REMOTE_OUT_DELAY_MIN; i <= REMOTE_OUT_DELAY_MAX; i++)
			{
				RemOutDelay.Items.Add(timeouts_off_sec[i]);
			}
			MuteDelay.Items.Clear();
			for (int i = MUTE_DELAY_MIN; i <= MUTE_DELAY_MAX; i++)
			{
				MuteDelay.Items.Add(timeouts_on_sec[i]);
			}
			WakeDelay.Items.Clear();
			for (int i = WAKE_DELAY_MIN; i <= WAKE_DELAY_MAX; i++)
			{
				WakeDelay.Items.Add(delay_sec[i]);
			}
			SleepTimeout.Items.Clear();
			for (int i = SLEEP_TIMEOUT_MIN; i <= SLEEP_TIMEOUT_MAX; i++)
			{
				SleepTimeout.Items.Add(timeouts_min[i]);
			}

			MasterEnableLevel.Items.Clear();
			for (int i = MASTER_SELECT_LEVEL_MIN; i <= MASTER_SELECT_LEVEL_MAX; i++)
			{
				MasterEnableLevel.Items.Add(master_select_level[i]);
			}

			// The muted-head-unit list is sized on its own rule: four entries only on revision 1
			// with an aux input, otherwise two.
			max_sig_in_enable = 1;

			if (usbdev.DEVICE_REVISION == 1)
			{
				if (devcon.DeviceIO.AuxInputEnable)
				{
					max_sig_in_enable = 3;
				}
			}

			MutedHeadUnitEnable.Items.Clear();

			if (muted_head_unit_signal_enable[0].FontFamily != String.Empty)
			{
				MutedHeadUnitEnable.FontFamily = new FontFamily(muted_head_unit_signal_enable[0].FontFamily);
			}

			if (muted_head_unit_signal_enable[0].Size != 0)
			{
				MutedHeadUnitEnable.FontSize = muted_head_unit_signal_enable[0].Size;
			}

			for (int i = 0; i <= max_sig_in_enable; i++)
			{
				MutedHeadUnitEnable.Items.Add(new MyComboboxItem(i, i, muted_head_unit_signal_enable[i].Label));
			}

			ReturnDelay.Items.Clear();
			for (int i = RETURN_DELAY_MIN; i <= RETURN_DELAY_MAX; i++)
			{
				ReturnDelay.Items.Add(return_delay_sec[i]);
			}

			MaximumCurrentDraw.Items.Clear();
			for (int i = 0; i < current_absorption.Length; i++)
			{
				MaximumCurrentDraw.Items.Add(current_absorption[i]);
			}

			MasterInputPreferentialPreset.Items.Clear();
			OpticalInputPreferentialPreset.Items.Clear();
			AuxInputPreferentialPreset.Items.Clear();
			// The same three item objects are added to all three preset boxes.
			for (int i = 0; i < preferential_preset.Length; i++)
			{
				MasterInputPreferentialPreset.Items.Add(preferential_preset[i]);
				OpticalInputPreferentialPreset.Items.Add(preferential_preset[i]);
				AuxInputPreferentialPreset.Items.Add(preferential_preset[i]);
			}

			// Set Current Status
			for (int i = 0; i < SpkInEnable.Items.Count; i++)
			{
				// Each of these loops selects the item whose Value matches the stored setting. If
				// several match, the last one wins; if none matches, the box keeps no selection.
				if ((int)(((MyComboboxItem)SpkInEnable.Items[i]).Value) == devcon.spk_in_enable)
				{
					SpkInEnable.SelectedIndex = i;
				}
			}

			for (int i = 0; i < SigInEnable.Items.Count; i++)
			{
				if ((int)(((MyComboboxItem)SigInEnable.Items[i]).Value) == devcon.sig_in_enable)
				{
					SigInEnable.SelectedIndex = i;
				}
			}

			for (int i = 0; i < OptInEnable.Items.Count; i++)
			{
				if ((int)(((MyComboboxItem)OptInEnable.Items[i]).Value) == devcon.opt_in_enable)
				{
					OptInEnable.SelectedIndex = i;
				}
			}

			if (devcon.DeviceIO.AuxInputEnable)
			{
				OptInSelector.IsEnabled = true;

				// Any non-zero opt_in_drive_aux selects option 1; without an aux input the box is
				// fixed on option 0 and disabled.
				if (devcon.opt_in_drive_aux != 0)
				{
					OptInSelector.SelectedIndex = 1;
				}
				else
				{
					OptInSelector.SelectedIndex = 0;
				}
			}
			else
			{
				OptInSelector.SelectedIndex = 0;
				OptInSelector.IsEnabled = false;
			}

			for (int i = 0; i < RemOutDelay.Items.Count; i++)
			{
				if ((int)(((MyComboboxItem)RemOutDelay.Items[i]).Value) == devcon.rem_out_time)
				{
					RemOutDelay.SelectedIndex = i;
				}
			}

			for (int i = 0; i < MuteDelay.Items.Count; i++)
			{
				if ((int)(((MyComboboxItem)MuteDelay.Items[i]).Value) == devcon.mute_time)
				{
					MuteDelay.SelectedIndex = i;
				}
			}

			for (int i = 0; i < WakeDelay.Items.Count; i++)
			{
				if ((int)(((MyComboboxItem)WakeDelay.Items[i]).Value) == devcon.wake_time)
				{
					WakeDelay.SelectedIndex = i;
				}
			}

			for (int i = 0; i < SleepTimeout.Items.Count; i++)
			{
				if ((int)(((MyComboboxItem)SleepTimeout.Items[i]).Value) == devcon.sleep_time)
				{
					SleepTimeout.SelectedIndex = i;
				}
			}

			// master_priority packs three fields: bits 0 to 2 hold the level position, bits 3 to 5
			// the return delay, and bits 6 and 7 the muted-head-unit mode. For 154 (128 + 16 + 8 +
			// 2) this gives level 2 (-6 dB), return delay 3 and mode 2.
			MasterEnableLevel.SelectedIndex = devcon.master_priority & 7;
			for (int i = 0; i < MutedHeadUnitEnable.Items.Count; i++)
			{
				if ((int)(((MyComboboxItem)MutedHeadUnitEnable.Items[i]).Value) == ((devcon.master_priority & 192) >> 6))
				{
					MutedHeadUnitEnable.SelectedIndex = i;
				}
			}
			// Mode 0 has no return delay, so the box is cleared and locked, and BtnOk_Click then
			// writes 0 into those bits.
			if (MutedHeadUnitEnable.SelectedIndex == 0)
			{
				ReturnDelay.SelectedIndex = -1;
				ReturnDelay.IsEnabled = false;
			}
			else
			{
				for (int i = 0; i < ReturnDelay.Items.Count; i++)
				{
					// The return delay is matched by Value, not by position.
					if ((int)(((MyComboboxItem)ReturnDelay.Items[i]).Value) == ((devcon.master_priority & 56) >> 3))
					{
						ReturnDelay.SelectedIndex = i;
					}
				}
			}

			for (int i = 0; i < MaximumCurrentDraw.Items.Count; i++)
			{
				if ((int)(((MyComboboxItem)MaximumCurrentDraw.Items[i]).Value) == devcon.curr_current_threshold)
				{
					MaximumCurrentDraw.SelectedIndex = i;
				}
			}

			for (int i = 0; i < MasterInputPreferentialPreset.Items.Count; i++)
			{
				if ((int)(((MyComboboxItem)MasterInputPreferentialPreset.Items[i]).Value) == devcon.preferential_presets[0])
				{
					MasterInputPreferentialPreset.SelectedIndex = i;
				}
			}

			for (int i = 0; i < OpticalInputPreferentialPreset.Items.Count; i++)
			{
				if ((int)(((MyComboboxItem)OpticalInputPreferentialPreset.Items[i]).Value) == devcon.preferential_presets[1])
				{
					OpticalInputPreferentialPreset.SelectedIndex = i;
				}
			}

			// Without an aux input the aux preset is blanked and locked, and BtnOk_Click stores
			// 0xFF for it.
			if (devcon.DeviceIO.AuxInputEnable)
			{
				AuxInputPreferentialPreset.IsEnabled = true;

				for (int i = 0; i < AuxInputPreferentialPreset.Items.Count; i++)
				{
					if ((int)(((MyComboboxItem)AuxInputPreferentialPreset.Items[i]).Value) == devcon.preferential_presets[2])
					{
						AuxInputPreferentialPreset.SelectedIndex = i;
					}
				}
			}
			else
			{
				AuxInputPreferentialPreset.SelectedIndex = -1;
				AuxInputPreferentialPreset.IsEnabled = false;
			}

			// Any non-zero curr_control_enable counts as enabled.
			if (devcon.curr_control_enable == 0)
			{
				chkAbsorptionLimiterEnable.IsChecked = false;
				MaximumCurrentDraw.IsEnabled = false;
			}
			else
			{
				chkAbsorptionLimiterEnable.IsChecked = true;
				MaximumCurrentDraw.IsEnabled = true;
			}

			// Attaching these only after the stored values are selected keeps the loading above
			// from running the cross-field rules, the notice window or the volume preview.
			SpkInEnable.SelectionChanged += new SelectionChangedEventHandler(SpkInEnable_SelectionChanged);
			SigInEnable.SelectionChanged += new SelectionChangedEventHandler(SigInEnable_SelectionChanged);
			OptInEnable.SelectionChanged += new SelectionChangedEventHandler(OptInEnable_SelectionChanged);
			chkAbsorptionLimiterEnable.Checked += new RoutedEventHandler(chkAbsorptionLimiterEnable_Checked);
			chkAbsorptionLimiterEnable.Unchecked += new RoutedEventHandler(chkAbsorptionLimiterEnable_Unchecked);

			TabOptions.SelectionChanged += new SelectionChangedEventHandler(TabOptions_SelectionChanged);

			MasterEnableLevel.SelectionChanged += new SelectionChangedEventHandler(MasterEnableLevel_SelectionChanged);
			MutedHeadUnitEnable.SelectionChanged += new SelectionChangedEventHandler(MutedHeadUnitEnable_SelectionChanged);
			MasterEnableVolumeEnable.Checked += new RoutedEventHandler(MasterEnableVolumeEnable_Checked);
			MasterEnableVolumeEnable.Unchecked += new RoutedEventHandler(MasterEnableVolumeEnable_Unchecked);

			// For this customization only the power absorption tab stays visible, and it is opened
			// first.
			if (dev.CUSTOMIZATION == AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
			{
				TabSignals.Visibility = Visibility.Collapsed;
				TabTimes.Visibility = Visibility.Collapsed;
				TabMaster.Visibility = Visibility.Collapsed;
				TabPreferentialPreset.Visibility = Visibility.Collapsed;
				TabPowerAbsorption.IsSelected = true;
			}
		}

		/// <summary>
		/// Re-enabling resets the box to devcon's stored threshold when that value is listed,
		/// replacing whatever was picked before.
		/// </summary>
		private void chkAbsorptionLimiterEnable_Checked(object sender, RoutedEventArgs e)
		{
			MaximumCurrentDraw.IsEnabled = true;
			for (int i = 0; i < MaximumCurrentDraw.Items.Count; i++)
			{
				if ((int)(((MyComboboxItem)MaximumCurrentDraw.Items[i]).Value) == devcon.curr_current_threshold)
				{
					MaximumCurrentDraw.SelectedIndex = i;
				}
			}
		}

		/// <summary>
		/// The selection is kept; while the box is unchecked, BtnOk_Click ignores it and stores
		/// curr_control_enable as 0.
		/// </summary>
		private void chkAbsorptionLimiterEnable_Unchecked(object sender, RoutedEventArgs e)
		{
			MaximumCurrentDraw.IsEnabled = false;
		}

		private void BtnCancel_Click(object sender, RoutedEventArgs e)
		{
			// Sends the configuration's unchanged MasterVolume so any previewed level is undone;
			// nothing in devcon is written.
			Message.MsgMasterVolume(devcon.MasterVolume);

			this.DialogResult = false;
			this.Close();
		}

		private void BtnOk_Click(object sender, RoutedEventArgs e)
		{
			// Convert.ToByte throws OverflowException for values above 255.
			devcon.spk_in_enable = System.Convert.ToByte(((MyComboboxItem)SpkInEnable.SelectedValue).Value);
			devcon.sig_in_enable = System.Convert.ToByte(((MyComboboxItem)SigInEnable.SelectedValue).Value);
			devcon.opt_in_enable = System.Convert.ToByte(((MyComboboxItem)OptInEnable.SelectedValue).Value);
			// Only option 1 sets opt_in_drive_aux; the constructor reads any non-zero value back
			// as option 1.
			if ((int)(((MyComboboxItem)OptInSelector.SelectedItem).Value) == 1)
				devcon.opt_in_drive_aux = 1;
			else
				devcon.opt_in_drive_aux = 0;

			devcon.rem_out_time = System.Convert.ToByte(((MyComboboxItem)RemOutDelay.SelectedValue).Value);
			devcon.mute_time = System.Convert.ToByte(((MyComboboxItem)MuteDelay.SelectedValue).Value);
			devcon.wake_time = System.Convert.ToByte(((MyComboboxItem)WakeDelay.SelectedValue).Value);
			devcon.sleep_time = System.Convert.ToByte(((MyComboboxItem)SleepTimeout.SelectedValue).Value);
			byte MutedHeadUnitEnableItem;
			// Mode uses the position, which equals the value for these items; shifted left by 6,
			// it lands in bits 6 and 7.
			if (MutedHeadUnitEnable.SelectedIndex != -1)
				MutedHeadUnitEnableItem = (byte)(MutedHeadUnitEnable.SelectedIndex << 6);
			else
				MutedHeadUnitEnableItem = 0;
			byte ReturnDelayItem;
			// The return delay uses the item's value shifted into bits 3 to 5; an empty selection,
			// as after mode 0 disabled the box, gives 0.
			if (ReturnDelay.SelectedIndex != -1)
				ReturnDelayItem = (byte)(System.Convert.ToByte(((MyComboboxItem)ReturnDelay.SelectedValue).Value) << 3);
			else
				ReturnDelayItem = 0;
			byte MasterEnableLevelItem;
			if (MasterEnableLevel.SelectedIndex != -1)
				MasterEnableLevelItem = (byte)(MasterEnableLevel.SelectedIndex);
			else
				MasterEnableLevelItem = 0;
			// Addition works as a bitwise OR because the three fields do not overlap: mode 2,
			// delay 3 and level 2 give 128 + 24 + 2 = 154.
			devcon.master_priority = (byte)(MutedHeadUnitEnableItem + ReturnDelayItem + MasterEnableLevelItem);

			if (chkAbsorptionLimiterEnable.IsChecked == true)
			{
				devcon.curr_control_enable = 1;
				// With no current step selected, the previous threshold is kept.
				devcon.curr_current_threshold = System.Convert.ToInt32(((MyComboboxItem)MaximumCurrentDraw.SelectedValue)?.Value ?? devcon.curr_current_threshold);
			}
			else
			{
				devcon.curr_control_enable = 0;
			}

			// The None entry converts to 255, that is 0xFF.
			devcon.preferential_presets[0] = (byte)System.Convert.ToInt32(((MyComboboxItem)MasterInputPreferentialPreset.SelectedValue).Value);
			devcon.preferential_presets[1] = (byte)System.Convert.ToInt32(((MyComboboxItem)OpticalInputPreferentialPreset.SelectedValue).Value);
			if (devcon.DeviceIO.AuxInputEnable)
			{
				devcon.preferential_presets[2] = (byte)System.Convert.ToInt32(((MyComboboxItem)AuxInputPreferentialPreset.SelectedValue).Value);
			}
			else
			{
				// With no aux input, the aux preset is always stored as 0xFF.
				devcon.preferential_presets[2] = 0xFF;
			}

			// Like Cancel, this restores the level the configuration had before any preview.
			Message.MsgMasterVolume(devcon.MasterVolume);

			this.DialogResult = true;
			this.Close();
		}

		/// <summary>
		/// Picking speaker option 1 clears signal choices that conflict with it: on revision 0
		/// every signal choice, on other revisions options 1 and 3, where 3 falls back to 2. The
		/// resulting SigInEnable change runs its own handler, which may then clear the optical
		/// choice.
		/// </summary>
		private void SpkInEnable_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// For Rev.0
			if (usbdev.DEVICE_REVISION == 0)
			{
				if (SpkInEnable.SelectedIndex == SPK_IN_DEF)
				{
					// Force Default
					SigInEnable.SelectedIndex = 0;
				}
			}
			// For Rev.1
			else
			{
				if (SpkInEnable.SelectedIndex == SPK_IN_DEF)
				{
					// Force Default
					switch (SigInEnable.SelectedIndex)
					{
						case 1:
							SigInEnable.SelectedIndex = 0;
							break;
						case 3:
							SigInEnable.SelectedIndex = 2;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Mirror rule: on revision 0 any non-zero signal choice turns speaker and optical back to
		/// 0 and shows a modal notice; on other revisions options 1 and 3 clear both, while option
		/// 2 clears only optical.
		/// </summary>
		private void SigInEnable_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// For Rev.0
			if (usbdev.DEVICE_REVISION == 0)
			{
				if (SigInEnable.SelectedIndex != 0)
				{
					// Setting these to 0 does not re-trigger the speaker or optical rules, since
					// both act only on option 1.
					SpkInEnable.SelectedIndex = 0;
					OptInEnable.SelectedIndex = 0;

					WndImageBox wnd = new WndImageBox(this, langpack.GetItem("99", "9901"), false);
					wnd.ShowDialog();
				}
			}
			// For Rev.1
			else
			{
				switch (SigInEnable.SelectedIndex)
				{
					case 1:
						SpkInEnable.SelectedIndex = 0;
						OptInEnable.SelectedIndex = 0;
						break;
					case 2:
						OptInEnable.SelectedIndex = 0;
						break;
					case 3:
						SpkInEnable.SelectedIndex = 0;
						OptInEnable.SelectedIndex = 0;
						break;
				}
			}
		}

		/// <summary>
		/// Optical option 1 forces the signal choice back to 0 on every revision; that change runs
		/// SigInEnable_SelectionChanged with index 0, which does nothing.
		/// </summary>
		private void OptInEnable_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (OptInEnable.SelectedIndex == SIG_IN_DEF)
			{
				// Force Default
				SigInEnable.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Previews the chosen level only while the preview box is checked and Source is 0.
		/// </summary>
		private void MasterEnableLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The dB value becomes a linear gain: -12 dB gives 10^(-12/20), about 0.251.
			float v = (float)Math.Pow(10, System.Convert.ToSingle(((MyComboboxItem)MasterEnableLevel.SelectedValue).Value) / 20.0);
			if (MasterEnableVolumeEnable.IsChecked == true && devcon.Source == 0)
			{
				// Every table level lies between 0 and -18 dB, giving gains from 1.0 down to about
				// 0.126, so this check passes for all of them.
				if (0 <= v && v <= 1)
				{
					Message.MsgMasterVolume(v);
				}
			}
		}

		private void TabOptions_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
 			// SelectionChanged bubbles up from the combo boxes inside the tabs, so only events
 			// raised by TabOptions itself count as a tab switch.
 			if (e.OriginalSource as TabControl == TabOptions)
			{
                if (devcon.Source == 0)				
				{
					Message.MsgMasterVolume(ori_master_volume);
				}
				// If the box was checked, unchecking also fires
				// MasterEnableVolumeEnable_Unchecked, which sends the original volume again when
				// Source is 0.
				MasterEnableVolumeEnable.IsChecked = false;
			}
		}

		/// <summary>
		/// Mode 0 clears and locks the return delay. Any other mode unlocks it, starts at the first
		/// entry, then selects the delay stored in master_priority bits 3 to 5 if listed, not a
		/// delay picked earlier in this window.
		/// </summary>
		private void MutedHeadUnitEnable_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (((ComboBox)sender).SelectedIndex == 0)
			{
				ReturnDelay.IsEnabled = false;
				ReturnDelay.SelectedIndex = -1;
			}
			else
			{
				ReturnDelay.IsEnabled = true;
				ReturnDelay.SelectedIndex = 0;
				for (int i = 0; i < ReturnDelay.Items.Count; i++)
				{
					if ((int)(((MyComboboxItem)ReturnDelay.Items[i]).Value) == ((devcon.master_priority & 56) >> 3))
					{
						ReturnDelay.SelectedIndex = i;
					}
				}
			}
		}

		/// <summary>
		/// Starting a preview sends the current level at once when Source is 0. For other sources a
		/// warning is shown and the box is unchecked; its Unchecked handler then sends nothing,
		/// because Source is not 0.
		/// </summary>
		private void MasterEnableVolumeEnable_Checked(object sender, RoutedEventArgs e)
		{
			float v = (float)Math.Pow(10, System.Convert.ToSingle(((MyComboboxItem)MasterEnableLevel.SelectedValue).Value) / 20.0);
			if (devcon.Source == 0)
			{
				if (0 <= v && v <= 1)
				{
					Message.MsgMasterVolume(v);
				}
			}
			else
			{
				WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), 
					langpack.GetItem("08", "0213"), langpack.GetItem("99", "9901"),
					WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
				msgbox.ShowDialog();
				MasterEnableVolumeEnable.IsChecked = false;
			}
		}

		/// <summary>
		/// Restores the volume captured when the window opened; for other sources nothing was
		/// previewed, so nothing is sent.
		/// </summary>
		private void MasterEnableVolumeEnable_Unchecked(object sender, RoutedEventArgs e)
		{
			if (devcon.Source == 0)
			{
				Message.MsgMasterVolume(ori_master_volume);
			}
		}
	}
}
