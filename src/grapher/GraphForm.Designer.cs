namespace grapher
{
    partial class GraphForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphForm));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.PercentileLabelCheckbox = new System.Windows.Forms.CheckBox();
            this.corpusLabelCheckbox = new System.Windows.Forms.CheckBox();
            this.frequenciesLabelCheckbox = new System.Windows.Forms.CheckBox();
            this.highestPeakLabelCheckbox = new System.Windows.Forms.CheckBox();
            this.smoothingLabelCheckbox = new System.Windows.Forms.CheckBox();
            this.baselineLabelCheckbox = new System.Windows.Forms.CheckBox();
            this.smoothingUpdown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.graphHeightUpdown = new System.Windows.Forms.NumericUpDown();
            this.fixedHeightRadio = new System.Windows.Forms.RadioButton();
            this.variableHeightRadio = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.zoomSlider = new System.Windows.Forms.TrackBar();
            this.saveButton = new System.Windows.Forms.Button();
            this.graphPicturebox = new System.Windows.Forms.PictureBox();
            this.saveAllButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.saveAsButton = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smoothingUpdown)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphHeightUpdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPicturebox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.PercentileLabelCheckbox);
            this.groupBox3.Controls.Add(this.corpusLabelCheckbox);
            this.groupBox3.Controls.Add(this.frequenciesLabelCheckbox);
            this.groupBox3.Controls.Add(this.highestPeakLabelCheckbox);
            this.groupBox3.Controls.Add(this.smoothingLabelCheckbox);
            this.groupBox3.Controls.Add(this.baselineLabelCheckbox);
            this.groupBox3.Location = new System.Drawing.Point(639, 144);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(166, 167);
            this.groupBox3.TabIndex = 47;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Label";
            // 
            // PercentileLabelCheckbox
            // 
            this.PercentileLabelCheckbox.AutoSize = true;
            this.PercentileLabelCheckbox.Location = new System.Drawing.Point(7, 133);
            this.PercentileLabelCheckbox.Margin = new System.Windows.Forms.Padding(2);
            this.PercentileLabelCheckbox.Name = "PercentileLabelCheckbox";
            this.PercentileLabelCheckbox.Size = new System.Drawing.Size(73, 17);
            this.PercentileLabelCheckbox.TabIndex = 16;
            this.PercentileLabelCheckbox.Text = "Percentile";
            this.PercentileLabelCheckbox.UseVisualStyleBackColor = true;
            this.PercentileLabelCheckbox.CheckedChanged += new System.EventHandler(this.PercentileLabelCheckbox_CheckedChanged);
            // 
            // corpusLabelCheckbox
            // 
            this.corpusLabelCheckbox.AutoSize = true;
            this.corpusLabelCheckbox.Checked = true;
            this.corpusLabelCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.corpusLabelCheckbox.Location = new System.Drawing.Point(7, 111);
            this.corpusLabelCheckbox.Margin = new System.Windows.Forms.Padding(2);
            this.corpusLabelCheckbox.Name = "corpusLabelCheckbox";
            this.corpusLabelCheckbox.Size = new System.Drawing.Size(59, 17);
            this.corpusLabelCheckbox.TabIndex = 15;
            this.corpusLabelCheckbox.Text = "Corpus";
            this.corpusLabelCheckbox.UseVisualStyleBackColor = true;
            this.corpusLabelCheckbox.CheckedChanged += new System.EventHandler(this.corpusLabelCheckbox_CheckedChanged);
            // 
            // frequenciesLabelCheckbox
            // 
            this.frequenciesLabelCheckbox.AutoSize = true;
            this.frequenciesLabelCheckbox.Checked = true;
            this.frequenciesLabelCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.frequenciesLabelCheckbox.Location = new System.Drawing.Point(7, 89);
            this.frequenciesLabelCheckbox.Margin = new System.Windows.Forms.Padding(2);
            this.frequenciesLabelCheckbox.Name = "frequenciesLabelCheckbox";
            this.frequenciesLabelCheckbox.Size = new System.Drawing.Size(84, 17);
            this.frequenciesLabelCheckbox.TabIndex = 14;
            this.frequenciesLabelCheckbox.Text = "Frequencies";
            this.frequenciesLabelCheckbox.UseVisualStyleBackColor = true;
            this.frequenciesLabelCheckbox.CheckedChanged += new System.EventHandler(this.frequenciesLabelCheckbox_CheckedChanged);
            // 
            // highestPeakLabelCheckbox
            // 
            this.highestPeakLabelCheckbox.AutoSize = true;
            this.highestPeakLabelCheckbox.Checked = true;
            this.highestPeakLabelCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.highestPeakLabelCheckbox.Location = new System.Drawing.Point(7, 67);
            this.highestPeakLabelCheckbox.Margin = new System.Windows.Forms.Padding(2);
            this.highestPeakLabelCheckbox.Name = "highestPeakLabelCheckbox";
            this.highestPeakLabelCheckbox.Size = new System.Drawing.Size(89, 17);
            this.highestPeakLabelCheckbox.TabIndex = 13;
            this.highestPeakLabelCheckbox.Text = "Highest peak";
            this.highestPeakLabelCheckbox.UseVisualStyleBackColor = true;
            this.highestPeakLabelCheckbox.CheckedChanged += new System.EventHandler(this.highestPeakLabelCheckbox_CheckedChanged);
            // 
            // smoothingLabelCheckbox
            // 
            this.smoothingLabelCheckbox.AutoSize = true;
            this.smoothingLabelCheckbox.Checked = true;
            this.smoothingLabelCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.smoothingLabelCheckbox.Location = new System.Drawing.Point(7, 46);
            this.smoothingLabelCheckbox.Margin = new System.Windows.Forms.Padding(2);
            this.smoothingLabelCheckbox.Name = "smoothingLabelCheckbox";
            this.smoothingLabelCheckbox.Size = new System.Drawing.Size(76, 17);
            this.smoothingLabelCheckbox.TabIndex = 12;
            this.smoothingLabelCheckbox.Text = "Smoothing";
            this.smoothingLabelCheckbox.UseVisualStyleBackColor = true;
            this.smoothingLabelCheckbox.CheckedChanged += new System.EventHandler(this.smoothingLabelCheckbox_CheckedChanged);
            // 
            // baselineLabelCheckbox
            // 
            this.baselineLabelCheckbox.AutoSize = true;
            this.baselineLabelCheckbox.Checked = true;
            this.baselineLabelCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.baselineLabelCheckbox.Location = new System.Drawing.Point(7, 24);
            this.baselineLabelCheckbox.Margin = new System.Windows.Forms.Padding(2);
            this.baselineLabelCheckbox.Name = "baselineLabelCheckbox";
            this.baselineLabelCheckbox.Size = new System.Drawing.Size(106, 17);
            this.baselineLabelCheckbox.TabIndex = 11;
            this.baselineLabelCheckbox.Text = "Baseline value(s)";
            this.baselineLabelCheckbox.UseVisualStyleBackColor = true;
            this.baselineLabelCheckbox.CheckedChanged += new System.EventHandler(this.baselineLabelCheckbox_CheckedChanged);
            // 
            // smoothingUpdown
            // 
            this.smoothingUpdown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.smoothingUpdown.Location = new System.Drawing.Point(640, 26);
            this.smoothingUpdown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.smoothingUpdown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.smoothingUpdown.Name = "smoothingUpdown";
            this.smoothingUpdown.Size = new System.Drawing.Size(51, 20);
            this.smoothingUpdown.TabIndex = 44;
            this.smoothingUpdown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.smoothingUpdown.ValueChanged += new System.EventHandler(this.smoothingUpdown_ValueChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(638, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "Smoothing";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.graphHeightUpdown);
            this.groupBox1.Controls.Add(this.fixedHeightRadio);
            this.groupBox1.Controls.Add(this.variableHeightRadio);
            this.groupBox1.Location = new System.Drawing.Point(639, 54);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(166, 81);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Graph height";
            // 
            // graphHeightUpdown
            // 
            this.graphHeightUpdown.DecimalPlaces = 6;
            this.graphHeightUpdown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.graphHeightUpdown.Location = new System.Drawing.Point(95, 51);
            this.graphHeightUpdown.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.graphHeightUpdown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.graphHeightUpdown.Name = "graphHeightUpdown";
            this.graphHeightUpdown.Size = new System.Drawing.Size(66, 20);
            this.graphHeightUpdown.TabIndex = 8;
            this.graphHeightUpdown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.graphHeightUpdown.ValueChanged += new System.EventHandler(this.graphHeightUpDown_ValueChanged);
            // 
            // fixedHeightRadio
            // 
            this.fixedHeightRadio.AutoSize = true;
            this.fixedHeightRadio.Location = new System.Drawing.Point(5, 51);
            this.fixedHeightRadio.Margin = new System.Windows.Forms.Padding(2);
            this.fixedHeightRadio.Name = "fixedHeightRadio";
            this.fixedHeightRadio.Size = new System.Drawing.Size(97, 17);
            this.fixedHeightRadio.TabIndex = 7;
            this.fixedHeightRadio.Text = "Fixed height of ";
            this.fixedHeightRadio.UseVisualStyleBackColor = true;
            this.fixedHeightRadio.CheckedChanged += new System.EventHandler(this.fixedHeightRadio_CheckedChanged);
            // 
            // variableHeightRadio
            // 
            this.variableHeightRadio.AutoSize = true;
            this.variableHeightRadio.Checked = true;
            this.variableHeightRadio.Location = new System.Drawing.Point(5, 28);
            this.variableHeightRadio.Margin = new System.Windows.Forms.Padding(2);
            this.variableHeightRadio.Name = "variableHeightRadio";
            this.variableHeightRadio.Size = new System.Drawing.Size(145, 17);
            this.variableHeightRadio.TabIndex = 6;
            this.variableHeightRadio.TabStop = true;
            this.variableHeightRadio.Text = "Variable height (size to fit)";
            this.variableHeightRadio.UseVisualStyleBackColor = true;
            this.variableHeightRadio.CheckedChanged += new System.EventHandler(this.variableHeightRadio_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(720, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "Zoom";
            // 
            // zoomSlider
            // 
            this.zoomSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zoomSlider.Location = new System.Drawing.Point(715, 26);
            this.zoomSlider.Margin = new System.Windows.Forms.Padding(2);
            this.zoomSlider.Maximum = 100;
            this.zoomSlider.Name = "zoomSlider";
            this.zoomSlider.Size = new System.Drawing.Size(78, 45);
            this.zoomSlider.TabIndex = 49;
            this.zoomSlider.TickFrequency = 10;
            this.zoomSlider.Scroll += new System.EventHandler(this.zoomSlider_Scroll);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(639, 316);
            this.saveButton.Margin = new System.Windows.Forms.Padding(2);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(80, 25);
            this.saveButton.TabIndex = 50;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // graphPicturebox
            // 
            this.graphPicturebox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphPicturebox.BackColor = System.Drawing.Color.White;
            this.graphPicturebox.Location = new System.Drawing.Point(7, 6);
            this.graphPicturebox.Margin = new System.Windows.Forms.Padding(2);
            this.graphPicturebox.Name = "graphPicturebox";
            this.graphPicturebox.Size = new System.Drawing.Size(626, 569);
            this.graphPicturebox.TabIndex = 51;
            this.graphPicturebox.TabStop = false;
            this.graphPicturebox.Click += new System.EventHandler(this.graphPicturebox_Click);
            // 
            // saveAllButton
            // 
            this.saveAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveAllButton.Enabled = false;
            this.saveAllButton.Location = new System.Drawing.Point(639, 346);
            this.saveAllButton.Margin = new System.Windows.Forms.Padding(2);
            this.saveAllButton.Name = "saveAllButton";
            this.saveAllButton.Size = new System.Drawing.Size(166, 25);
            this.saveAllButton.TabIndex = 52;
            this.saveAllButton.Text = "Save all";
            this.saveAllButton.UseVisualStyleBackColor = true;
            this.saveAllButton.Click += new System.EventHandler(this.saveAllButton_Click);
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.backButton.Enabled = false;
            this.backButton.Location = new System.Drawing.Point(639, 376);
            this.backButton.Margin = new System.Windows.Forms.Padding(2);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(80, 25);
            this.backButton.TabIndex = 53;
            this.backButton.Text = "Back";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Enabled = false;
            this.nextButton.Location = new System.Drawing.Point(726, 376);
            this.nextButton.Margin = new System.Windows.Forms.Padding(2);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(80, 25);
            this.nextButton.TabIndex = 54;
            this.nextButton.Text = "Next";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // saveAsButton
            // 
            this.saveAsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveAsButton.Location = new System.Drawing.Point(726, 316);
            this.saveAsButton.Margin = new System.Windows.Forms.Padding(2);
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.Size = new System.Drawing.Size(80, 25);
            this.saveAsButton.TabIndex = 55;
            this.saveAsButton.Text = "Save As...";
            this.saveAsButton.UseVisualStyleBackColor = true;
            this.saveAsButton.Click += new System.EventHandler(this.saveAsButton_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "png";
            this.saveFileDialog.Filter = "All files|*.*";
            // 
            // GraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 583);
            this.Controls.Add(this.saveAsButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.saveAllButton);
            this.Controls.Add(this.graphPicturebox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.smoothingUpdown);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.zoomSlider);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "GraphForm";
            this.Text = "Graph";
            this.Load += new System.EventHandler(this.GraphForm_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smoothingUpdown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graphHeightUpdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graphPicturebox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox PercentileLabelCheckbox;
        private System.Windows.Forms.CheckBox corpusLabelCheckbox;
        private System.Windows.Forms.CheckBox frequenciesLabelCheckbox;
        private System.Windows.Forms.CheckBox highestPeakLabelCheckbox;
        private System.Windows.Forms.CheckBox smoothingLabelCheckbox;
        private System.Windows.Forms.CheckBox baselineLabelCheckbox;
        private System.Windows.Forms.NumericUpDown smoothingUpdown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown graphHeightUpdown;
        private System.Windows.Forms.RadioButton fixedHeightRadio;
        private System.Windows.Forms.RadioButton variableHeightRadio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar zoomSlider;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.PictureBox graphPicturebox;
        private System.Windows.Forms.Button saveAllButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button saveAsButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
