using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ElvaRio.WinForms.Views
{
    /// <summary>
    /// A progress panel laid over a grid or form while a long task runs: a task line, a bar and a
    /// "n out of m" line, and a close button that sets Close so the task can stop. Its members may
    /// be called from a worker thread; they then run on the control's thread.
    /// </summary>
    public class CrudeProgressBar : UserControl
    {
        public ProgressBar progressBar1 = new ProgressBar();
        private Label _mainTaskLabel = new Label();
        private Label _subTaskLabel = new Label();
        private Button _closeButton = new Button();
        private double _value = 0;
        private int _max = 100;
        private readonly Thread _uiThread = Thread.CurrentThread;
        private readonly SynchronizationContext _ui;

        public CrudeProgressBar()
        {
            _ui = SynchronizationContext.Current;
            _mainTaskLabel.SetBounds(10, 10, 300, 20);
            progressBar1.SetBounds(10, 40, 300, 25);
            _subTaskLabel.SetBounds(10, 75, 300, 20);
            _closeButton.SetBounds(285, 100, 25, 22);
            _mainTaskLabel.Anchor = _subTaskLabel.Anchor = progressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _closeButton.Text = "X";
            _closeButton.Click += delegate { Close = true; };
            Controls.AddRange(new Control[] { _mainTaskLabel, progressBar1, _subTaskLabel, _closeButton });
            Size = new Size(320, 131);
            IncrementBy = 1;
            SubTaskFormat = "{0} out of {1}";
        }

        /// <summary>Set by the close button: the task is asked to stop.</summary>
        public bool Close { get; set; }

        public int IncrementBy { get; set; }

        /// <summary>Shows the numbers of the sub-task line, e.g. "{0} out of {1} data loaded successfully.".</summary>
        public string SubTaskFormat { get; set; }

        public Label MainTaskLabel
        {
            get { return _mainTaskLabel; }
        }

        public Label SubTaskLabel
        {
            get { return _subTaskLabel; }
        }

        public int Max
        {
            get { return _max; }
            set
            {
                _max = Math.Max(1, value);
                OnThread(delegate { progressBar1.Maximum = _max; });
            }
        }

        public double Value
        {
            get { return _value; }
            set
            {
                _value = Math.Max(0, Math.Min(value, _max));
                OnThread(delegate
                {
                    progressBar1.Value = (int)_value;
                    _subTaskLabel.Text = string.Format(SubTaskFormat, _value, _max);
                });
            }
        }

        /// <summary>
        /// Runs on the thread that made the panel. Mono answers InvokeRequired from the control's
        /// own window only, so the thread's synchronization context carries the call.
        /// </summary>
        private void OnThread(MethodInvoker action)
        {
            if (Thread.CurrentThread == _uiThread || _ui == null)
                action();
            else
                _ui.Send(delegate { action(); }, null);
        }

        /// <summary>Starts a task: clears Close and the bar and shows the panel.</summary>
        public void Start()
        {
            Start(true);
        }

        public void Start(bool show)
        {
            Close = false;
            MoveTo(0);
            OnThread(delegate
            {
                Visible = show;
                BringToFront();
            });
        }

        public void Stop()
        {
            OnThread(delegate { Visible = false; });
        }

        /// <summary>Moves the bar on by IncrementBy.</summary>
        public void Increment()
        {
            Value = _value + IncrementBy;
        }

        public void MoveTo(int value)
        {
            Value = value;
        }

        /// <summary>Moves the bar on and shows the text in the task line.</summary>
        public void PerformStep(string text)
        {
            Increment();
            SetControlText(_mainTaskLabel, text);
            OnThread(delegate { Refresh(); });
        }

        public void SetControlText(Control control, string text)
        {
            OnThread(delegate { control.Text = text; });
        }

        /// <summary>Centres the panel over the grid, in the grid's container.</summary>
        public void SetProgressBarLocation(FlexCell.Grid grid)
        {
            OnThread(delegate
            {
                Location = new Point(grid.Left + Math.Max(0, (grid.Width - Width) / 2), grid.Top + Math.Max(0, (grid.Height - Height) / 2));
            });
        }
    }
}
