/*
 * Options dialog for screenshot settings: single shot or a continuous run with a shot count and
 * interval, output width and height with an optional aspect-ratio lock, image format with JPG
 * quality or GIF delay and repeat, and an output folder. The input controls and fRatio are
 * internal, so other code in the assembly can read them after the dialog closes. CheckedChanged
 * and ValueChanged handlers keep dependent controls in step, and the size handlers share fRatio.
 * The OK handler validates the folder and the mode/format pairing before it sets DialogResult to
 * OK.
 */
namespace VideoScreenshot {
    using System;
    
    
    public class OptionsForm : System.Windows.Forms.Form {
        
        /// <summary>
        /// Width divided by height, used by every size handler; a value of zero or less turns the
        /// aspect lock off.
        /// </summary>
        internal float fRatio;
        
        internal decimal dWidth;
        
        internal decimal dHeight;
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.Button cancelButton;
        
        private System.Windows.Forms.Button okButton;
        
        private System.Windows.Forms.GroupBox formatGroupBox;
        
        private System.Windows.Forms.Label qualityLabel1;
        
        private System.Windows.Forms.Label qualityLabel;
        
        private System.Windows.Forms.GroupBox sizeGroupBox;
        
        private System.Windows.Forms.Label heightLabel;
        
        private System.Windows.Forms.Label widthLabel;
        
        private System.Windows.Forms.GroupBox continuousGroupBox;
        
        private System.Windows.Forms.Label intervalLabel1;
        
        private System.Windows.Forms.Label intervalLabel;
        
        private System.Windows.Forms.Label shotsNumberLabel;
        
        private System.Windows.Forms.GroupBox outputFolderGroupBox;
        
        private System.Windows.Forms.Button browseButton;
        
        private System.Windows.Forms.Label outputFolderLabel;
        
        internal System.Windows.Forms.RadioButton pngRadioButton;
        
        internal System.Windows.Forms.RadioButton animatedGIFRadioButton;
        
        internal System.Windows.Forms.NumericUpDown qualityNumericUpDown;
        
        internal System.Windows.Forms.RadioButton bmpRadioButton;
        
        internal System.Windows.Forms.RadioButton jpgRadioButton;
        
        internal System.Windows.Forms.TextBox outputFolderTextBox;
        
        internal System.Windows.Forms.RadioButton singleRadioButton;
        
        internal System.Windows.Forms.CheckBox keepAspectRatioCheckBox;
        
        internal System.Windows.Forms.NumericUpDown heightNumericUpDown;
        
        internal System.Windows.Forms.NumericUpDown widthNumericUpDown;
        
        internal System.Windows.Forms.NumericUpDown intervalNumericUpDown;
        
        internal System.Windows.Forms.NumericUpDown shotsNumberNumericUpDown;
        
        private System.Windows.Forms.Label timeLabel1;
        
        internal System.Windows.Forms.Label timeLabel;
        
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        
        internal System.Windows.Forms.RadioButton continuousRadioButton;
        
        private System.Windows.Forms.Label delayLabel1;
        
        internal System.Windows.Forms.NumericUpDown delayNumericUpDown;
        
        private System.Windows.Forms.Label delayLabel;
        
        internal System.Windows.Forms.CheckBox repeatCheckBox;

        internal System.Windows.Forms.Label sizeLabel;

        /// <summary>
        /// The ratio starts from the designer defaults, 800 / 600 ≈ 1.333; PlayForm sets it again for
        /// each video.
        /// </summary>
        public OptionsForm() {
            // This call must come first, because the controls read below are null until it creates
            // them.
            this.InitializeComponent();
            this.dWidth = this.widthNumericUpDown.Value;
            this.dHeight = this.heightNumericUpDown.Value;
            this.fRatio = (float)this.widthNumericUpDown.Value / (float)this.heightNumericUpDown.Value;
        }

        /// <summary>
        /// The size and format ValueChanged/CheckedChanged handlers are attached after the designer
        /// sets their initial values, so building the form does not trigger them.
        /// </summary>
        private void InitializeComponent() {
            this.singleRadioButton = new System.Windows.Forms.RadioButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.formatGroupBox = new System.Windows.Forms.GroupBox();
            this.repeatCheckBox = new System.Windows.Forms.CheckBox();
            this.delayLabel1 = new System.Windows.Forms.Label();
            this.delayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.delayLabel = new System.Windows.Forms.Label();
            this.animatedGIFRadioButton = new System.Windows.Forms.RadioButton();
            this.qualityLabel1 = new System.Windows.Forms.Label();
            this.qualityNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.qualityLabel = new System.Windows.Forms.Label();
            this.bmpRadioButton = new System.Windows.Forms.RadioButton();
            this.pngRadioButton = new System.Windows.Forms.RadioButton();
            this.jpgRadioButton = new System.Windows.Forms.RadioButton();
            this.sizeGroupBox = new System.Windows.Forms.GroupBox();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.keepAspectRatioCheckBox = new System.Windows.Forms.CheckBox();
            this.heightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.heightLabel = new System.Windows.Forms.Label();
            this.widthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.widthLabel = new System.Windows.Forms.Label();
            this.continuousGroupBox = new System.Windows.Forms.GroupBox();
            this.continuousRadioButton = new System.Windows.Forms.RadioButton();
            this.intervalLabel1 = new System.Windows.Forms.Label();
            this.intervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.shotsNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.shotsNumberLabel = new System.Windows.Forms.Label();
            this.outputFolderGroupBox = new System.Windows.Forms.GroupBox();
            this.outputFolderLabel = new System.Windows.Forms.Label();
            this.browseButton = new System.Windows.Forms.Button();
            this.outputFolderTextBox = new System.Windows.Forms.TextBox();
            this.timeLabel1 = new System.Windows.Forms.Label();
            this.timeLabel = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.formatGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityNumericUpDown)).BeginInit();
            this.sizeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heightNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumericUpDown)).BeginInit();
            this.continuousGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shotsNumberNumericUpDown)).BeginInit();
            this.outputFolderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // singleRadioButton
            // 
            this.singleRadioButton.AutoSize = true;
            this.singleRadioButton.Checked = true;
            this.singleRadioButton.Location = new System.Drawing.Point(32, 14);
            this.singleRadioButton.Name = "singleRadioButton";
            this.singleRadioButton.Size = new System.Drawing.Size(89, 16);
            this.singleRadioButton.TabIndex = 0;
            this.singleRadioButton.TabStop = true;
            this.singleRadioButton.Text = "Single Shot";
            this.singleRadioButton.UseVisualStyleBackColor = true;
            this.singleRadioButton.CheckedChanged += new System.EventHandler(this.singleRadioButton_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(323, 416);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(242, 416);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // formatGroupBox
            // 
            this.formatGroupBox.Controls.Add(this.repeatCheckBox);
            this.formatGroupBox.Controls.Add(this.delayLabel1);
            this.formatGroupBox.Controls.Add(this.delayNumericUpDown);
            this.formatGroupBox.Controls.Add(this.delayLabel);
            this.formatGroupBox.Controls.Add(this.animatedGIFRadioButton);
            this.formatGroupBox.Controls.Add(this.qualityLabel1);
            this.formatGroupBox.Controls.Add(this.qualityNumericUpDown);
            this.formatGroupBox.Controls.Add(this.qualityLabel);
            this.formatGroupBox.Controls.Add(this.bmpRadioButton);
            this.formatGroupBox.Controls.Add(this.pngRadioButton);
            this.formatGroupBox.Controls.Add(this.jpgRadioButton);
            this.formatGroupBox.Location = new System.Drawing.Point(18, 190);
            this.formatGroupBox.Name = "formatGroupBox";
            this.formatGroupBox.Size = new System.Drawing.Size(380, 130);
            this.formatGroupBox.TabIndex = 4;
            this.formatGroupBox.TabStop = false;
            this.formatGroupBox.Text = "Format";
            // 
            // repeatCheckBox
            // 
            this.repeatCheckBox.AutoSize = true;
            this.repeatCheckBox.Checked = true;
            this.repeatCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.repeatCheckBox.Enabled = false;
            this.repeatCheckBox.Location = new System.Drawing.Point(224, 98);
            this.repeatCheckBox.Name = "repeatCheckBox";
            this.repeatCheckBox.Size = new System.Drawing.Size(102, 16);
            this.repeatCheckBox.TabIndex = 10;
            this.repeatCheckBox.Text = "Always Repeat";
            this.repeatCheckBox.UseVisualStyleBackColor = true;
            // 
            // delayLabel1
            // 
            this.delayLabel1.AutoSize = true;
            this.delayLabel1.Location = new System.Drawing.Point(133, 97);
            this.delayLabel1.Name = "delayLabel1";
            this.delayLabel1.Size = new System.Drawing.Size(77, 12);
            this.delayLabel1.TabIndex = 9;
            this.delayLabel1.Text = "milliseconds";
            // 
            // delayNumericUpDown
            // 
            this.delayNumericUpDown.Enabled = false;
            this.delayNumericUpDown.Increment = new decimal(new int[] {
                        100,
                        0,
                        0,
                        0});
            this.delayNumericUpDown.Location = new System.Drawing.Point(77, 95);
            this.delayNumericUpDown.Maximum = new decimal(new int[] {
                        10000,
                        0,
                        0,
                        0});
            this.delayNumericUpDown.Minimum = new decimal(new int[] {
                        100,
                        0,
                        0,
                        0});
            this.delayNumericUpDown.Name = "delayNumericUpDown";
            this.delayNumericUpDown.Size = new System.Drawing.Size(50, 21);
            this.delayNumericUpDown.TabIndex = 8;
            this.delayNumericUpDown.Value = new decimal(new int[] {
                        500,
                        0,
                        0,
                        0});
            // 
            // delayLabel
            // 
            this.delayLabel.AutoSize = true;
            this.delayLabel.Location = new System.Drawing.Point(36, 97);
            this.delayLabel.Name = "delayLabel";
            this.delayLabel.Size = new System.Drawing.Size(35, 12);
            this.delayLabel.TabIndex = 7;
            this.delayLabel.Text = "Delay";
            // 
            // animatedGIFRadioButton
            // 
            this.animatedGIFRadioButton.AutoSize = true;
            this.animatedGIFRadioButton.Location = new System.Drawing.Point(20, 73);
            this.animatedGIFRadioButton.Name = "animatedGIFRadioButton";
            this.animatedGIFRadioButton.Size = new System.Drawing.Size(299, 16);
            this.animatedGIFRadioButton.TabIndex = 6;
            this.animatedGIFRadioButton.Text = "Animated GIF Image (only for Continuous Shots)";
            this.animatedGIFRadioButton.UseVisualStyleBackColor = true;
            this.animatedGIFRadioButton.CheckedChanged += new System.EventHandler(this.animatedGIFRadioButton_CheckedChanged);
            // 
            // qualityLabel1
            // 
            this.qualityLabel1.AutoSize = true;
            this.qualityLabel1.Location = new System.Drawing.Point(133, 44);
            this.qualityLabel1.Name = "qualityLabel1";
            this.qualityLabel1.Size = new System.Drawing.Size(11, 12);
            this.qualityLabel1.TabIndex = 3;
            this.qualityLabel1.Text = "%";
            // 
            // qualityNumericUpDown
            // 
            this.qualityNumericUpDown.Location = new System.Drawing.Point(89, 42);
            this.qualityNumericUpDown.Name = "qualityNumericUpDown";
            this.qualityNumericUpDown.Size = new System.Drawing.Size(40, 21);
            this.qualityNumericUpDown.TabIndex = 2;
            this.qualityNumericUpDown.Value = new decimal(new int[] {
                        90,
                        0,
                        0,
                        0});
            // 
            // qualityLabel
            // 
            this.qualityLabel.AutoSize = true;
            this.qualityLabel.Location = new System.Drawing.Point(36, 44);
            this.qualityLabel.Name = "qualityLabel";
            this.qualityLabel.Size = new System.Drawing.Size(47, 12);
            this.qualityLabel.TabIndex = 1;
            this.qualityLabel.Text = "Quality";
            // 
            // bmpRadioButton
            // 
            this.bmpRadioButton.AutoSize = true;
            this.bmpRadioButton.Location = new System.Drawing.Point(264, 22);
            this.bmpRadioButton.Name = "bmpRadioButton";
            this.bmpRadioButton.Size = new System.Drawing.Size(77, 16);
            this.bmpRadioButton.TabIndex = 5;
            this.bmpRadioButton.Text = "BMP Image";
            this.bmpRadioButton.UseVisualStyleBackColor = true;
            // 
            // pngRadioButton
            // 
            this.pngRadioButton.AutoSize = true;
            this.pngRadioButton.Location = new System.Drawing.Point(159, 22);
            this.pngRadioButton.Name = "pngRadioButton";
            this.pngRadioButton.Size = new System.Drawing.Size(77, 16);
            this.pngRadioButton.TabIndex = 4;
            this.pngRadioButton.Text = "PNG Image";
            this.pngRadioButton.UseVisualStyleBackColor = true;
            // 
            // jpgRadioButton
            // 
            this.jpgRadioButton.AutoSize = true;
            this.jpgRadioButton.Checked = true;
            this.jpgRadioButton.Location = new System.Drawing.Point(20, 20);
            this.jpgRadioButton.Name = "jpgRadioButton";
            this.jpgRadioButton.Size = new System.Drawing.Size(77, 16);
            this.jpgRadioButton.TabIndex = 0;
            this.jpgRadioButton.TabStop = true;
            this.jpgRadioButton.Text = "JPG Image";
            this.jpgRadioButton.UseVisualStyleBackColor = true;
            this.jpgRadioButton.CheckedChanged += new System.EventHandler(this.jpgRadioButton_CheckedChanged);
            // 
            // sizeGroupBox
            // 
            this.sizeGroupBox.Controls.Add(this.sizeLabel);
            this.sizeGroupBox.Controls.Add(this.keepAspectRatioCheckBox);
            this.sizeGroupBox.Controls.Add(this.heightNumericUpDown);
            this.sizeGroupBox.Controls.Add(this.heightLabel);
            this.sizeGroupBox.Controls.Add(this.widthNumericUpDown);
            this.sizeGroupBox.Controls.Add(this.widthLabel);
            this.sizeGroupBox.Location = new System.Drawing.Point(18, 104);
            this.sizeGroupBox.Name = "sizeGroupBox";
            this.sizeGroupBox.Size = new System.Drawing.Size(380, 80);
            this.sizeGroupBox.TabIndex = 3;
            this.sizeGroupBox.TabStop = false;
            this.sizeGroupBox.Text = "Size";
            // 
            // sizeLabel
            // 
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(18, 53);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(191, 12);
            this.sizeLabel.TabIndex = 5;
            this.sizeLabel.Text = "Default video size is 800 x 600";
            // 
            // keepAspectRatioCheckBox
            // 
            this.keepAspectRatioCheckBox.AutoSize = true;
            this.keepAspectRatioCheckBox.Checked = true;
            this.keepAspectRatioCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.keepAspectRatioCheckBox.Location = new System.Drawing.Point(236, 26);
            this.keepAspectRatioCheckBox.Name = "keepAspectRatioCheckBox";
            this.keepAspectRatioCheckBox.Size = new System.Drawing.Size(126, 16);
            this.keepAspectRatioCheckBox.TabIndex = 4;
            this.keepAspectRatioCheckBox.Text = "Keep Aspect Ratio";
            this.keepAspectRatioCheckBox.UseVisualStyleBackColor = true;
            this.keepAspectRatioCheckBox.CheckedChanged += new System.EventHandler(this.keepAspectRatioCheckBox_CheckedChanged);
            // 
            // heightNumericUpDown
            // 
            this.heightNumericUpDown.Location = new System.Drawing.Point(170, 25);
            this.heightNumericUpDown.Maximum = new decimal(new int[] {
                        10000,
                        0,
                        0,
                        0});
            this.heightNumericUpDown.Minimum = new decimal(new int[] {
                        10,
                        0,
                        0,
                        0});
            this.heightNumericUpDown.Name = "heightNumericUpDown";
            this.heightNumericUpDown.Size = new System.Drawing.Size(50, 21);
            this.heightNumericUpDown.TabIndex = 3;
            this.heightNumericUpDown.Value = new decimal(new int[] {
                        600,
                        0,
                        0,
                        0});
            this.heightNumericUpDown.ValueChanged += new System.EventHandler(this.heightNumericUpDown_ValueChanged);
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point(123, 27);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(41, 12);
            this.heightLabel.TabIndex = 2;
            this.heightLabel.Text = "Height";
            // 
            // widthNumericUpDown
            // 
            this.widthNumericUpDown.Location = new System.Drawing.Point(57, 24);
            this.widthNumericUpDown.Maximum = new decimal(new int[] {
                        10000,
                        0,
                        0,
                        0});
            this.widthNumericUpDown.Minimum = new decimal(new int[] {
                        10,
                        0,
                        0,
                        0});
            this.widthNumericUpDown.Name = "widthNumericUpDown";
            this.widthNumericUpDown.Size = new System.Drawing.Size(50, 21);
            this.widthNumericUpDown.TabIndex = 1;
            this.widthNumericUpDown.Value = new decimal(new int[] {
                        800,
                        0,
                        0,
                        0});
            this.widthNumericUpDown.ValueChanged += new System.EventHandler(this.widthNumericUpDown_ValueChanged);
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(18, 26);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(35, 12);
            this.widthLabel.TabIndex = 0;
            this.widthLabel.Text = "Width";
            // 
            // continuousGroupBox
            // 
            this.continuousGroupBox.Controls.Add(this.continuousRadioButton);
            this.continuousGroupBox.Controls.Add(this.intervalLabel1);
            this.continuousGroupBox.Controls.Add(this.intervalNumericUpDown);
            this.continuousGroupBox.Controls.Add(this.intervalLabel);
            this.continuousGroupBox.Controls.Add(this.shotsNumberNumericUpDown);
            this.continuousGroupBox.Controls.Add(this.shotsNumberLabel);
            this.continuousGroupBox.Location = new System.Drawing.Point(18, 38);
            this.continuousGroupBox.Name = "continuousGroupBox";
            this.continuousGroupBox.Size = new System.Drawing.Size(380, 60);
            this.continuousGroupBox.TabIndex = 2;
            this.continuousGroupBox.TabStop = false;
            // 
            // continuousRadioButton
            // 
            this.continuousRadioButton.AutoSize = true;
            this.continuousRadioButton.Location = new System.Drawing.Point(14, 0);
            this.continuousRadioButton.Name = "continuousRadioButton";
            this.continuousRadioButton.Size = new System.Drawing.Size(119, 16);
            this.continuousRadioButton.TabIndex = 1;
            this.continuousRadioButton.TabStop = true;
            this.continuousRadioButton.Text = "Continuous Shots";
            this.continuousRadioButton.UseVisualStyleBackColor = true;
            this.continuousRadioButton.CheckedChanged += new System.EventHandler(this.continuousRadioButton_CheckedChanged);
            // 
            // intervalLabel1
            // 
            this.intervalLabel1.AutoSize = true;
            this.intervalLabel1.Location = new System.Drawing.Point(262, 28);
            this.intervalLabel1.Name = "intervalLabel1";
            this.intervalLabel1.Size = new System.Drawing.Size(47, 12);
            this.intervalLabel1.TabIndex = 4;
            this.intervalLabel1.Text = "seconds";
            // 
            // intervalNumericUpDown
            // 
            this.intervalNumericUpDown.Location = new System.Drawing.Point(216, 26);
            this.intervalNumericUpDown.Maximum = new decimal(new int[] {
                        1000,
                        0,
                        0,
                        0});
            this.intervalNumericUpDown.Minimum = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.intervalNumericUpDown.Name = "intervalNumericUpDown";
            this.intervalNumericUpDown.Size = new System.Drawing.Size(40, 21);
            this.intervalNumericUpDown.TabIndex = 3;
            this.intervalNumericUpDown.Value = new decimal(new int[] {
                        3,
                        0,
                        0,
                        0});
            // 
            // intervalLabel
            // 
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Location = new System.Drawing.Point(157, 28);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Size = new System.Drawing.Size(53, 12);
            this.intervalLabel.TabIndex = 2;
            this.intervalLabel.Text = "Interval";
            // 
            // shotsNumberNumericUpDown
            // 
            this.shotsNumberNumericUpDown.Location = new System.Drawing.Point(101, 26);
            this.shotsNumberNumericUpDown.Maximum = new decimal(new int[] {
                        1000,
                        0,
                        0,
                        0});
            this.shotsNumberNumericUpDown.Minimum = new decimal(new int[] {
                        2,
                        0,
                        0,
                        0});
            this.shotsNumberNumericUpDown.Name = "shotsNumberNumericUpDown";
            this.shotsNumberNumericUpDown.Size = new System.Drawing.Size(40, 21);
            this.shotsNumberNumericUpDown.TabIndex = 1;
            this.shotsNumberNumericUpDown.Value = new decimal(new int[] {
                        10,
                        0,
                        0,
                        0});
            // 
            // shotsNumberLabel
            // 
            this.shotsNumberLabel.AutoSize = true;
            this.shotsNumberLabel.Location = new System.Drawing.Point(18, 28);
            this.shotsNumberLabel.Name = "shotsNumberLabel";
            this.shotsNumberLabel.Size = new System.Drawing.Size(77, 12);
            this.shotsNumberLabel.TabIndex = 0;
            this.shotsNumberLabel.Text = "Shots Number";
            // 
            // outputFolderGroupBox
            // 
            this.outputFolderGroupBox.Controls.Add(this.outputFolderLabel);
            this.outputFolderGroupBox.Controls.Add(this.browseButton);
            this.outputFolderGroupBox.Controls.Add(this.outputFolderTextBox);
            this.outputFolderGroupBox.Location = new System.Drawing.Point(18, 326);
            this.outputFolderGroupBox.Name = "outputFolderGroupBox";
            this.outputFolderGroupBox.Size = new System.Drawing.Size(380, 80);
            this.outputFolderGroupBox.TabIndex = 5;
            this.outputFolderGroupBox.TabStop = false;
            this.outputFolderGroupBox.Text = "Output Folder";
            // 
            // outputFolderLabel
            // 
            this.outputFolderLabel.AutoSize = true;
            this.outputFolderLabel.Location = new System.Drawing.Point(18, 53);
            this.outputFolderLabel.Name = "outputFolderLabel";
            this.outputFolderLabel.Size = new System.Drawing.Size(275, 12);
            this.outputFolderLabel.TabIndex = 7;
            this.outputFolderLabel.Text = "Output file will be \"Video Filename\" + \"Time\"";
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(287, 23);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = "Browse";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // outputFolderTextBox
            // 
            this.outputFolderTextBox.Location = new System.Drawing.Point(20, 24);
            this.outputFolderTextBox.Name = "outputFolderTextBox";
            this.outputFolderTextBox.Size = new System.Drawing.Size(261, 21);
            this.outputFolderTextBox.TabIndex = 0;
            // 
            // timeLabel1
            // 
            this.timeLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.timeLabel1.AutoSize = true;
            this.timeLabel1.Location = new System.Drawing.Point(292, 16);
            this.timeLabel1.Name = "timeLabel1";
            this.timeLabel1.Size = new System.Drawing.Size(29, 12);
            this.timeLabel1.TabIndex = 29;
            this.timeLabel1.Text = "Time";
            // 
            // timeLabel
            // 
            this.timeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.timeLabel.Location = new System.Drawing.Point(327, 16);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(71, 12);
            this.timeLabel.TabIndex = 28;
            this.timeLabel.Text = "00:00:00.00";
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(414, 451);
            this.Controls.Add(this.timeLabel1);
            this.Controls.Add(this.timeLabel);
            this.Controls.Add(this.outputFolderGroupBox);
            this.Controls.Add(this.singleRadioButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.formatGroupBox);
            this.Controls.Add(this.sizeGroupBox);
            this.Controls.Add(this.continuousGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.formatGroupBox.ResumeLayout(false);
            this.formatGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityNumericUpDown)).EndInit();
            this.sizeGroupBox.ResumeLayout(false);
            this.sizeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heightNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNumericUpDown)).EndInit();
            this.continuousGroupBox.ResumeLayout(false);
            this.continuousGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shotsNumberNumericUpDown)).EndInit();
            this.outputFolderGroupBox.ResumeLayout(false);
            this.outputFolderGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        private void cancelButton_Click(object sender, EventArgs e) {
            // The button's DialogResult already closes the dialog with Cancel; this sets the same
            // result again.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        
        /// <summary>
        /// Width drives height through fRatio, width over height. For example, 1024 / (800/600) gives
        /// 768. The result is not rounded, and a result outside the height range is skipped, leaving
        /// the two values unsynced. The Visible guard skips this while the designer sets the initial
        /// values.
        /// </summary>
        private void widthNumericUpDown_ValueChanged(object sender, EventArgs e) {
            if (this.Visible && this.keepAspectRatioCheckBox.Checked && this.fRatio > 0) {
                decimal dValue = (decimal)((float)this.widthNumericUpDown.Value / this.fRatio);
                if (dValue >= this.heightNumericUpDown.Minimum && dValue <= this.heightNumericUpDown.Maximum) {
                    this.heightNumericUpDown.Value = dValue;
                }
            }
        }

        /// <summary>
        /// This mirrors the width handler in the other direction, so height drives width: 600 ×
        /// (800/600) gives 800.
        /// </summary>
        private void heightNumericUpDown_ValueChanged(object sender, EventArgs e) {
            if (this.Visible && this.keepAspectRatioCheckBox.Checked && this.fRatio > 0) {
                decimal dValue = (decimal)((float)this.heightNumericUpDown.Value * this.fRatio);
                if (dValue >= this.widthNumericUpDown.Minimum && dValue <= this.widthNumericUpDown.Maximum) {
                    // Setting a value raises the other size handler, which writes this side back
                    // from it. NumericUpDown raises ValueChanged only when the value actually
                    // changes, so the pair settles once the computed value matches.
                    this.widthNumericUpDown.Value = dValue;
                }
            }
        }

        /// <summary>
        /// Turning the lock back on resyncs height from the current width. Turning it off changes
        /// nothing.
        /// </summary>
        private void keepAspectRatioCheckBox_CheckedChanged(object sender, EventArgs e) {
            if (this.Visible && this.keepAspectRatioCheckBox.Checked && this.fRatio > 0) {
                decimal dValue = (decimal)((float)this.widthNumericUpDown.Value / this.fRatio);
                if (dValue >= this.heightNumericUpDown.Minimum && dValue <= this.heightNumericUpDown.Maximum) {
                    this.heightNumericUpDown.Value = dValue;
                }
            }
        }

        private void browseButton_Click(object sender, EventArgs e) {
            // The current text seeds the dialog, so it opens at the folder already entered.
            this.folderBrowserDialog.SelectedPath = this.outputFolderTextBox.Text;
            if (this.folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.outputFolderTextBox.Text = this.folderBrowserDialog.SelectedPath;
            }
        }
        
        /// <summary>
        /// Tests write access by creating a file with a random name, a 1-byte buffer and
        /// DeleteOnClose, so the file is removed when the using block disposes it. Any exception
        /// means not writable: false by default, or rethrown when throwIfFails is set.
        /// </summary>
        private bool IsDirectoryWritable(string dirPath, bool throwIfFails = false) {
            try
            {
                using (System.IO.File.Create(
                            System.IO.Path.Combine(dirPath, System.IO.Path.GetRandomFileName())
                            ,1
                            ,System.IO.FileOptions.DeleteOnClose))
                { }
                return true;
            }
            catch
            {
                if (throwIfFails)
                    throw;
                else
                    return false;
            }
        }

        /// <summary>
        /// The Single radio button sits on the form and Continuous sits inside continuousGroupBox,
        /// so WinForms does not make them exclusive; each handler clears the other. The reverse
        /// call sees an unchanged value and stops.
        /// </summary>
        private void singleRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (this.Visible) {
                this.continuousRadioButton.Checked = !this.singleRadioButton.Checked;
            }
            // Animated GIF needs continuous mode, so choosing a single shot falls back to JPG. JPG
            // shares the group box with GIF, which unchecks GIF.
            if (this.singleRadioButton.Checked && this.animatedGIFRadioButton.Checked) {
                this.jpgRadioButton.Checked = true;
            }
        }
        
        private void continuousRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (this.Visible) {
                this.singleRadioButton.Checked = !this.continuousRadioButton.Checked;
            }
        }

        /// <summary>
        /// Choosing GIF forces continuous mode. Both buttons are set explicitly because the
        /// mirroring handlers do nothing until the form is Visible.
        /// </summary>
        private void animatedGIFRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (this.animatedGIFRadioButton.Checked && !this.continuousRadioButton.Checked) {
                this.continuousRadioButton.Checked = true;
                this.singleRadioButton.Checked = false;
            }
            // Delay and repeat apply only to GIF output, so they are enabled only while GIF is
            // selected.
            this.delayNumericUpDown.Enabled = this.animatedGIFRadioButton.Checked;
            this.repeatCheckBox.Enabled = this.animatedGIFRadioButton.Checked;
        }

        private void jpgRadioButton_CheckedChanged(object sender, EventArgs e) {
            // Quality is editable only for JPG. It starts enabled because JPG is checked by
            // default.
            this.qualityNumericUpDown.Enabled = this.jpgRadioButton.Checked;
        }

        /// <summary>
        /// The OK button has no DialogResult of its own, so each early return keeps the dialog open
        /// for correction. Only reaching the last line closes it with OK.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e) {
            this.outputFolderTextBox.Text = this.outputFolderTextBox.Text.Trim();
            if (this.outputFolderTextBox.Text == "") {
                System.Windows.Forms.MessageBox.Show("Please enter an output folder.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            // The folder is normalised to end in a backslash; for example, "C:\shots" becomes
            // "C:\shots\".
            if (!this.outputFolderTextBox.Text.EndsWith("\\")) {
                this.outputFolderTextBox.Text += "\\";
            }
            try {
                if (!this.IsDirectoryWritable(this.outputFolderTextBox.Text)) {
                    System.Windows.Forms.MessageBox.Show("The folder \"" + this.outputFolderTextBox.Text + "\" cann't be writable.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
            }
            catch (System.Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // The same rule the radio handlers enforce is checked again here. The message shows
            // the GIF button's caption, which states the restriction.
            if (this.singleRadioButton.Checked && this.animatedGIFRadioButton.Checked) {
                System.Windows.Forms.MessageBox.Show(this.animatedGIFRadioButton.Text, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        
        /// <summary>
        /// Releases the designer components container, if any, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
