/*
 * Builds a fixed 384 x 47 topmost dialog with no control box or taskbar entry, holding one
 * progress bar that callers advance.
 */
namespace VideoScreenshot {
    
    
    /// <summary>
    /// Progress window for continuous shots and animated GIFs; PlayForm places, steps and hides it.
    /// </summary>
    public class ProcessForm : System.Windows.Forms.Form {
        
        internal System.Windows.Forms.ProgressBar progressBar;
        
        public ProcessForm() {
            this.InitializeComponent();
        }
        
        private void InitializeComponent() {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(360, 23);
            this.progressBar.TabIndex = 0;
            // 
            // ProcessForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 47);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProcessForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Processing...";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
