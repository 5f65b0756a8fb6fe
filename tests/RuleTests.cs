/*
 * Checks the rules under the jobs by calling RFIDFeig directly through the form's RFID field,
 * along with its error paths. Where public members are not enough, the tests use reflection to
 * read the last write request and the reader handle and to call a static import. Rewriting the
 * reader file changes the tags the next command finds.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace TIDGarvetroUHF.Tests
{
	/// <summary>The rules of RFIDFeig and frmMain that the jobs rest on, and their error paths.</summary>
	[TestFixture]
	public class RuleTests : MainFormFixture
	{
		[Test]
		public void InventoryWithTwoOrTenTagsOrAShortEpcGivesEmptyUidAndWithNoTagFails()
		{
			Connect();
			// With two tags in the field the inventory still succeeds, but no single UID is taken,
			// so UIDNr stays empty.
			WriteReader(ReaderLine, TagLine, "84 E2003412013100000000FFFF");
			Assert.IsTrue(Form.RFID.GetUID());
			Assert.AreEqual("", Form.RFID.UIDNr);

			// ten tags: the reply counts them as 0A
			string[] lines = new string[11];
			lines[0] = ReaderLine;
			for (int i = 1; i <= 10; i++) lines[i] = "84 E2003412013100000000FF" + i.ToString("X2");
			WriteReader(lines);
			Assert.IsTrue(Form.RFID.GetUID());
			Assert.AreEqual("", Form.RFID.UIDNr);

			// a 64-bit EPC: a reply of 14 bytes, too short for the 24 digits that the program reads
			WriteReader(ReaderLine, "84 E200341201310000");
			Assert.IsTrue(Form.RFID.GetUID());
			Assert.AreEqual("", Form.RFID.UIDNr);

			WriteReader(ReaderLine);
			Assert.IsFalse(Form.RFID.GetUID());
			Assert.AreEqual("", Form.RFID.UIDNr);
		}

		[Test]
		public void ReadTagBlock24KeepsBlockOrderForIndex0AndReversesItForIndex1And2()
		{
			Connect();
			Assert.IsTrue(Form.RFID.GetUID());
			Assert.IsTrue(Form.RFID.ReadTagBlock24(3, 2, 0));
			// Blocks 3 and 4 of the fixture's tag are 6677 and 8899; index 0 joins them in order,
			// and index 1 reverses the block order.
			Assert.AreEqual("66778899", Form.RFID.BlockDataHex);
			Assert.IsTrue(Form.RFID.ReadTagBlock24(3, 2, 1));
			Assert.AreEqual("88996677", Form.RFID.BlockDataHex);

			// index 2: 8 blocks of 2 bytes in reverse order, as text; user memory "0123456789ABCDEF"
			WriteReader(ReaderLine, "84 " + Epc + " 30313233343536373839414243444546");
			Assert.IsTrue(Form.RFID.ReadTagBlock24(0, 8, 2));
			// The eight 2-character blocks of 0123456789ABCDEF, reversed, are EF, CD, AB, 89, 67,
			// 45, 23 and 01, read back as text.
			Assert.AreEqual("EFCDAB8967452301", Form.RFID.BlockDataAScII);
		}

		[Test]
		public void WriteTagBlockSwapsBlocksOfItsOwnSizeForIndex1And2()
		{
			Connect();
			Assert.IsTrue(Form.RFID.GetUID());
			Form.RFID.WriteTagBlock24(3, 2, "ABCD", 1);
			// WriteTagBlock24 puts its data at byte 20 of the request; with 2-byte blocks, ABCD
			// becomes CD followed by AB.
			Assert.AreEqual("CDAB", WrittenData(20));
			Form.RFID.WriteTagBlock24(0, 8, "0123456789ABCDEF", 2);
			Assert.AreEqual("EFCDAB8967452301", WrittenData(20));

			// blocks of 4 bytes: index 1 swaps two blocks and writes three as they are
			Form.RFID.WriteTagBlock(0, 2, "01234567", 1);
			// WriteTagBlock puts its data at byte 13; with two 4-byte blocks, 0123 and 4567 swap
			// places.
			Assert.AreEqual("45670123", WrittenData(13));
			Form.RFID.WriteTagBlock(0, 3, "0123456789AB", 1);
			Assert.AreEqual("0123456789AB", WrittenData(13));
		}

		[Test]
		public void ReadBlockPastTheMemoryOrWithoutTagShowsWhatIsMissing()
		{
			Connect();
			Control<NumericUpDown>("spBlock").Value = 6;
			Control<NumericUpDown>("spBlockLength").Value = 4;
			Click("btReadBlock");
			// Blocks 6 to 9 reach past block 7, the last block the tag holds, so the reader
			// answers with status 4, which is listed before the no-data line.
			Assert.AreEqual("No data found.", Info[Info.Length - 1]);
			StringAssert.StartsWith("4/", Info[Info.Length - 2]);

			WriteReader(ReaderLine);
			Click("btReadBlock");
			// Without a tag the read ends with the UID search's line.
			Assert.AreEqual("No UID found", Info[Info.Length - 1]);
		}

		[Test]
		public void ReaderAndTransponderTypesAreNamed()
		{
			RFIDFeig rfid = Form.RFID;
			Assert.AreEqual("ID CPR.02", rfid.GetReaderTyp(RFIDFeig.FEDM_ISC_TYPE_CPR02));
			Assert.AreEqual("ID CPR.M02-U", rfid.GetReaderTyp(RFIDFeig.FEDM_ISC_TYPE_CPRM02_U));
			Assert.AreEqual("unbekannter Typ", rfid.GetReaderTyp(RFIDFeig.FEDM_ISC_TYPE_ISCMRU200));
			// CheckTAGData hands on the TR-TYPE's hex digits as a decimal number
			Assert.AreEqual("ISO18000-6-B", rfid.GetTransponderTyp(81));
			Assert.AreEqual("unbekannter Typ", rfid.GetTransponderTyp(99));
		}

		[Test]
		public void ErrorTextNamesReaderStatusesAndLibraryCodesInTheInfoBox()
		{
			RFIDFeig rfid = Form.RFID;
			Assert.AreEqual("Transponder: Adress Error", rfid.GetErrorText(0x04));
			Assert.AreEqual("FECOM: Timeout beim Lesen vom Port", rfid.GetErrorText(RFIDFeig.FECOM_ERR_TIMEOUT));
			Assert.AreEqual("FEISC: Reader-Handle ist unkekannt", rfid.GetErrorText(RFIDFeig.FEISC_ERR_UNKNOWN_HND));
			Assert.AreEqual("unbekannter Fehlercode", rfid.GetErrorText(-1));
			// Each GetErrorText call also appends code/text to the info list; no Connect ran, so
			// the list holds exactly these four lines.
			CollectionAssert.AreEqual(new string[] {
				"4/Transponder: Adress Error", "-1030/FECOM: Timeout beim Lesen vom Port",
				"-4020/FEISC: Reader-Handle ist unkekannt", "-1/unbekannter Fehlercode" }, Info);
		}

		[Test]
		public void SetRFPowerKeepsTheOtherBytesOfBlockA4()
		{
			Connect();
			byte[] block = new byte[14];
			for (int i = 0; i < block.Length; i++) block[i] = (byte)(0x10 + i);
			// Fills block A4 with the distinct bytes 0x10 to 0x1D, so any byte that
			// SetConfig_RFPower changes shows up in the read-back; only byte 2 may differ, holding
			// the power.
			Assert.AreEqual(0, ConfBlock("FEISC_0x81_WriteConfBlock", block));

			Form.RFID.RFPower = 2;
			Assert.AreEqual(0, Form.RFID.SetConfig_RFPower());
			byte[] read = new byte[14];
			Assert.AreEqual(0, ConfBlock("FEISC_0x80_ReadConfBlock", read));
			block[2] = 2;
			CollectionAssert.AreEqual(block, read);
		}

		[Test]
		public void WithoutReaderFileConnectWorksAndEveryCommandTimesOut()
		{
			// With the variable cleared before connecting, opening the reader still succeeds, but
			// each command then times out.
			Environment.SetEnvironmentVariable("FEIG_READER_FILE", null);
			Control<CheckBox>("cbConnectUHF").CheckState = CheckState.Checked;
			Assert.AreEqual("Reader ON", Info[2]);
			// A power is chosen so that btSetRF is clicked with a selection, unlike the first
			// click in SetRFStoresThePowerThatGetRFShows.
			Control<ComboBox>("cbRFPower").SelectedIndex = 0;
			foreach (string button in new string[] { "btInfo", "btGetTAGNumber", "btGetRFPower", "btSetRF", "btRFOn" })
			{
				Click(button);
			}
			List<string> info = new List<string>(Info);
			CollectionAssert.Contains(info, "-1030/FECOM: Timeout beim Lesen vom Port");
			CollectionAssert.IsSubsetOf(new string[] { "No UID found", "Get RFPower = Error", "Set RFPower = Error", "RF_ON = Error" }, info);
			CollectionAssert.DoesNotContain(info, "0/OK");
		}

		[Test]
		public void PortThatCannotBeOpenedLeavesReaderOff()
		{
			RFIDFeig rfid = new RFIDFeig();
			List<string> info = new List<string>();
			rfid.GetReaderText += info.Add;
			// A port named x cannot be opened: the reader handle is made, the port handle fails,
			// and Initialize returns false without activating the reader.
			Assert.IsFalse(rfid.Initialize("x"));
			Assert.IsFalse(rfid.IsActive);
			CollectionAssert.AreEqual(new string[] { "iReaderHnd = OK", "iPortHnd = ERROR" }, info);
		}

		/// <summary>The data of the last write request that RFIDFeig built, as text from its byte first.</summary>
		private string WrittenData(int first)
		{
			byte[] request = (byte[])typeof(RFIDFeig).GetField("Write_Array", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form.RFID);
			return Encoding.ASCII.GetString(request, first, request.Length - first);
		}

		/// <summary>Calls RFIDFeig's import of a configuration block command for block 0xA4 on its reader.</summary>
		private int ConfBlock(string import, byte[] block)
		{
			BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
			object reader = typeof(RFIDFeig).GetField("iReaderHnd", flags).GetValue(Form.RFID);
			// The import is static, so Invoke gets null as its target; the arguments include the
			// reader handle, block number 0xA4 and the 14-byte buffer.
			return (int)typeof(RFIDFeig).GetMethod(import, flags).Invoke(null, new object[] { reader, (byte)0xFF, (byte)0xA4, block, 0 });
		}
	}
}
