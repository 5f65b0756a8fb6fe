/*
 * Form that drives a single RFID reader object, RFID, from buttons and shows each step and result
 * as a line in the InfoBox list. Load subscribes to the reader's text event and disables all
 * buttons. The connect checkbox then initializes or unloads the reader and re-enables the buttons
 * only when the reader reports itself active. Each button calls a reader method and then reads the
 * result back from that same object's properties (UIDNr, RFPower, BlockDataHex). Closing asks for
 * confirmation, and Closed unloads the reader.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace TIDGarvetroUHF
{
	public class frmMain : Form
	{
		private IContainer components = null;

		private MainMenu mainMenu1;

		private MenuItem ExitItem;

		internal ListBox InfoBox;

		private CheckBox cbConnectUHF;

		private MenuItem InfoItem;

		internal Button btInfo;

		private Button btGetTAGNumber;

		private ComboBox cbRFPower;

		private Label lbRFPower;

		private Button btGetRFPower;

		private Button btSetRF;

		private Button btRFOn;

		private Button btRFOff;

		private Button btReadBlock;

		internal NumericUpDown spBlockLength;

		internal Label Label2;

		internal Label Label1;

		internal NumericUpDown spBlock;

		/// <summary>
		/// Named control-character constants; NewLine and CrLf are both the two-character CR+LF
		/// sequence.
		/// </summary>
		public sealed class ControlChars
		{
			public const char Back = '\b';

			public const char Cr = '\r';

			public const string CrLf = "\r\n";

			public const char FormFeed = '\f';

			public const char Lf = '\n';

			public const string NewLine = "\r\n";

			public const char NullChar = '\0';

			public const char Quote = '"';

			public const char Tab = '\t';

			public const char VerticalTab = '\v';
		}

		/// <summary>
		/// One instance shared by every handler, so values set by one call, such as UIDNr or
		/// RFPower, are read back by later code.
		/// </summary>
		public RFIDFeig RFID = new RFIDFeig();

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TIDGarvetroUHF.frmMain));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.ExitItem = new System.Windows.Forms.MenuItem();
			this.InfoItem = new System.Windows.Forms.MenuItem();
			this.InfoBox = new System.Windows.Forms.ListBox();
			this.cbConnectUHF = new System.Windows.Forms.CheckBox();
			this.btInfo = new System.Windows.Forms.Button();
			this.btGetTAGNumber = new System.Windows.Forms.Button();
			this.cbRFPower = new System.Windows.Forms.ComboBox();
			this.lbRFPower = new System.Windows.Forms.Label();
			this.btGetRFPower = new System.Windows.Forms.Button();
			this.btSetRF = new System.Windows.Forms.Button();
			this.btRFOn = new System.Windows.Forms.Button();
			this.btRFOff = new System.Windows.Forms.Button();
			this.btReadBlock = new System.Windows.Forms.Button();
			this.spBlockLength = new System.Windows.Forms.NumericUpDown();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.spBlock = new System.Windows.Forms.NumericUpDown();
			base.SuspendLayout();
			this.mainMenu1.MenuItems.Add(this.ExitItem);
			this.mainMenu1.MenuItems.Add(this.InfoItem);
			this.ExitItem.Text = "Exit";
			this.ExitItem.Click += new System.EventHandler(ExitItem_Click);
			this.InfoItem.Text = "Info";
			this.InfoItem.Click += new System.EventHandler(InfoItem_Click);
			this.InfoBox.Location = new System.Drawing.Point(3, 193);
			this.InfoBox.Name = "InfoBox";
			this.InfoBox.Size = new System.Drawing.Size(225, 72);
			this.InfoBox.TabIndex = 100;
			this.cbConnectUHF.Location = new System.Drawing.Point(3, 13);
			this.cbConnectUHF.Name = "cbConnectUHF";
			this.cbConnectUHF.Size = new System.Drawing.Size(119, 20);
			this.cbConnectUHF.TabIndex = 101;
			this.cbConnectUHF.Text = "Reader Connect";
			this.cbConnectUHF.CheckStateChanged += new System.EventHandler(cbConnectUHF_CheckStateChanged);
			this.btInfo.Location = new System.Drawing.Point(128, 13);
			this.btInfo.Name = "btInfo";
			this.btInfo.Size = new System.Drawing.Size(96, 22);
			this.btInfo.TabIndex = 102;
			this.btInfo.Text = "Reader - Info";
			this.btInfo.Click += new System.EventHandler(btInfo_Click);
			this.btGetTAGNumber.Location = new System.Drawing.Point(7, 109);
			this.btGetTAGNumber.Name = "btGetTAGNumber";
			this.btGetTAGNumber.Size = new System.Drawing.Size(119, 20);
			this.btGetTAGNumber.TabIndex = 103;
			this.btGetTAGNumber.Text = "Get TAG-Number";
			this.btGetTAGNumber.Click += new System.EventHandler(btGetTAGNumber_Click);
			this.cbRFPower.Items.Add("0 - Full Power");
			this.cbRFPower.Items.Add("1 - Medium Power");
			this.cbRFPower.Items.Add("2 - Low Power");
			this.cbRFPower.Location = new System.Drawing.Point(56, 39);
			this.cbRFPower.Name = "cbRFPower";
			this.cbRFPower.Size = new System.Drawing.Size(115, 22);
			this.cbRFPower.TabIndex = 104;
			this.lbRFPower.Location = new System.Drawing.Point(7, 64);
			this.lbRFPower.Name = "lbRFPower";
			this.lbRFPower.Size = new System.Drawing.Size(66, 16);
			this.lbRFPower.Text = "RF Power";
			this.btGetRFPower.Location = new System.Drawing.Point(7, 39);
			this.btGetRFPower.Name = "btGetRFPower";
			this.btGetRFPower.Size = new System.Drawing.Size(43, 22);
			this.btGetRFPower.TabIndex = 106;
			this.btGetRFPower.Text = "GetRF";
			this.btGetRFPower.Click += new System.EventHandler(btGetRFPower_Click);
			this.btSetRF.Location = new System.Drawing.Point(177, 39);
			this.btSetRF.Name = "btSetRF";
			this.btSetRF.Size = new System.Drawing.Size(46, 20);
			this.btSetRF.TabIndex = 107;
			this.btSetRF.Text = "SetRF";
			this.btSetRF.Click += new System.EventHandler(btSetRF_Click);
			this.btRFOn.Location = new System.Drawing.Point(7, 83);
			this.btRFOn.Name = "btRFOn";
			this.btRFOn.Size = new System.Drawing.Size(66, 20);
			this.btRFOn.TabIndex = 108;
			this.btRFOn.Text = "RF ON";
			this.btRFOn.Click += new System.EventHandler(btRFOn_Click);
			this.btRFOff.Location = new System.Drawing.Point(79, 83);
			this.btRFOff.Name = "btRFOff";
			this.btRFOff.Size = new System.Drawing.Size(57, 20);
			this.btRFOff.TabIndex = 109;
			this.btRFOff.Text = "RF Off";
			this.btRFOff.Click += new System.EventHandler(btRFOff_Click);
			this.btReadBlock.Location = new System.Drawing.Point(7, 135);
			this.btReadBlock.Name = "btReadBlock";
			this.btReadBlock.Size = new System.Drawing.Size(94, 19);
			this.btReadBlock.TabIndex = 110;
			this.btReadBlock.Text = "Read Block";
			this.btReadBlock.Click += new System.EventHandler(btReadBlock_Click);
			this.spBlockLength.Location = new System.Drawing.Point(187, 155);
			this.spBlockLength.Name = "spBlockLength";
			this.spBlockLength.Size = new System.Drawing.Size(43, 22);
			this.spBlockLength.TabIndex = 114;
			this.spBlockLength.Value = new decimal(new int[4] { 4, 0, 0, 0 });
			this.Label2.Location = new System.Drawing.Point(114, 157);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(67, 20);
			this.Label2.Text = "No of Block";
			this.Label1.Location = new System.Drawing.Point(7, 157);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(50, 20);
			this.Label1.Text = "Block";
			this.spBlock.Location = new System.Drawing.Point(63, 155);
			this.spBlock.Name = "spBlock";
			this.spBlock.Size = new System.Drawing.Size(45, 22);
			this.spBlock.TabIndex = 113;
			this.spBlock.Value = new decimal(new int[4] { 3, 0, 0, 0 });
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(240, 268);
			base.Controls.Add(this.spBlockLength);
			base.Controls.Add(this.Label2);
			base.Controls.Add(this.Label1);
			base.Controls.Add(this.spBlock);
			base.Controls.Add(this.btReadBlock);
			base.Controls.Add(this.btRFOff);
			base.Controls.Add(this.btRFOn);
			base.Controls.Add(this.btSetRF);
			base.Controls.Add(this.btGetRFPower);
			base.Controls.Add(this.lbRFPower);
			base.Controls.Add(this.cbRFPower);
			base.Controls.Add(this.btGetTAGNumber);
			base.Controls.Add(this.btInfo);
			base.Controls.Add(this.cbConnectUHF);
			base.Controls.Add(this.InfoBox);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Menu = this.mainMenu1;
			base.Name = "frmMain";
			this.Text = "TIDGarvetroUHF";
			base.Load += new System.EventHandler(frmMain_Load);
			base.Closed += new System.EventHandler(frmMain_Closed);
			base.Closing += new System.ComponentModel.CancelEventHandler(frmMain_Closing);
			base.ResumeLayout(false);
		}

		public frmMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// An active value of 1 enables buttons and any other value disables them; the checkbox,
		/// combo box and spinners are left as they are.
		/// </summary>
		private void ButtonActive(int active)
		{
			int num = 0;
			// Only controls placed directly on the form are visited, which covers every button
			// here.
			while (num < base.Controls.Count)
			{
				if (base.Controls[num] is Button)
				{
					base.Controls[num].Enabled = active == 1;
				}
				num++;
			}
		}

		/// <summary>
		/// Null strings are skipped, and selecting the newest item scrolls the list down to it.
		/// </summary>
		private void InfoAdd(string value)
		{
			if (value != null)
			{
				InfoBox.Items.Add(value);
				InfoBox.SelectedIndex = InfoBox.Items.Count - 1;
			}
		}

		private void ExitItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void frmMain_Closing(object sender, CancelEventArgs e)
		{
			// Answering No cancels the close, so both the Exit menu item and closing the window
			// lead to this prompt.
			e.Cancel = MessageBox.Show("Exit program ?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No;
		}

		private void InfoItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Acme Systems www.acme.example\r\n(c)2012 / (30.10.2012)..C\r\nTIDGarvetroUHF V1.0");
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			RFID.GetReaderText += RFID_GetReaderText;
			ButtonActive(0);
		}

		private void RFID_GetReaderText(string Info_Text)
		{
			InfoAdd(Info_Text);
		}

		private void cbConnectUHF_CheckStateChanged(object sender, EventArgs e)
		{
			if (cbConnectUHF.Checked)
			{
				RFID.Initialize("1");
			}
			else
			{
				RFID.ReaderUnload();
			}
			// When the box was checked, setting Checked to false below raises CheckStateChanged
			// again, so the handler runs its unchecked path a second time.
			if (RFID.IsActive)
			{
				InfoAdd("Reader ON");
				ButtonActive(1);
			}
			else
			{
				InfoAdd("Reader OFF");
				cbConnectUHF.Checked = false;
				RFID.ReaderUnload();
				ButtonActive(0);
			}
		}

		private void frmMain_Closed(object sender, EventArgs e)
		{
			RFID.ReaderUnload();
		}

		private void btInfo_Click(object sender, EventArgs e)
		{
			InfoAdd("FEISC_0x65_SoftVersion()");
			if (RFID.GetReaderInfo(0))
			{
				InfoAdd(RFID.InfoReader[0]);
				InfoAdd(RFID.InfoReader[1]);
				InfoAdd(RFID.InfoReader[2]);
				InfoAdd(RFID.InfoReader[3]);
			}
			// Buttons are re-enabled whether or not the info request succeeded.
			ButtonActive(1);
		}

		private void btGetTAGNumber_Click(object sender, EventArgs e)
		{
			InfoAdd("FEISC_0xB0_ISOCmd");
			if (RFID.GetUID())
			{
				InfoAdd(RFID.UIDNr);
				InfoAdd(RFID.TagTyp);
			}
			else
			{
				InfoAdd("No UID found");
			}
		}

		private void btGetRFPower_Click(object sender, EventArgs e)
		{
			// A return value of 0 means success here, as it does for the set and RF on/off calls.
			if (RFID.GetConfig_RFPower() == 0)
			{
				// The power value is used directly as the combo index, so it has to be -1 or
				// between 0 and 2 to match the three items.
				cbRFPower.SelectedIndex = RFID.RFPower;
				InfoAdd("Get RFPower = OK");
				switch (RFID.RFPower)
				{
				case 0:
					lbRFPower.Text = "0 - Full Power";
					break;
				case 1:
					lbRFPower.Text = "1 - Medium Power";
					break;
				case 2:
					lbRFPower.Text = "2 - Low Power";
					break;
				}
			}
			else
			{
				InfoAdd("Get RFPower = Error");
			}
		}

		private void btSetRF_Click(object sender, EventArgs e)
		{
			// With nothing selected, SelectedIndex is -1 and that value is sent as it is.
			RFID.RFPower = cbRFPower.SelectedIndex;
			if (RFID.SetConfig_RFPower() == 0)
			{
				InfoAdd("Set RFPower = OK");
			}
			else
			{
				InfoAdd("Set RFPower = Error");
			}
		}

		private void btRFOn_Click(object sender, EventArgs e)
		{
			// The argument 1 switches RF on, and 0 switches it off.
			if (RFID.SetRF_ON_OFF(1) == 0)
			{
				InfoAdd("RF_ON = OK");
			}
			else
			{
				InfoAdd("RF_ON = Error");
			}
		}

		private void btRFOff_Click(object sender, EventArgs e)
		{
			if (RFID.SetRF_ON_OFF(0) == 0)
			{
				InfoAdd("RF_OFF = OK");
			}
			else
			{
				InfoAdd("RF_OFF = Error");
			}
		}

		private void btReadBlock_Click(object sender, EventArgs e)
		{
			InfoAdd("Search UID");
			if (RFID.GetUID())
			{
				InfoAdd(RFID.UIDNr);
				InfoAdd("Read Block");
				// A 24-character UID selects ReadTagBlock24, and any other length selects
				// ReadTagBlock. With the spinner defaults of 3 and 4, the read covers four blocks
				// starting at block 3.
				if (RFID.UIDNr.Length == 24)
				{
					if (RFID.ReadTagBlock24((byte)spBlock.Value, (byte)spBlockLength.Value, 1))
					{
						InfoAdd(RFID.BlockDataHex);
					}
					else
					{
						InfoAdd("No data found.");
					}
				}
				else if (RFID.ReadTagBlock((byte)spBlock.Value, (byte)spBlockLength.Value, 1))
				{
					InfoAdd(RFID.BlockDataHex);
				}
				else
				{
					InfoAdd("No data found.");
				}
			}
			else
			{
				InfoAdd("No UID found");
			}
		}
	}
}
