/*
 * A small marquee window whose status text is localized through the owning DLExplorerForm at
 * construction. Its start position is manual, so whoever shows it places it; Timeout swaps in a
 * text the caller supplies.
 */
using System.Windows.Forms;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// The small borderless busy window that DLExplorerForm shows over itself while it waits for
    /// the main program.
    /// </summary>
    public class SpinningProgressForm : Form
    {
        private DLExplorerForm _mainForm;

        private System.Windows.Forms.ProgressBar _pbProgress;
        private System.Windows.Forms.Label _lblProgressStatus;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this._pbProgress = new System.Windows.Forms.ProgressBar();
            this._lblProgressStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _pbProgress
            // 
            this._pbProgress.Location = new System.Drawing.Point(10, 10);
            this._pbProgress.MarqueeAnimationSpeed = 50;
            this._pbProgress.Name = "_pbProgress";
            this._pbProgress.Size = new System.Drawing.Size(180, 16);
            this._pbProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this._pbProgress.TabIndex = 0;
            // 
            // _lblProgressStatus
            // 
            this._lblProgressStatus.Location = new System.Drawing.Point(10, 30);
            this._lblProgressStatus.Name = "_lblProgressStatus";
            this._lblProgressStatus.Size = new System.Drawing.Size(180, 30);
            this._lblProgressStatus.TabIndex = 1;
            this._lblProgressStatus.Text = "Progress";
            // 
            // SpinningProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 66);
            this.ControlBox = false;
            this.Controls.Add(this._lblProgressStatus);
            this.Controls.Add(this._pbProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SpinningProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
        #endregion

        public SpinningProgressForm(DLExplorerForm mainForm)
        {
            InitializeComponent();

            _mainForm = mainForm;
            _lblProgressStatus.Text = _mainForm.Language.GetString(_lblProgressStatus.Name);
        }

        /// <summary>
        /// Shows why the wait is over: the request timed out.
        /// </summary>
        public void Timeout(string message)
        {
            // The message is shown as given, without a Language lookup.
            _lblProgressStatus.Text = message;
        }
    }
}
