/*
 * Starts the Windows Forms message loop with a new main form.
 */
using System;
using System.Windows.Forms;

namespace SpeechToolV4
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new FormMain());
		}
	}
}
