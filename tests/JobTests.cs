/*
 * Drives the main window through its buttons, check box and menu the way a user would, and checks
 * the lines each job writes to the info list and the state of the reader and controls afterwards.
 * Each test starts from a freshly shown window and a reader file holding one reader line and one
 * tag. Most tests call Connect first, which also empties the info list, so list indexes count from
 * the job's own first line. Rewriting the reader file between clicks changes what the next command
 * finds.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace TIDGarvetroUHF.Tests
{
	/// <summary>One test for each job of the main window, on the stand-in reader.</summary>
	[TestFixture]
	public class JobTests : MainFormFixture
	{
		[Test]
		public void StartOpensMainWindowWithReaderButtonsDisabled()
		{
			Assert.AreEqual("TIDGarvetroUHF", Form.Text);
			Assert.AreEqual("Exit", Form.Menu.MenuItems[0].Text);
			Assert.AreEqual("Info", Form.Menu.MenuItems[1].Text);
			Assert.AreEqual("Reader Connect", Control<CheckBox>("cbConnectUHF").Text);
			// Only buttons placed directly on the form are checked, so true here means every such
			// button is disabled before a reader is connected.
			Assert.IsTrue(ButtonsEnabled(false));
		}

		[Test]
		public void ConnectOpensReaderAndDisconnectClosesIt()
		{
			CheckBox connect = Control<CheckBox>("cbConnectUHF");
			connect.CheckState = CheckState.Checked;
			CollectionAssert.AreEqual(new string[] { "iReaderHnd = OK", "iPortHnd = OK", "Reader ON" }, Info);
			Assert.IsTrue(ButtonsEnabled(true));

			connect.CheckState = CheckState.Unchecked;
			// Unchecking appends Reader OFF after the three connect lines, so it lands at index 3.
			Assert.AreEqual("Reader OFF", Info[3]);
			Assert.IsTrue(ButtonsEnabled(false));
			Assert.IsFalse(Form.RFID.IsActive);
		}

		[Test]
		public void ReaderInfoShowsTheReaderLine()
		{
			Connect();
			Click("btInfo");
			CollectionAssert.AreEqual(new string[] {
				"FEISC_0x65_SoftVersion()", "0/OK",
				"Software Revision:030102", "Hardware Type:= 0x4C",
				"Reader Type:92 / ID ISC.LRU1000", "Transponder Types:0084" }, Info);
		}

		[Test]
		public void GetTagNumberShowsEpcAndTypeOrNoUid()
		{
			Connect();
			Click("btGetTAGNumber");
			CollectionAssert.AreEqual(new string[] { "FEISC_0xB0_ISOCmd", "0/OK", Epc, "EPC Class 1 Gen 2" }, Info);

			// Leaving only the reader line removes the tag, so the second inventory appends its
			// status and the no-UID line after the first call's four lines.
			WriteReader(ReaderLine);
			Click("btGetTAGNumber");
			Assert.AreEqual("1/Reader: No Transponder in Reader Field", Info[5]);
			Assert.AreEqual("No UID found", Info[6]);
		}

		[Test]
		public void GetRFShowsTheStoredPower()
		{
			Connect();
			// The power is stored on the reader directly and the combo box is never touched, so
			// the box and label can only show 1 by reading it back.
			Form.RFID.RFPower = 1;
			Assert.AreEqual(0, Form.RFID.SetConfig_RFPower());
			Click("btGetRFPower");
			Assert.AreEqual("Get RFPower = OK", Info[Info.Length - 1]);
			Assert.AreEqual(1, Control<ComboBox>("cbRFPower").SelectedIndex);
			Assert.AreEqual("1 - Medium Power", Control<Label>("lbRFPower").Text);
		}

		[Test]
		public void SetRFStoresThePowerThatGetRFShows()
		{
			Connect();
			// no power chosen yet
			Click("btSetRF");
			Assert.AreEqual("Set RFPower = Error", Info[Info.Length - 1]);

			ComboBox power = Control<ComboBox>("cbRFPower");
			power.SelectedIndex = 0;
			Click("btSetRF");
			Assert.AreEqual("Set RFPower = OK", Info[Info.Length - 1]);
			Click("btGetRFPower");
			Assert.AreEqual("0 - Full Power", Control<Label>("lbRFPower").Text);

			power.SelectedIndex = 2;
			Click("btSetRF");
			Click("btGetRFPower");
			Assert.AreEqual("2 - Low Power", Control<Label>("lbRFPower").Text);
		}

		[Test]
		public void RFOffHidesTheTagAndRFOnShowsItAgain()
		{
			Connect();
			Click("btRFOff");
			Assert.AreEqual("RF_OFF = OK", Info[1]);
			Click("btGetTAGNumber");
			Assert.AreEqual("No UID found", Info[Info.Length - 1]);

			Click("btRFOn");
			Assert.AreEqual("RF_ON = OK", Info[Info.Length - 1]);
			Click("btGetTAGNumber");
			Assert.AreEqual(Epc, Info[Info.Length - 2]);
		}

		[Test]
		public void ReadBlockShowsUserMemoryBlocksInReverseOrder()
		{
			Connect();
			Control<NumericUpDown>("spBlock").Value = 3;
			Control<NumericUpDown>("spBlockLength").Value = 4;
			Click("btReadBlock");
			// Blocks hold 2 bytes, so blocks 3 to 6 are 6677, 8899, AABB and CCDD; listed in
			// reverse they give CCDDAABB88996677.
			CollectionAssert.AreEqual(new string[] { "Search UID", "0/OK", Epc, "Read Block", "CCDDAABB88996677" }, Info);
		}

		[Test]
		public void MenuInfoShowsAboutAndExitAsksBeforeClosing()
		{
			Connect();
			MenuItem info = Form.Menu.MenuItems[1], exit = Form.Menu.MenuItems[0];
			StringAssert.Contains("TIDGarvetroUHF V1.0", AnswerMessageBox("OK", info.PerformClick));

			Assert.AreEqual("Exit program ?", AnswerMessageBox("No", exit.PerformClick));
			Assert.IsFalse(Form.IsDisposed);
			Assert.IsTrue(Form.RFID.IsActive);

			AnswerMessageBox("Yes", exit.PerformClick);
			Assert.IsTrue(Form.IsDisposed);
			Assert.IsFalse(Form.RFID.IsActive);
		}
	}
}
