using System;
using System.Windows;
using System.Windows.Controls;

namespace DspAmp
{
    /// <summary>
    /// WndAbout.xaml の相互作用ロジック
    /// </summary>
    public partial class WndAbout : Window
    {
        Language.LanguagePack langpack = null;

        /// <summary>
        /// The language pack must be non-null, since GetItem is called on it during construction.
        /// </summary>
        public WndAbout(Language.LanguagePack lp)
        {
            langpack = lp;

            InitializeComponent();

            // ラベル文字設定
            global::Language.LanguageManager.SetElementStyle(this.btnClose, langpack.GetItem("99", "9901")); //ボタン「閉じる」の文字を設定

            //バージョン
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName myAssemblyName = myAssembly.GetName();
            Version.Text = "Version " + myAssemblyName.Version.Major.ToString() + "." + myAssemblyName.Version.Minor.ToString() + "." + myAssemblyName.Version.Build.ToString() + "." + myAssemblyName.Version.Revision.ToString();

            //著作権情報を表示
            object[] arrObj = myAssembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
            System.Reflection.AssemblyCopyrightAttribute cpy = null;
            if (arrObj.Length > 0)
            {
                cpy = arrObj[0] as System.Reflection.AssemblyCopyrightAttribute;
            }
            Copyrights.Text = cpy.Copyright;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Reports true to the code that opened the dialog with ShowDialog, then closes the
            // window.
            DialogResult = true;
            Close();
        }
    }
}
