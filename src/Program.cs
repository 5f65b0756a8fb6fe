/*
 * Entry point that runs the main form until it is closed.
 */
using System;
using System.Windows.Forms;
namespace TIDGarvetroUHF
{
	internal static class Program
	{
		[MTAThread]
		private static void Main()
		{
			Application.Run(new frmMain());
		}
	}
}
