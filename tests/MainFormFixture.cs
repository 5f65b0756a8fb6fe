using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace TIDGarvetroUHF.Tests
{
	/// <summary>
	/// Shows the main window as Program.Main creates it, on a reader file of the test's own
	/// (FEIG_READER_FILE, read by the stand-in reader in stubs/).
	/// </summary>
	public abstract class MainFormFixture
	{
		protected const string ReaderLine = "reader 0301024C5C0084";
		protected const string Epc = "E20034120131F6000A1B2C3D";
		// user memory: blocks 0-7 of 2 bytes
		protected const string TagLine = "84 " + Epc + " 00112233445566778899AABBCCDDEEFF";

		protected frmMain Form;
		private string readerFile;

		[SetUp]
		public void ShowMainWindow()
		{
			readerFile = Path.GetTempFileName();
			// Each test gets its own temp file, so no test sees another test's tags.
			Environment.SetEnvironmentVariable("FEIG_READER_FILE", readerFile);
			WriteReader(ReaderLine, TagLine);
			Form = new frmMain();
			Form.Show();
		}

		[TearDown]
		public void CloseMainWindow()
		{
			// The reader is unloaded before the form is disposed, and the file is deleted last.
			Form.RFID.ReaderUnload();
			Form.Dispose();
			File.Delete(readerFile);
		}

		protected void WriteReader(params string[] lines)
		{
			File.WriteAllLines(readerFile, lines);
		}

		protected T Control<T>(string name)
		{
			// Controls are private fields found by name. With a wrong name, GetField returns null
			// and GetValue throws.
			return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		protected void Click(string button)
		{
			Control<Button>(button).PerformClick();
		}

		// Mono's CheckBox raises CheckStateChanged when CheckState is set, not Checked
		protected void Connect()
		{
			Control<CheckBox>("cbConnectUHF").CheckState = CheckState.Checked;
			// The connect lines are cleared so that tests can index Info from the job's own first
			// line.
			InfoBox.Items.Clear();
		}

		protected ListBox InfoBox
		{
			get { return Control<ListBox>("InfoBox"); }
		}

		protected string[] Info
		{
			get
			{
				// The lines are copied out, so later clicks do not change an array already taken.
				string[] lines = new string[InfoBox.Items.Count];
				InfoBox.Items.CopyTo(lines, 0);
				return lines;
			}
		}

		protected bool ButtonsEnabled(bool enabled)
		{
			// Only top-level controls are checked. Buttons inside containers are not.
			foreach (Control control in Form.Controls)
			{
				if (control is Button && control.Enabled != enabled) return false;
			}
			return true;
		}

		/// <summary>Runs action; answers the message box it opens with the button answer, and returns its text.</summary>
		protected string AnswerMessageBox(string answer, MethodInvoker action)
		{
			string text = null;
			// A Windows Forms Timer ticks on the UI thread inside the modal box's message loop, so
			// it can click the box that action is blocked on.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// OpenForms is copied first, because a click closes the box and changes the
				// collection.
				Form[] forms = new Form[Application.OpenForms.Count];
				((ICollection)Application.OpenForms).CopyTo(forms, 0);
				foreach (Form open in forms)
				{
					// These are Mono's internal type and field names. On other runtimes nothing
					// matches and text stays null.
					if (open.GetType().Name != "MessageBoxForm") continue;
					text = (string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
					foreach (Control button in open.Controls)
					{
						if (button.Text == answer) ((Button)button).PerformClick();
					}
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Dispose(); }
			Assert.IsNotNull(text, "no message box");
			return text;
		}
	}
}
