using System;
using System.Windows;
using System.Windows.Controls;
using Language;

namespace DisplayCtrl
{
    /// <summary>
    /// The device display of the main window: brand, model, link state and the unit's versions.
    /// </summary>
    public partial class Display : UserControl
    {
        public Display()
        {
            InitializeComponent();
        }

        /// <summary>
        /// status is what MainWindow.USBStatusChecker returns: 0 offline, 1 connected, 2
        /// bootloader, anything else a device error. model is DeviceConfiguration.DeviceModel
        /// (DspAmp.Device). The version lines are shown only with a unit attached; an empty value
        /// leaves its label alone on the line.
        /// </summary>
        public void ShowDevice(LanguagePack pack, int status, byte model, string fw, string drc, string sn, string bl)
        {
            LanguageManager.SetElementStyle(txtBrand, pack.GetItem("02", "0501"));

            switch (model)
            {
                case DspAmp.Device.AP8:
                    LanguageManager.SetElementStyle(txtModel, pack.GetItem("02", "0601"));
                    break;
                case DspAmp.Device.AP4:
                    LanguageManager.SetElementStyle(txtModel, pack.GetItem("02", "0602"));
                    break;
                case DspAmp.Device.AP5:
                    LanguageManager.SetElementStyle(txtModel, pack.GetItem("02", "0603"));
                    break;
                default:
                    txtModel.Text = String.Empty;
                    break;
            }

            switch (status)
            {
                case 0:
                    LanguageManager.SetElementStyle(txtStatus, pack.GetItem("02", "0403"));
                    break;
                case 1:
                    LanguageManager.SetElementStyle(txtStatus, pack.GetItem("02", "0401"));
                    break;
                case 2:
                    LanguageManager.SetElementStyle(txtStatus, pack.GetItem("02", "0402"));
                    break;
                default:
                    LanguageManager.SetElementStyle(txtStatus, pack.GetItem("02", "0404"));
                    break;
            }

            ShowLine(txtFw, pack.GetItem("02", "0701"), fw, status);
            ShowLine(txtDrc, pack.GetItem("02", "0801"), drc, status);
            ShowLine(txtSn, pack.GetItem("02", "0901"), sn, status);
            ShowLine(txtBl, pack.GetItem("02", "1001"), bl, status);
        }

        private void ShowLine(TextBlock line, LabelItem label, string value, int status)
        {
            if (status == 1 || status == 2)
            {
                line.Text = String.Empty;
                LanguageManager.SetElementStyle(line, label);
                line.Text += value;
                line.Visibility = Visibility.Visible;
            }
            else
            {
                line.Visibility = Visibility.Collapsed;
            }
        }
    }
}
