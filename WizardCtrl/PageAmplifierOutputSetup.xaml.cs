/*
 * Updates a setup page for amplifier outputs whenever the external-amplifier combo box selection
 * changes. The handler stores the chosen amplifier in external_amplifier, then picks a layout from
 * the device model in model and, for HAYABUSA4 and HAYABUSA5, from the chosen amplifier. Each
 * layout sets how nine output labels, six bridge labels with their brackets, two Pre labels and
 * nine Amp labels appear on screen. The caller sets model first and attaches the handler through
 * CmbExtAmplifier_SelectionChanged_Handled. Each branch that applies a layout writes the
 * visibility of every element it handles, so the result does not depend on the previous layout.
 * Combinations that fall into a default branch leave the screen as it was.
 */
using System.Windows;
using System.Windows.Controls;

using Defines;

namespace WizardCtrl
{
    /// <summary>
    /// PageAmplifierOutputSetup.xaml の相互作用ロジック
    /// </summary>
    public partial class PageAmplifierOutputSetup : UserControl
    {
        /// <summary>
        /// Device model that decides which layout the selection handler applies. It is read on
        /// every selection change, so it must be assigned before the selection can change. If it is
        /// left at INVALID or any other model without a case, the handler only updates
        /// external_amplifier and leaves every element alone.
        /// </summary>
        public DEVICEMODELS     model = DEVICEMODELS.INVALID;
        /// <summary>
        /// Amplifier choice that the page records. The handler overwrites it from the selected
        /// combo box item on every change. For HAYABUSA7 it is then forced back to AP49bit, so the
        /// stored value can differ from the visible selection. Before the first change it holds
        /// this initial AP49bit.
        /// </summary>
        public EXTERNAL_AMPLIFIERS    external_amplifier = EXTERNAL_AMPLIFIERS.AP49bit;

        /// <summary>
        /// InitializeComponent creates the named elements that the methods below use, so none of
        /// them can be touched before it returns. Neither model nor any visibility is set here, so
        /// the first look of the page is whatever the XAML declares.
        /// </summary>
        public PageAmplifierOutputSetup()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Hides all thirty-two output, bridge, bracket, Pre and Amp elements to give a blank
        /// layout. The Amp texts are left unchanged. In WPF, Hidden keeps the space an element
        /// takes, unlike Collapsed, so hiding labels never shifts the position of the ones still
        /// shown.
        /// </summary>
        private void ResetLayout()
        {
            this.TxtOut1.Visibility  = Visibility.Hidden;
            this.TxtOut2.Visibility  = Visibility.Hidden;
            this.TxtOut3.Visibility  = Visibility.Hidden;
            this.TxtOut4.Visibility  = Visibility.Hidden;
            this.TxtOut5.Visibility  = Visibility.Hidden;
            this.TxtOut6.Visibility  = Visibility.Hidden;
            this.TxtOut7.Visibility  = Visibility.Hidden;
            this.TxtOut8.Visibility  = Visibility.Hidden;
            this.TxtOut9.Visibility  = Visibility.Hidden;

            // Bridge labels are named after the pair of outputs they join. The pairs 12, 34, 56
            // and 78 belong to one pairing scheme, and 67 and 89 to another that only HAYABUSA5
            // with AP4D shows.
            this.TxtBridge12.Visibility = Visibility.Hidden;
            this.TxtBridge34.Visibility = Visibility.Hidden;
            this.TxtBridge56.Visibility = Visibility.Hidden;
            this.TxtBridge67.Visibility = Visibility.Hidden;
            this.TxtBridge78.Visibility = Visibility.Hidden;
            this.TxtBridge89.Visibility = Visibility.Hidden;

            // In every branch of the handler, each PthBracket is visible exactly when the
            // TxtBridge with the same suffix is visible. Keep the two in step when adding or
            // changing a layout.
            this.PthBracket12.Visibility  = Visibility.Hidden;
            this.PthBracket34.Visibility  = Visibility.Hidden;
            this.PthBracket56.Visibility  = Visibility.Hidden;
            this.PthBracket67.Visibility  = Visibility.Hidden;
            this.PthBracket78.Visibility  = Visibility.Hidden;
            this.PthBracket89.Visibility  = Visibility.Hidden;

            // At most one of these two is shown at a time. TxtPre5 appears in the five-output
            // HAYABUSA4 layouts and TxtPre9 in the nine-output HAYABUSA7 and HAYABUSA4 layouts.
            // HAYABUSA5 shows neither.
            this.TxtPre5.Visibility = Visibility.Hidden;
            this.TxtPre9.Visibility = Visibility.Hidden;

            // Amp labels are numbered by output. Each layout that shows one also sets its text, so
            // visibility and text are always written together.
            this.TxtAmp1.Visibility = Visibility.Hidden;
            this.TxtAmp2.Visibility = Visibility.Hidden;
            this.TxtAmp3.Visibility = Visibility.Hidden;
            this.TxtAmp4.Visibility = Visibility.Hidden;
            this.TxtAmp5.Visibility = Visibility.Hidden;
            this.TxtAmp6.Visibility = Visibility.Hidden;
            this.TxtAmp7.Visibility = Visibility.Hidden;
            this.TxtAmp8.Visibility = Visibility.Hidden;
            this.TxtAmp9.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// CmbExtAmplifier_SelectionChanged_Handled
        /// </summary>
        public void CmbExtAmplifier_SelectionChanged_Handled( bool enable )
        {
            // Each call with true adds one more subscription. Two true calls in a row make the
            // layout code run twice for every selection change. Detaching lets other code change
            // the selection without the handler rewriting the layout or external_amplifier.
            if( enable ){
                this.CmbExtAmplifier.SelectionChanged += new SelectionChangedEventHandler( this.CmbExtAmplifier_SelectionChanged );
            }
            else {
                // Removing works even though this is a new delegate instance, because delegates
                // compare equal by target and method. If no matching subscription exists, the
                // removal does nothing. One false call undoes only one earlier true call.
                this.CmbExtAmplifier.SelectionChanged -= new SelectionChangedEventHandler( this.CmbExtAmplifier_SelectionChanged );
            }
        }
        /// <summary>
        /// Takes the value of the selected item, then chooses the layout in two steps. First it
        /// switches on model, and then, for HAYABUSA4 and HAYABUSA5, it switches on the amplifier
        /// value read again from the combo box.
        /// </summary>
        private void CmbExtAmplifier_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Requires a selected item of type MyComboboxItem whose Value converts to
            // EXTERNAL_AMPLIFIERS. If nothing is selected, SelectedItem is null and reading Value
            // throws. An item of another type makes the cast throw.
            external_amplifier = (EXTERNAL_AMPLIFIERS)((MyComboboxItem)this.CmbExtAmplifier.SelectedItem).Value;

            // Models other than the three cases below reach this default branch and change no
            // element. Only the external_amplifier assignment above takes effect for them.
            switch( this.model ) 
            {
                default:
                    break;
                // HAYABUSA7 ignores the selection for its layout. All nine outputs are shown,
                // bridged as 1-2, 3-4, 5-6 and 7-8, with Pre9 beside the ninth, and every Amp
                // label reads AP8.9bit.
                case DEVICEMODELS.HAYABUSA7:
                    this.TxtOut1.Visibility         = Visibility.Visible;
                    this.TxtOut2.Visibility         = Visibility.Visible;
                    this.TxtOut3.Visibility         = Visibility.Visible;
                    this.TxtOut4.Visibility         = Visibility.Visible;
                    this.TxtOut5.Visibility         = Visibility.Visible;
                    this.TxtOut6.Visibility         = Visibility.Visible;
                    this.TxtOut7.Visibility         = Visibility.Visible;
                    this.TxtOut8.Visibility         = Visibility.Visible;
                    this.TxtOut9.Visibility         = Visibility.Visible;
    
                    this.TxtBridge12.Visibility     = Visibility.Visible;
                    this.TxtBridge34.Visibility     = Visibility.Visible;
                    this.TxtBridge56.Visibility     = Visibility.Visible;
                    this.TxtBridge78.Visibility     = Visibility.Visible;

                    // The 6-7 and 8-9 pairing belongs to the HAYABUSA5 AP4D layout. It is hidden
                    // here explicitly so that none of its labels stays visible if that layout was
                    // shown before.
                    this.TxtBridge67.Visibility     = Visibility.Hidden;
                    this.TxtBridge89.Visibility     = Visibility.Hidden;
    
                    this.PthBracket12.Visibility    = Visibility.Visible;
                    this.PthBracket34.Visibility    = Visibility.Visible;
                    this.PthBracket56.Visibility    = Visibility.Visible;
                    this.PthBracket78.Visibility    = Visibility.Visible;

                    this.PthBracket67.Visibility    = Visibility.Hidden;
                    this.PthBracket89.Visibility    = Visibility.Hidden;
    
                    // Nine outputs means the Pre label sits at the ninth position, so Pre5 is
                    // hidden and Pre9 is shown.
                    this.TxtPre5.Visibility         = Visibility.Hidden;
                    this.TxtPre9.Visibility         = Visibility.Visible;
    
                    this.TxtAmp1.Visibility         = Visibility.Visible;
                    // All nine labels get the same fixed text here. No label text depends on the
                    // selected amplifier for this model.
                    this.TxtAmp1.Text               = "AP8.9bit";
                    this.TxtAmp2.Visibility         = Visibility.Visible;
                    this.TxtAmp2.Text               = "AP8.9bit";
                    this.TxtAmp3.Visibility         = Visibility.Visible;
                    this.TxtAmp3.Text               = "AP8.9bit";
                    this.TxtAmp4.Visibility         = Visibility.Visible;
                    this.TxtAmp4.Text               = "AP8.9bit";
                    this.TxtAmp5.Visibility         = Visibility.Visible;
                    this.TxtAmp5.Text               = "AP8.9bit";
                    this.TxtAmp6.Visibility         = Visibility.Visible;
                    this.TxtAmp6.Text               = "AP8.9bit";
                    this.TxtAmp7.Visibility         = Visibility.Visible;
                    this.TxtAmp7.Text               = "AP8.9bit";
                    this.TxtAmp8.Visibility         = Visibility.Visible;
                    this.TxtAmp8.Text               = "AP8.9bit";
                    this.TxtAmp9.Visibility         = Visibility.Visible;
                    this.TxtAmp9.Text               = "AP8.9bit";
                    
                    // fixed.
                    this.external_amplifier         = EXTERNAL_AMPLIFIERS.AP49bit;
                    // At this point external_amplifier holds AP49bit whatever item is selected,
                    // because the assignment above replaces the value stored at the start of the
                    // handler.
                    break;
                // HAYABUSA4 has four layouts, one for each of AP49bit, AP1D, AP4D and AP41D.
                // AP49bit and AP1D show five outputs. AP4D and AP41D show nine outputs using the
                // 1-2, 3-4, 5-6 and 7-8 pairing.
                case DEVICEMODELS.HAYABUSA4:
                    // Reads the selection again, this time through SelectedValue, and casts it to
                    // MyComboboxItem. The cast succeeds only if SelectedValue gives back the item
                    // object itself, not a member of it. This is also the value just stored in
                    // external_amplifier.
                    switch( (EXTERNAL_AMPLIFIERS)((MyComboboxItem)this.CmbExtAmplifier.SelectedValue).Value )
                    {
                        // AP49bit shows outputs 1 to 5, bridges 1-2 and 3-4, and Pre5. All five
                        // Amp labels read AP4.9bit.
                        case EXTERNAL_AMPLIFIERS.AP49bit:
                            this.TxtOut1.Visibility         = Visibility.Visible;
                            this.TxtOut2.Visibility         = Visibility.Visible;
                            this.TxtOut3.Visibility         = Visibility.Visible;
                            this.TxtOut4.Visibility         = Visibility.Visible;
                            this.TxtOut5.Visibility         = Visibility.Visible;
                            // Outputs 6 to 9 are hidden rather than left as they were. This keeps
                            // the page correct after switching away from a nine-output layout.
                            this.TxtOut6.Visibility         = Visibility.Hidden;
                            this.TxtOut7.Visibility         = Visibility.Hidden;
                            this.TxtOut8.Visibility         = Visibility.Hidden;
                            this.TxtOut9.Visibility         = Visibility.Hidden;
              
                            this.TxtBridge12.Visibility     = Visibility.Visible;
                            this.TxtBridge34.Visibility     = Visibility.Visible;
                            this.TxtBridge56.Visibility     = Visibility.Hidden;
                            this.TxtBridge78.Visibility     = Visibility.Hidden;

                            this.TxtBridge67.Visibility     = Visibility.Hidden;
                            this.TxtBridge89.Visibility     = Visibility.Hidden;
              
                            this.PthBracket12.Visibility    = Visibility.Visible;
                            this.PthBracket34.Visibility    = Visibility.Visible;
                            this.PthBracket56.Visibility    = Visibility.Hidden;
                            this.PthBracket78.Visibility    = Visibility.Hidden;

                            this.PthBracket67.Visibility    = Visibility.Hidden;
                            this.PthBracket89.Visibility    = Visibility.Hidden;
              
                            // With five outputs the Pre label moves to the fifth position, so Pre5
                            // is shown and Pre9 is hidden.
                            this.TxtPre5.Visibility         = Visibility.Visible;
                            this.TxtPre9.Visibility         = Visibility.Hidden;
              
                            this.TxtAmp1.Visibility = Visibility.Visible;
                            this.TxtAmp1.Text = "AP4.9bit";
                            this.TxtAmp2.Visibility = Visibility.Visible;
                            this.TxtAmp2.Text = "AP4.9bit";
                            this.TxtAmp3.Visibility = Visibility.Visible;
                            this.TxtAmp3.Text = "AP4.9bit";
                            this.TxtAmp4.Visibility = Visibility.Visible;
                            this.TxtAmp4.Text = "AP4.9bit";
                            this.TxtAmp5.Visibility = Visibility.Visible;
                            this.TxtAmp5.Text = "AP4.9bit";
                            
                            // The unused Amp labels are both hidden and cleared. No text from a
                            // previous nine-output layout, such as AP4D, stays in these elements.
                            this.TxtAmp6.Visibility         = Visibility.Hidden;
                            this.TxtAmp6.Text               = string.Empty;
                            this.TxtAmp7.Visibility         = Visibility.Hidden;
                            this.TxtAmp7.Text               = string.Empty;
                            this.TxtAmp8.Visibility         = Visibility.Hidden;
                            this.TxtAmp8.Text               = string.Empty;
                            this.TxtAmp9.Visibility         = Visibility.Hidden;
                            this.TxtAmp9.Text               = string.Empty;
                            break;
                        // AP1D gives the same layout as AP49bit. The only difference is the text
                        // of the fifth Amp label.
                        case EXTERNAL_AMPLIFIERS.AP1D:
                            this.TxtOut1.Visibility         = Visibility.Visible;
                            this.TxtOut2.Visibility         = Visibility.Visible;
                            this.TxtOut3.Visibility         = Visibility.Visible;
                            this.TxtOut4.Visibility         = Visibility.Visible;
                            this.TxtOut5.Visibility         = Visibility.Visible;
                            this.TxtOut6.Visibility         = Visibility.Hidden;
                            this.TxtOut7.Visibility         = Visibility.Hidden;
                            this.TxtOut8.Visibility         = Visibility.Hidden;
                            this.TxtOut9.Visibility         = Visibility.Hidden;
              
                            this.TxtBridge12.Visibility     = Visibility.Visible;
                            this.TxtBridge34.Visibility     = Visibility.Visible;
                            this.TxtBridge56.Visibility     = Visibility.Hidden;
                            this.TxtBridge78.Visibility     = Visibility.Hidden;

                            this.TxtBridge67.Visibility     = Visibility.Hidden;
                            this.TxtBridge89.Visibility     = Visibility.Hidden;
              
                            this.PthBracket12.Visibility    = Visibility.Visible;
                            this.PthBracket34.Visibility    = Visibility.Visible;
                            this.PthBracket56.Visibility    = Visibility.Hidden;
                            this.PthBracket78.Visibility    = Visibility.Hidden;

                            this.PthBracket67.Visibility    = Visibility.Hidden;
                            this.PthBracket89.Visibility    = Visibility.Hidden;
              
                            this.TxtPre5.Visibility         = Visibility.Visible;
                            this.TxtPre9.Visibility         = Visibility.Hidden;
              
                            this.TxtAmp1.Visibility = Visibility.Visible;
                            this.TxtAmp1.Text = "AP4.9bit";
                            this.TxtAmp2.Visibility = Visibility.Visible;
                            this.TxtAmp2.Text = "AP4.9bit";
                            this.TxtAmp3.Visibility = Visibility.Visible;
                            this.TxtAmp3.Text = "AP4.9bit";
                            this.TxtAmp4.Visibility = Visibility.Visible;
                            this.TxtAmp4.Text = "AP4.9bit";
                            this.TxtAmp5.Visibility = Visibility.Visible;
                            // The fifth output is labelled AP1D, while outputs 1 to 4 keep
                            // AP4.9bit.
                            this.TxtAmp5.Text = "AP1D";
                            
                            this.TxtAmp6.Visibility         = Visibility.Hidden;
                            this.TxtAmp6.Text               = string.Empty;
                            this.TxtAmp7.Visibility         = Visibility.Hidden;
                            this.TxtAmp7.Text               = string.Empty;
                            this.TxtAmp8.Visibility         = Visibility.Hidden;
                            this.TxtAmp8.Text               = string.Empty;
                            this.TxtAmp9.Visibility         = Visibility.Hidden;
                            this.TxtAmp9.Text               = string.Empty;
                            break;
                        // AP4D shows all nine outputs bridged as 1-2, 3-4, 5-6 and 7-8, with Pre9.
                        // For example, the labels read AP4.9bit on outputs 1 to 4, AP4D on 5 to 8,
                        // and AP4.9bit again on 9.
                        case EXTERNAL_AMPLIFIERS.AP4D:
                            this.TxtOut1.Visibility         = Visibility.Visible;
                            this.TxtOut2.Visibility         = Visibility.Visible;
                            this.TxtOut3.Visibility         = Visibility.Visible;
                            this.TxtOut4.Visibility         = Visibility.Visible;
                            this.TxtOut5.Visibility         = Visibility.Visible;
                            this.TxtOut6.Visibility         = Visibility.Visible;
                            this.TxtOut7.Visibility         = Visibility.Visible;
                            this.TxtOut8.Visibility         = Visibility.Visible;
                            this.TxtOut9.Visibility         = Visibility.Visible;
              
                            this.TxtBridge12.Visibility     = Visibility.Visible;
                            this.TxtBridge34.Visibility     = Visibility.Visible;
                            this.TxtBridge56.Visibility     = Visibility.Visible;
                            this.TxtBridge78.Visibility     = Visibility.Visible;

                            // 6-7 and 8-9 stay hidden. This model only ever uses the 1-2, 3-4, 5-6
                            // and 7-8 pairing.
                            this.TxtBridge67.Visibility     = Visibility.Hidden;
                            this.TxtBridge89.Visibility     = Visibility.Hidden;
              
                            this.PthBracket12.Visibility    = Visibility.Visible;
                            this.PthBracket34.Visibility    = Visibility.Visible;
                            this.PthBracket56.Visibility    = Visibility.Visible;
                            this.PthBracket78.Visibility    = Visibility.Visible;

                            this.PthBracket67.Visibility    = Visibility.Hidden;
                            this.PthBracket89.Visibility    = Visibility.Hidden;
              
                            // Switching from a five-output layout to this one moves the Pre label
                            // from 5 to 9.
                            this.TxtPre5.Visibility         = Visibility.Hidden;
                            this.TxtPre9.Visibility         = Visibility.Visible;
              
                            this.TxtAmp1.Visibility = Visibility.Visible;
                            this.TxtAmp1.Text = "AP4.9bit";
                            this.TxtAmp2.Visibility = Visibility.Visible;
                            this.TxtAmp2.Text = "AP4.9bit";
                            this.TxtAmp3.Visibility = Visibility.Visible;
                            this.TxtAmp3.Text = "AP4.9bit";
                            this.TxtAmp4.Visibility = Visibility.Visible;
                            this.TxtAmp4.Text = "AP4.9bit";
                            this.TxtAmp5.Visibility = Visibility.Visible;
                            // Outputs 5 to 8 are labelled AP4D, which sets them apart from the
                            // AP4.9bit outputs around them.
                            this.TxtAmp5.Text = "AP4D";
                            this.TxtAmp6.Visibility = Visibility.Visible;
                            this.TxtAmp6.Text = "AP4D";
                            this.TxtAmp7.Visibility = Visibility.Visible;
                            this.TxtAmp7.Text = "AP4D";
                            this.TxtAmp8.Visibility = Visibility.Visible;
                            this.TxtAmp8.Text = "AP4D";
                            this.TxtAmp9.Visibility = Visibility.Visible;
                            // The ninth output goes back to AP4.9bit. This is the only label where
                            // the AP4D and AP41D layouts differ.
                            this.TxtAmp9.Text = "AP4.9bit";
                            break;
                        // AP41D gives exactly the same visibility as AP4D. Only the ninth Amp
                        // label changes, from AP4.9bit to AP1D.
                        case EXTERNAL_AMPLIFIERS.AP41D:
                            this.TxtOut1.Visibility         = Visibility.Visible;
                            this.TxtOut2.Visibility         = Visibility.Visible;
                            this.TxtOut3.Visibility         = Visibility.Visible;
                            this.TxtOut4.Visibility         = Visibility.Visible;
                            this.TxtOut5.Visibility         = Visibility.Visible;
                            this.TxtOut6.Visibility         = Visibility.Visible;
                            this.TxtOut7.Visibility         = Visibility.Visible;
                            this.TxtOut8.Visibility         = Visibility.Visible;
                            this.TxtOut9.Visibility         = Visibility.Visible;
              
                            this.TxtBridge12.Visibility     = Visibility.Visible;
                            this.TxtBridge34.Visibility     = Visibility.Visible;
                            this.TxtBridge56.Visibility     = Visibility.Visible;
                            this.TxtBridge78.Visibility     = Visibility.Visible;

                            this.TxtBridge67.Visibility     = Visibility.Hidden;
                            this.TxtBridge89.Visibility     = Visibility.Hidden;
              
                            this.PthBracket12.Visibility    = Visibility.Visible;
                            this.PthBracket34.Visibility    = Visibility.Visible;
                            this.PthBracket56.Visibility    = Visibility.Visible;
                            this.PthBracket78.Visibility    = Visibility.Visible;

                            this.PthBracket67.Visibility    = Visibility.Hidden;
                            this.PthBracket89.Visibility    = Visibility.Hidden;
              
                            this.TxtPre5.Visibility         = Visibility.Hidden;
                            this.TxtPre9.Visibility         = Visibility.Visible;
              
                            this.TxtAmp1.Visibility = Visibility.Visible;
                            this.TxtAmp1.Text = "AP4.9bit";
                            this.TxtAmp2.Visibility = Visibility.Visible;
                            this.TxtAmp2.Text = "AP4.9bit";
                            this.TxtAmp3.Visibility = Visibility.Visible;
                            this.TxtAmp3.Text = "AP4.9bit";
                            this.TxtAmp4.Visibility = Visibility.Visible;
                            this.TxtAmp4.Text = "AP4.9bit";
                            this.TxtAmp5.Visibility = Visibility.Visible;
                            this.TxtAmp5.Text = "AP4D";
                            this.TxtAmp6.Visibility = Visibility.Visible;
                            this.TxtAmp6.Text = "AP4D";
                            this.TxtAmp7.Visibility = Visibility.Visible;
                            this.TxtAmp7.Text = "AP4D";
                            this.TxtAmp8.Visibility = Visibility.Visible;
                            this.TxtAmp8.Text = "AP4D";
                            this.TxtAmp9.Visibility = Visibility.Visible;
                            // The ninth output reads AP1D here, where the AP4D layout shows
                            // AP4.9bit.
                            this.TxtAmp9.Text = "AP1D";
                            break;
                        // Any other amplifier value selected with HAYABUSA4, such as AP59bit,
                        // leaves every element as it was. external_amplifier still takes the new
                        // value.
                        default:
                            break;
                    }
                    break;
                // HAYABUSA5 has two layouts, one for AP59bit and one for AP4D. Neither layout
                // shows a Pre label.
                case DEVICEMODELS.HAYABUSA5:
                    // Same precondition as the HAYABUSA4 switch: SelectedValue must give back a
                    // MyComboboxItem.
                    switch( (EXTERNAL_AMPLIFIERS)((MyComboboxItem)this.CmbExtAmplifier.SelectedValue).Value )
                    {
                        // AP59bit shows outputs 1 to 5 with no bridges, no brackets and no Pre
                        // label. All five Amp labels read AP5.9bit.
                        case EXTERNAL_AMPLIFIERS.AP59bit:
                            this.TxtOut1.Visibility         = Visibility.Visible;
                            this.TxtOut2.Visibility         = Visibility.Visible;
                            this.TxtOut3.Visibility         = Visibility.Visible;
                            this.TxtOut4.Visibility         = Visibility.Visible;
                            this.TxtOut5.Visibility         = Visibility.Visible;
                            this.TxtOut6.Visibility         = Visibility.Hidden;
                            this.TxtOut7.Visibility         = Visibility.Hidden;
                            this.TxtOut8.Visibility         = Visibility.Hidden;
                            this.TxtOut9.Visibility         = Visibility.Hidden;
              
                            // All six bridges and brackets are hidden. This clears whatever
                            // pairing a previous layout had shown.
                            this.TxtBridge12.Visibility     = Visibility.Hidden;
                            this.TxtBridge34.Visibility     = Visibility.Hidden;
                            this.TxtBridge56.Visibility     = Visibility.Hidden;
                            this.TxtBridge78.Visibility     = Visibility.Hidden;

                            this.TxtBridge67.Visibility     = Visibility.Hidden;
                            this.TxtBridge89.Visibility     = Visibility.Hidden;
              
                            this.PthBracket12.Visibility    = Visibility.Hidden;
                            this.PthBracket34.Visibility    = Visibility.Hidden;
                            this.PthBracket56.Visibility    = Visibility.Hidden;
                            this.PthBracket78.Visibility    = Visibility.Hidden;

                            this.PthBracket67.Visibility    = Visibility.Hidden;
                            this.PthBracket89.Visibility    = Visibility.Hidden;
              
                            this.TxtPre5.Visibility         = Visibility.Hidden;
                            this.TxtPre9.Visibility         = Visibility.Hidden;

                            this.TxtAmp1.Visibility = Visibility.Visible;
                            this.TxtAmp1.Text = "AP5.9bit";
                            this.TxtAmp2.Visibility = Visibility.Visible;
                            this.TxtAmp2.Text = "AP5.9bit";
                            this.TxtAmp3.Visibility = Visibility.Visible;
                            this.TxtAmp3.Text = "AP5.9bit";
                            this.TxtAmp4.Visibility = Visibility.Visible;
                            this.TxtAmp4.Text = "AP5.9bit";
                            this.TxtAmp5.Visibility = Visibility.Visible;
                            this.TxtAmp5.Text = "AP5.9bit";
                            
                            // As in the HAYABUSA4 five-output layouts, the unused labels are
                            // hidden and their text is cleared.
                            this.TxtAmp6.Visibility         = Visibility.Hidden;
                            this.TxtAmp6.Text               = string.Empty;
                            this.TxtAmp7.Visibility         = Visibility.Hidden;
                            this.TxtAmp7.Text               = string.Empty;
                            this.TxtAmp8.Visibility  = Visibility.Hidden;
                            this.TxtAmp8.Text               = string.Empty;
                            this.TxtAmp9.Visibility         = Visibility.Hidden;
                            this.TxtAmp9.Text               = string.Empty;
                            break;
                        // AP4D shows all nine outputs but bridges them as 6-7 and 8-9 instead of
                        // the 1-2, 3-4, 5-6 and 7-8 pairing. For example, labels 1 to 5 read
                        // AP5.9bit and labels 6 to 9 read AP4D.
                        case EXTERNAL_AMPLIFIERS.AP4D:
                            this.TxtOut1.Visibility         = Visibility.Visible;
                            this.TxtOut2.Visibility         = Visibility.Visible;
                            this.TxtOut3.Visibility         = Visibility.Visible;
                            this.TxtOut4.Visibility         = Visibility.Visible;
                            this.TxtOut5.Visibility         = Visibility.Visible;
                            this.TxtOut6.Visibility         = Visibility.Visible;
                            this.TxtOut7.Visibility         = Visibility.Visible;
                            this.TxtOut8.Visibility         = Visibility.Visible;
                            this.TxtOut9.Visibility         = Visibility.Visible;
              
                            // The 1-2, 3-4, 5-6 and 7-8 pairing that HAYABUSA4 and HAYABUSA7 use
                            // is hidden for this model.
                            this.TxtBridge12.Visibility     = Visibility.Hidden;
                            this.TxtBridge34.Visibility     = Visibility.Hidden;
                            this.TxtBridge56.Visibility     = Visibility.Hidden;
                            this.TxtBridge78.Visibility     = Visibility.Hidden;

                            // This is the only layout that shows the 6-7 and 8-9 bridge labels and
                            // their brackets.
                            this.TxtBridge67.Visibility     = Visibility.Visible;
                            this.TxtBridge89.Visibility     = Visibility.Visible;
              
                            this.PthBracket12.Visibility    = Visibility.Hidden;
                            this.PthBracket34.Visibility    = Visibility.Hidden;
                            this.PthBracket56.Visibility    = Visibility.Hidden;
                            this.PthBracket78.Visibility    = Visibility.Hidden;

                            this.PthBracket67.Visibility    = Visibility.Visible;
                            this.PthBracket89.Visibility    = Visibility.Visible;
              
                            // Unlike the nine-output HAYABUSA4 layouts, no Pre label is shown
                            // here.
                            this.TxtPre5.Visibility         = Visibility.Hidden;
                            this.TxtPre9.Visibility         = Visibility.Hidden;
              
                            this.TxtAmp1.Visibility = Visibility.Visible;
                            this.TxtAmp1.Text = "AP5.9bit";
                            this.TxtAmp2.Visibility = Visibility.Visible;
                            this.TxtAmp2.Text = "AP5.9bit";
                            this.TxtAmp3.Visibility = Visibility.Visible;
                            this.TxtAmp3.Text = "AP5.9bit";
                            this.TxtAmp4.Visibility = Visibility.Visible;
                            this.TxtAmp4.Text = "AP5.9bit";
                            this.TxtAmp5.Visibility = Visibility.Visible;
                            this.TxtAmp5.Text = "AP5.9bit";
                            // The split between label texts falls between outputs 5 and 6, which
                            // matches the start of the 6-7 bridge.
                            this.TxtAmp6.Visibility = Visibility.Visible;
                            this.TxtAmp6.Text = "AP4D";
                            this.TxtAmp7.Visibility = Visibility.Visible;
                            this.TxtAmp7.Text = "AP4D";
                            this.TxtAmp8.Visibility = Visibility.Visible;
                            this.TxtAmp8.Text = "AP4D";
                            this.TxtAmp9.Visibility = Visibility.Visible;
                            this.TxtAmp9.Text = "AP4D";
                            break;
                        // Other amplifier values selected with HAYABUSA5, such as AP49bit, AP1D or
                        // AP41D, leave every element as it was. external_amplifier still holds the
                        // selected value.
                        default:
                            break;
                    }
                    break;
            }
        }
    }
}
