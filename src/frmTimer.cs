	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	namespace priromex.ScreenParts
	{
		
		public class frmTimer : Form
		{
			private IContainer components;
			private NumericUpDown numTimerDelay;
			private Button btnStartTimer;
			private Label lblTimerDelay;
			private GroupBox groupBox1;

			// constructor and dispose
			public frmTimer()
			{
				InitializeComponent();
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			/// <summary>
			/// The delay opens at 5 seconds. Minimum 1 means zero or a negative delay can't be
			/// entered.
			/// </summary>
			private void InitializeComponent()
			{
				this.numTimerDelay = new NumericUpDown();
				this.btnStartTimer = new Button();
				this.lblTimerDelay = new Label();
				this.groupBox1 = new GroupBox();
				((ISupportInitialize)this.numTimerDelay).BeginInit();
				this.groupBox1.SuspendLayout();
				this.SuspendLayout();
				// numTimerDelay
				this.numTimerDelay.Location = new Point(168, 38);
				this.numTimerDelay.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
				this.numTimerDelay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
				this.numTimerDelay.Name = "numTimerDelay";
				this.numTimerDelay.Size = new Size(45, 20);
				this.numTimerDelay.TabIndex = 0;
				this.numTimerDelay.Value = new decimal(new int[] { 5, 0, 0, 0 });
				// btnStartTimer
				this.btnStartTimer.Location = new Point(252, 115);
				this.btnStartTimer.Name = "btnStartTimer";
				this.btnStartTimer.Size = new Size(75, 23);
				this.btnStartTimer.TabIndex = 1;
				this.btnStartTimer.Text = "Start";
				this.btnStartTimer.UseVisualStyleBackColor = true;
				this.btnStartTimer.Click += new EventHandler(this.btnStartTimer_Click);
				// lblTimerDelay
				this.lblTimerDelay.AutoSize = true;
				this.lblTimerDelay.Location = new Point(47, 40);
				this.lblTimerDelay.Name = "lblTimerDelay";
				this.lblTimerDelay.Size = new Size(115, 13);
				this.lblTimerDelay.TabIndex = 2;
				this.lblTimerDelay.Text = "Capture after (seconds)";
				// groupBox1
				this.groupBox1.Controls.Add(this.lblTimerDelay);
				this.groupBox1.Controls.Add(this.numTimerDelay);
				this.groupBox1.Location = new Point(12, 12);
				this.groupBox1.Name = "groupBox1";
				this.groupBox1.Size = new Size(315, 97);
				this.groupBox1.TabIndex = 3;
				this.groupBox1.TabStop = false;
				this.groupBox1.Text = "Capture Timer";
				// frmTimer
				this.AcceptButton = this.btnStartTimer;
				this.AutoScaleDimensions = new SizeF(6F, 13F);
				this.AutoScaleMode = AutoScaleMode.Font;
				this.ClientSize = new Size(339, 150);
				this.Controls.Add(this.btnStartTimer);
				this.Controls.Add(this.groupBox1);
				this.FormBorderStyle = FormBorderStyle.FixedSingle;
				this.MaximizeBox = false;
				this.Name = "frmTimer";
				this.Text = "Capture Timer";
				this.TopMost = true;
				((ISupportInitialize)this.numTimerDelay).EndInit();
				this.groupBox1.ResumeLayout(false);
				this.groupBox1.PerformLayout();
				this.ResumeLayout(false);
			}

			// event methods
			private void btnStartTimer_Click(object sender, EventArgs e)
			{
				// The control holds whole seconds from 1 to 999, which frmMain counts down.
				GlobalVariables.SP_TIMERDELAY = Convert.ToInt32(numTimerDelay.Value);
				// SP_TIMERDELAY changes only here, so closing the dialog by its window box leaves
				// it as it was.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
	}
