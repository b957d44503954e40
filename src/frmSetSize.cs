	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	namespace priromex.ScreenParts
	{
		
		public class frmSetSize : Form
		{
			private IContainer components;
			private NumericUpDown numLocationX;
			private NumericUpDown numLocationY;
			private NumericUpDown numSizeX;
			private NumericUpDown numSizeY;
			private Button btnSetValue;
			private Label lblLocationX;
			private Label lblLocationY;
			private Label lblSizeX;
			private Label lblSizeY;
			private GroupBox groupBox1;

			// constructor and dispose
			public frmSetSize()
			{
				// The values are set after InitializeComponent, so each range is in place first.
				// Setting Value outside that range throws.
				InitializeComponent();
				// The location fields take -99999 to 99999. The size fields take 0 to 99999.
				numLocationX.Value = GlobalVariables.SP_LOCATIONX;
				numLocationY.Value = GlobalVariables.SP_LOCATIONY;
				numSizeX.Value = GlobalVariables.SP_SIZEX;
				numSizeY.Value = GlobalVariables.SP_SIZEY;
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
			/// In the Minimum arrays, -2147483648 in the last element sets the decimal's sign bit,
			/// so the minimum is -99999.
			/// </summary>
			private void InitializeComponent()
			{
				this.numLocationX = new NumericUpDown();
				this.numLocationY = new NumericUpDown();
				this.numSizeX = new NumericUpDown();
				this.numSizeY = new NumericUpDown();
				this.btnSetValue = new Button();
				this.lblLocationX = new Label();
				this.lblLocationY = new Label();
				this.lblSizeX = new Label();
				this.lblSizeY = new Label();
				this.groupBox1 = new GroupBox();
				((ISupportInitialize)this.numLocationX).BeginInit();
				((ISupportInitialize)this.numLocationY).BeginInit();
				((ISupportInitialize)this.numSizeX).BeginInit();
				((ISupportInitialize)this.numSizeY).BeginInit();
				this.groupBox1.SuspendLayout();
				this.SuspendLayout();
				// numLocationX
				this.numLocationX.Location = new Point(108, 22);
				this.numLocationX.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
				this.numLocationX.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
				this.numLocationX.Name = "numLocationX";
				this.numLocationX.Size = new Size(60, 20);
				this.numLocationX.TabIndex = 0;
				// numLocationY
				this.numLocationY.Location = new Point(108, 48);
				this.numLocationY.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
				this.numLocationY.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
				this.numLocationY.Name = "numLocationY";
				this.numLocationY.Size = new Size(60, 20);
				this.numLocationY.TabIndex = 1;
				// numSizeX
				this.numSizeX.Location = new Point(249, 22);
				this.numSizeX.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
				this.numSizeX.Name = "numSizeX";
				this.numSizeX.Size = new Size(60, 20);
				this.numSizeX.TabIndex = 2;
				// numSizeY
				this.numSizeY.Location = new Point(249, 48);
				this.numSizeY.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
				this.numSizeY.Name = "numSizeY";
				this.numSizeY.Size = new Size(60, 20);
				this.numSizeY.TabIndex = 3;
				// btnSetValue
				this.btnSetValue.Location = new Point(252, 115);
				this.btnSetValue.Name = "btnSetValue";
				this.btnSetValue.Size = new Size(75, 23);
				this.btnSetValue.TabIndex = 4;
				this.btnSetValue.Text = "Set";
				this.btnSetValue.UseVisualStyleBackColor = true;
				this.btnSetValue.Click += new EventHandler(this.btnSetValue_Click);
				// lblLocationX
				this.lblLocationX.AutoSize = true;
				this.lblLocationX.Location = new Point(6, 24);
				this.lblLocationX.Name = "lblLocationX";
				this.lblLocationX.Text = "Location X";
				// lblLocationY
				this.lblLocationY.AutoSize = true;
				this.lblLocationY.Location = new Point(6, 50);
				this.lblLocationY.Name = "lblLocationY";
				this.lblLocationY.Text = "Location Y";
				// lblSizeX
				this.lblSizeX.AutoSize = true;
				this.lblSizeX.Location = new Point(180, 24);
				this.lblSizeX.Name = "lblSizeX";
				this.lblSizeX.Text = "Width";
				// lblSizeY
				this.lblSizeY.AutoSize = true;
				this.lblSizeY.Location = new Point(180, 50);
				this.lblSizeY.Name = "lblSizeY";
				this.lblSizeY.Text = "Height";
				// groupBox1
				this.groupBox1.Controls.Add(this.lblLocationX);
				this.groupBox1.Controls.Add(this.numLocationX);
				this.groupBox1.Controls.Add(this.lblLocationY);
				this.groupBox1.Controls.Add(this.numLocationY);
				this.groupBox1.Controls.Add(this.lblSizeX);
				this.groupBox1.Controls.Add(this.numSizeX);
				this.groupBox1.Controls.Add(this.lblSizeY);
				this.groupBox1.Controls.Add(this.numSizeY);
				this.groupBox1.Location = new Point(12, 12);
				this.groupBox1.Name = "groupBox1";
				this.groupBox1.Size = new Size(315, 97);
				this.groupBox1.TabIndex = 5;
				this.groupBox1.TabStop = false;
				this.groupBox1.Text = "Set Size / Location";
				// frmSetSize
				this.AcceptButton = this.btnSetValue;
				this.AutoScaleDimensions = new SizeF(6F, 13F);
				this.AutoScaleMode = AutoScaleMode.Font;
				this.ClientSize = new Size(339, 150);
				this.Controls.Add(this.btnSetValue);
				this.Controls.Add(this.groupBox1);
				this.FormBorderStyle = FormBorderStyle.FixedSingle;
				this.MaximizeBox = false;
				this.Name = "frmSetSize";
				this.Text = "Set Size / Location";
				this.TopMost = true;
				((ISupportInitialize)this.numLocationX).EndInit();
				((ISupportInitialize)this.numLocationY).EndInit();
				((ISupportInitialize)this.numSizeX).EndInit();
				((ISupportInitialize)this.numSizeY).EndInit();
				this.groupBox1.ResumeLayout(false);
				this.groupBox1.PerformLayout();
				this.ResumeLayout(false);
			}

			// event methods
			private void btnSetValue_Click(object sender, EventArgs e)
			{
				// The controls hold whole numbers, so each decimal fits an int.
				GlobalVariables.SP_LOCATIONX = Convert.ToInt32(numLocationX.Value);
				GlobalVariables.SP_LOCATIONY = Convert.ToInt32(numLocationY.Value);
				GlobalVariables.SP_SIZEX = Convert.ToInt32(numSizeX.Value);
				GlobalVariables.SP_SIZEY = Convert.ToInt32(numSizeY.Value);
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
	}
