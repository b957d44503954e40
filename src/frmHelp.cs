	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	namespace priromex.ScreenParts
	{
		
		public class frmHelp : Form
		{
			private IContainer components;
			private TextBox tbxHelp;

			// constructor and dispose
			public frmHelp()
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
			/// The help text needs the monospace font set below to keep its dotted columns lined
			/// up.
			/// </summary>
			private void InitializeComponent()
			{
				this.tbxHelp = new TextBox();
				this.SuspendLayout();
				// tbxHelp
				this.tbxHelp.BackColor = Color.White;
				this.tbxHelp.Dock = DockStyle.Fill;
				this.tbxHelp.Multiline = true;
				this.tbxHelp.Name = "tbxHelp";
				this.tbxHelp.ReadOnly = true;
				this.tbxHelp.ScrollBars = ScrollBars.Vertical;
				this.tbxHelp.TabIndex = 0;
				this.tbxHelp.TabStop = false;
				this.tbxHelp.Text = string.Join(Environment.NewLine, new string[] {
					"Place the frame over the part of the screen to capture.",
					"",
					"MOUSE",
					"  Drag inside the frame ............ move it",
					"  Drag an edge or a corner ......... resize it",
					"  Wheel ............................ 1 px larger / smaller per notch",
					"  CTRL + Wheel ..................... 10 px larger / 8 px smaller per notch",
					"  Double-click ..................... capture the area under the frame",
					"  Right-click ...................... frame menu",
					"",
					"KEYS",
					"  Arrows ........................... move 1 px",
					"  ALT + Arrows ..................... move 10 px",
					"  CTRL + Right / Left .............. 1 px wider / narrower",
					"  CTRL + Down / Up ................. 1 px taller / shorter",
					"  CTRL + ALT + Arrows .............. the same by 10 px",
					"  ENTER ............................ capture the area under the frame",
					"  CTRL + ENTER ..................... capture the whole screen",
					"  F1 ............................... this help",
					"  ESC .............................. hide the frame",
					"  CTRL + S ......................... settings",
					"  CTRL + D ......................... open the capture directory",
					"  CTRL + ALT + S ................... show the frame (with Global HotKeys on)",
					"",
					"MENUS",
					"  Frame menu: Open Capture Directory, Set Size / Location,",
					"  Capture Counter (Reset Counter, Change Value), Capture Timer,",
					"  Settings, Help, Hide.",
					"  Tray icon: left click shows or hides the frame, double-click shows it;",
					"  its menu offers the same items with Quit in place of Hide." });
				// frmHelp
				this.AutoScaleDimensions = new SizeF(6F, 13F);
				this.AutoScaleMode = AutoScaleMode.Font;
				this.ClientSize = new Size(480, 420);
				this.Controls.Add(this.tbxHelp);
				this.Font = new Font(FontFamily.GenericMonospace, 8.25F);
				this.Name = "frmHelp";
				this.Text = "Help";
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		}
	}
