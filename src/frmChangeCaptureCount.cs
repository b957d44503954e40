	/*
	 * Dialog for editing the shared capture counter: the constructor loads
	 * GlobalVariables.SP_CAPTURECOUNT into a 0–999 spinner, and Set writes the spinner value back
	 * and closes with OK.
	 */
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	namespace priromex.ScreenParts
	{
		
		public class frmChangeCaptureCount : Form
		{
			private IContainer components;
			private NumericUpDown numCaptureCount;
			private Button btnSetValue;
			private Label lblCaptureCount;
			private GroupBox groupBox1;

			// constructor and dispose
			public frmChangeCaptureCount()
			{
				InitializeComponent();
				// Setting the spinner above its Maximum of 999 would throw, so larger counts are
				// shown as 999 after a warning.
				if (GlobalVariables.SP_CAPTURECOUNT <= 999)
				{
					numCaptureCount.Value = GlobalVariables.SP_CAPTURECOUNT;
				}
				else
				{
					MessageBox.Show("You have exceeded the Capture Counter limit (999)", "WARNING!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					numCaptureCount.Value = 999;
				}
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			private void InitializeComponent()
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChangeCaptureCount));
				this.numCaptureCount = new NumericUpDown();
				this.btnSetValue = new Button();
				this.lblCaptureCount = new Label();
				this.groupBox1 = new GroupBox();
				((ISupportInitialize)this.numCaptureCount).BeginInit();
				this.groupBox1.SuspendLayout();
				this.SuspendLayout();
				// numCaptureCount
				this.numCaptureCount.Location = new Point(168, 38);
				this.numCaptureCount.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
				this.numCaptureCount.Name = "numCaptureCount";
				this.numCaptureCount.Size = new Size(45, 20);
				this.numCaptureCount.TabIndex = 0;
				// btnSetValue
				this.btnSetValue.Location = new Point(252, 115);
				this.btnSetValue.Name = "btnSetValue";
				this.btnSetValue.Size = new Size(75, 23);
				this.btnSetValue.TabIndex = 1;
				this.btnSetValue.Text = "Set";
				this.btnSetValue.UseVisualStyleBackColor = true;
				this.btnSetValue.Click += new EventHandler(this.btnSetValue_Click);
				// lblCaptureCount
				this.lblCaptureCount.AutoSize = true;
				this.lblCaptureCount.Location = new Point(47, 40);
				this.lblCaptureCount.Name = "lblCaptureCount";
				this.lblCaptureCount.Size = new Size(115, 13);
				this.lblCaptureCount.TabIndex = 2;
				this.lblCaptureCount.Text = "Set Capture Count to...";
				// groupBox1
				this.groupBox1.Controls.Add(this.lblCaptureCount);
				this.groupBox1.Controls.Add(this.numCaptureCount);
				this.groupBox1.Location = new Point(12, 12);
				this.groupBox1.Name = "groupBox1";
				this.groupBox1.Size = new Size(315, 97);
				this.groupBox1.TabIndex = 3;
				this.groupBox1.TabStop = false;
				this.groupBox1.Text = "Modify Capture Counter";
				// frmChangeCaptureCount
				this.AutoScaleDimensions = new SizeF(6F, 13F);
				this.AutoScaleMode = AutoScaleMode.Font;
				this.ClientSize = new Size(339, 150);
				this.Controls.Add(this.btnSetValue);
				this.Controls.Add(this.groupBox1);
				this.FormBorderStyle = FormBorderStyle.FixedSingle;
				this.Icon = (Icon)resources.GetObject("$this.Icon");
				this.MaximizeBox = false;
				this.Name = "frmChangeCaptureCount";
				this.Text = "Change Capture Count";
				this.TopMost = true;
				((ISupportInitialize)this.numCaptureCount).EndInit();
				this.groupBox1.ResumeLayout(false);
				this.groupBox1.PerformLayout();
				this.ResumeLayout(false);
			}

			// event methods
			private void btnSetValue_Click(object sender, EventArgs e)
			{
				// The spinner holds a whole number from 0 to 999, so this conversion cannot
				// overflow.
				GlobalVariables.SP_CAPTURECOUNT = Convert.ToInt32(numCaptureCount.Value);
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
	}
