/*
 * Runs a caller-supplied task on a background thread behind a modal progress window. The caller
 * subscribes to DoWork and sets Argument before the window loads, because loading starts the
 * worker and passes Argument on. SetProgress, called from the task, moves the bar and can replace
 * the description label. When the task ends, Result is stored and the dialog closes with
 * DialogResult false on error and true otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;


namespace DspAmp
{
    /// <summary>
    /// WndDeviceUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class WndDeviceUpdate : Window
    {
        private BackgroundWorker Worker = null;

        public ProgressBar ProgBar { get { return this.barProgress; } }

        public RunWorkerCompletedEventArgs Result { get; private set; }
        public int ReturnCode { get; set; } = 0;

        public object Argument { get; set; }

        public delegate void DoWorkEventHandler(WndDeviceUpdate sender, DoWorkEventArgs e);
        public event DoWorkEventHandler DoWork;
        public WndDeviceUpdate()
        {
            InitializeComponent();

            Worker = new BackgroundWorker();
            Worker.WorkerReportsProgress = true;
            Worker.WorkerSupportsCancellation = false;
            Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(Worker_DoWork);
            Worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
            Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Result = e;
            if(e.Error != null)
            {
                this.DialogResult = false;
            }
            else
            {
                this.DialogResult = true;
            }
            Close();
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Out-of-range percentages are ignored for the bar, but a description in UserState is
            // still applied.
            if (this.barProgress.Minimum <= e.ProgressPercentage && e.ProgressPercentage <= this.barProgress.Maximum)
            {
                this.barProgress.Value = e.ProgressPercentage;
            }
            if(e.UserState != null)
            {
                global::Language.LanguageManager.SetElementStyle(this.txtDescription, (Language.LabelItem)e.UserState);
            }
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // With no subscriber the work ends at once and the window closes with DialogResult
            // true.
            if (DoWork != null) DoWork(this, e);
        }

        public void SetProgress(int progress)
        {
            // Meant for the DoWork handler; BackgroundWorker raises ProgressChanged on the context
            // that started the worker, where the bar can be updated.
            Worker.ReportProgress(progress);
        }
        public void SetProgress(int progress, Language.LabelItem description)
        {
            Worker.ReportProgress(progress, description);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Clearing Result first means a non-null Result always comes from this run.
            Result = null;
            this.barProgress.Value = this.barProgress.Minimum;
            // タスク開始
            Worker.RunWorkerAsync(Argument);
        }
    }
}
