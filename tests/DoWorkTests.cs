/*
 * Checks that ShowMessageBoxWang shows a box for an ANSI input string and returns the pressed
 * button's name, "OK", as an ANSI string that the caller frees.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	public class DoWorkTests
	{
		[Fact]
		public unsafe void ShowsTheTextAndHandsBackTheButtonPressed()
		{
			bool boxFound = false;
			Timer timer = new Timer();
			timer.Interval = 200;
			// Polls every 200 ms while the call blocks, then stops and clicks the first open
			// form's accept button.
			timer.Tick += (sender, e) =>
			{
				if (Application.OpenForms.Count > 0)
				{
					timer.Stop();
					boxFound = true;
					Application.OpenForms[0].AcceptButton.PerformClick();
				}
			};
			timer.Start();
			IntPtr input = Marshal.StringToHGlobalAnsi("Hello from the host");
			sbyte* answer = new PDFill_Helper2.DoWork().ShowMessageBoxWang((sbyte*)input.ToPointer());
			Marshal.FreeHGlobal(input);
			Assert.True(boxFound);
			Assert.Equal("OK", Marshal.PtrToStringAnsi((IntPtr)answer));
			Marshal.FreeHGlobal((IntPtr)answer);
		}
	}
}
