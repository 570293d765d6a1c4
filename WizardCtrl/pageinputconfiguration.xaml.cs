/*
 * A wizard page whose code-behind turns a layout number from 1 to 9 into one screen state: which
 * of nine radio buttons is checked, which parts of the connection diagram show, and whether the
 * sub-component selector and its label appear. The named elements all come from the page's XAML
 * and are created in the constructor, so SelectOption works only on a constructed page. Layouts 1,
 * 6 and 7 show the paired Master1/Aux1 diagram, the other six show the single Master path, and
 * only layouts 1 and 2 show the sub-component selector.
 */
namespace WizardCtrl
{
	using System.Windows;
	using System.Windows.Markup;
	using System.Windows.Controls;

	/// <summary>
	/// 
	/// 
	/// Page containing the type of input connector and sub-component connected 
	/// 
	/// </summary>

	public partial class PageInputConfiguration : UserControl
	{
		/// <summary>
		/// Builds the page; a caller then uses SelectOption to show a layout.
		/// </summary>
		public PageInputConfiguration()
		{
			// Loads the XAML and assigns the named fields used below. Before this call those
			// fields are null, so SelectOption must not run earlier.
			InitializeComponent();
		}

		/// <summary>
		/// Shows the diagram and selector state for the given layout, numbered 1 to 9. Any other
		/// value matches no case and changes nothing: the radio buttons, diagram elements and
		/// SubComp keep their current state. Each case sets all nine radio buttons, so the result
		/// does not depend on WPF's radio grouping or on which option was checked before.
		/// </summary>
		public void SelectOption(int layout)
		{
			// The cases fall into few distinct screens. For example, layout 7 checks
			// OptionConfig7, shows the Master1/Aux1 pair, hides the single Master path and hides
			// the selector, which is the same screen as layout 6 apart from the checked button.
			switch (layout)
			{
				// Layout 1 is the only case that shows the Master1/Aux1 pair together with the
				// sub-component selector.
				case 1:
					OptionConfig1.IsChecked = true;
					OptionConfig2.IsChecked = false;
					OptionConfig3.IsChecked = false;
					OptionConfig4.IsChecked = false;
					OptionConfig5.IsChecked = false;
					OptionConfig6.IsChecked = false;
					OptionConfig7.IsChecked = false;
					OptionConfig8.IsChecked = false;
					OptionConfig9.IsChecked = false;
					LabelMaster1.Visibility = Visibility.Visible;
					PathMaster1.Visibility = Visibility.Visible;
					LabelAux1.Visibility = Visibility.Visible;
					PathAux1.Visibility = Visibility.Visible;
					// Hidden rather than Collapsed keeps each element's layout space, so the rest
					// of the diagram does not move when the visible set changes.
					LabelMaster.Visibility = Visibility.Hidden;
					PathMaster.Visibility = Visibility.Hidden;
					SubComp.Visibility = Visibility.Visible;
					LabelSubComp.Visibility = Visibility.Visible;
					// Every case resets the selector to its first entry, so switching layouts
					// drops any earlier sub-component choice, even when the selector is then
					// hidden.
					SubComp.SelectedIndex = 0;
					break;
				// Layout 2 also shows the selector, but pairs it with the single Master path and
				// hides the Master1/Aux1 pair.
				case 2:
					OptionConfig1.IsChecked = false;
					OptionConfig2.IsChecked = true;
					OptionConfig3.IsChecked = false;
					OptionConfig4.IsChecked = false;
					OptionConfig5.IsChecked = false;
					OptionConfig6.IsChecked = false;
					OptionConfig7.IsChecked = false;
					OptionConfig8.IsChecked = false;
					OptionConfig9.IsChecked = false;
					LabelMaster1.Visibility = Visibility.Hidden;
					PathMaster1.Visibility = Visibility.Hidden;
					LabelAux1.Visibility = Visibility.Hidden;
					PathAux1.Visibility = Visibility.Hidden;
					LabelMaster.Visibility = Visibility.Visible;
					PathMaster.Visibility = Visibility.Visible;
					SubComp.Visibility = Visibility.Visible;
					LabelSubComp.Visibility = Visibility.Visible;
					SubComp.SelectedIndex = 0;
					break;
				// Layout 3 hides the selector and its label and shows the single Master path;
				// layouts 4, 5, 8 and 9 give the same screen apart from which button is checked.
				case 3:
					OptionConfig1.IsChecked = false;
					OptionConfig2.IsChecked = false;
					OptionConfig3.IsChecked = true;
					OptionConfig4.IsChecked = false;
					OptionConfig5.IsChecked = false;
					OptionConfig6.IsChecked = false;
					OptionConfig7.IsChecked = false;
					OptionConfig8.IsChecked = false;
					OptionConfig9.IsChecked = false;
					LabelMaster1.Visibility = Visibility.Hidden;
					PathMaster1.Visibility = Visibility.Hidden;
					LabelAux1.Visibility = Visibility.Hidden;
					PathAux1.Visibility = Visibility.Hidden;
					LabelMaster.Visibility = Visibility.Visible;
					PathMaster.Visibility = Visibility.Visible;
					// The selector is hidden but still gets SelectedIndex 0 below, so code that
					// reads it afterwards sees the first entry, not the earlier choice.
					SubComp.Visibility = Visibility.Hidden;
					LabelSubComp.Visibility = Visibility.Hidden;
					SubComp.SelectedIndex = 0;
					break;
				// Same screen as layout 3; only OptionConfig4 is checked instead.
				case 4:
					OptionConfig1.IsChecked = false;
					OptionConfig2.IsChecked = false;
					OptionConfig3.IsChecked = false;
					OptionConfig4.IsChecked = true;
					OptionConfig5.IsChecked = false;
					OptionConfig6.IsChecked = false;
					OptionConfig7.IsChecked = false;
					OptionConfig8.IsChecked = false;
					OptionConfig9.IsChecked = false;
					LabelMaster1.Visibility = Visibility.Hidden;
					PathMaster1.Visibility = Visibility.Hidden;
					LabelAux1.Visibility = Visibility.Hidden;
					PathAux1.Visibility = Visibility.Hidden;
					LabelMaster.Visibility = Visibility.Visible;
					PathMaster.Visibility = Visibility.Visible;
					SubComp.Visibility = Visibility.Hidden;
					LabelSubComp.Visibility = Visibility.Hidden;
					SubComp.SelectedIndex = 0;
					break;
				// Same screen as layout 3, with OptionConfig5 checked.
				case 5:
					OptionConfig1.IsChecked = false;
					OptionConfig2.IsChecked = false;
					OptionConfig3.IsChecked = false;
					OptionConfig4.IsChecked = false;
					OptionConfig5.IsChecked = true;
					OptionConfig6.IsChecked = false;
					OptionConfig7.IsChecked = false;
					OptionConfig8.IsChecked = false;
					OptionConfig9.IsChecked = false;
					LabelMaster1.Visibility = Visibility.Hidden;
					PathMaster1.Visibility = Visibility.Hidden;
					LabelAux1.Visibility = Visibility.Hidden;
					PathAux1.Visibility = Visibility.Hidden;
					LabelMaster.Visibility = Visibility.Visible;
					PathMaster.Visibility = Visibility.Visible;
					SubComp.Visibility = Visibility.Hidden;
					LabelSubComp.Visibility = Visibility.Hidden;
					SubComp.SelectedIndex = 0;
					break;
				// Layout 6 shows the Master1/Aux1 pair like layout 1, but with the selector and
				// its label hidden.
				case 6:
					OptionConfig1.IsChecked = false;
					OptionConfig2.IsChecked = false;
					OptionConfig3.IsChecked = false;
					OptionConfig4.IsChecked = false;
					OptionConfig5.IsChecked = false;
					OptionConfig6.IsChecked = true;
					OptionConfig7.IsChecked = false;
					OptionConfig8.IsChecked = false;
					OptionConfig9.IsChecked = false;
					LabelMaster1.Visibility = Visibility.Visible;
					PathMaster1.Visibility = Visibility.Visible;
					LabelAux1.Visibility = Visibility.Visible;
					PathAux1.Visibility = Visibility.Visible;
					LabelMaster.Visibility = Visibility.Hidden;
					PathMaster.Visibility = Visibility.Hidden;
					SubComp.Visibility = Visibility.Hidden;
					LabelSubComp.Visibility = Visibility.Hidden;
					SubComp.SelectedIndex = 0;
					break;
				// Same screen as layout 6, with OptionConfig7 checked.
				case 7:
					OptionConfig1.IsChecked = false;
					OptionConfig2.IsChecked = false;
					OptionConfig3.IsChecked = false;
					OptionConfig4.IsChecked = false;
					OptionConfig5.IsChecked = false;
					OptionConfig6.IsChecked = false;
					OptionConfig7.IsChecked = true;
					OptionConfig8.IsChecked = false;
					OptionConfig9.IsChecked = false;
					LabelMaster1.Visibility = Visibility.Visible;
					PathMaster1.Visibility = Visibility.Visible;
					LabelAux1.Visibility = Visibility.Visible;
					PathAux1.Visibility = Visibility.Visible;
					LabelMaster.Visibility = Visibility.Hidden;
					PathMaster.Visibility = Visibility.Hidden;
					SubComp.Visibility = Visibility.Hidden;
					LabelSubComp.Visibility = Visibility.Hidden;
					SubComp.SelectedIndex = 0;
					break;
				// Same screen as layouts 3 to 5, with OptionConfig8 checked.
				case 8:
					OptionConfig1.IsChecked = false;
					OptionConfig2.IsChecked = false;
					OptionConfig3.IsChecked = false;
					OptionConfig4.IsChecked = false;
					OptionConfig5.IsChecked = false;
					OptionConfig6.IsChecked = false;
					OptionConfig7.IsChecked = false;
					OptionConfig8.IsChecked = true;
					OptionConfig9.IsChecked = false;
					LabelMaster1.Visibility = Visibility.Hidden;
					PathMaster1.Visibility = Visibility.Hidden;
					LabelAux1.Visibility = Visibility.Hidden;
					PathAux1.Visibility = Visibility.Hidden;
					LabelMaster.Visibility = Visibility.Visible;
					PathMaster.Visibility = Visibility.Visible;
					SubComp.Visibility = Visibility.Hidden;
					LabelSubComp.Visibility = Visibility.Hidden;
					SubComp.SelectedIndex = 0;
					break;
				// Layout 9 is the last mapped value; 10 or 0 would match no case and leave the
				// page as it was.
				case 9:
					OptionConfig1.IsChecked = false;
					OptionConfig2.IsChecked = false;
					OptionConfig3.IsChecked = false;
					OptionConfig4.IsChecked = false;
					OptionConfig5.IsChecked = false;
					OptionConfig6.IsChecked = false;
					OptionConfig7.IsChecked = false;
					OptionConfig8.IsChecked = false;
					OptionConfig9.IsChecked = true;
					LabelMaster1.Visibility = Visibility.Hidden;
					PathMaster1.Visibility = Visibility.Hidden;
					LabelAux1.Visibility = Visibility.Hidden;
					PathAux1.Visibility = Visibility.Hidden;
					LabelMaster.Visibility = Visibility.Visible;
					PathMaster.Visibility = Visibility.Visible;
					SubComp.Visibility = Visibility.Hidden;
					LabelSubComp.Visibility = Visibility.Hidden;
					// Reset here as in every case, so a page switched to layout 9 always reports
					// the selector's first entry.
					SubComp.SelectedIndex = 0;
					break;
			}
		}
	}
}
