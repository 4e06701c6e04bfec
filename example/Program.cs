// Stands in for the native host program: it hands DoWork a C string and frees the answer.
using System;
using System.Runtime.InteropServices;

namespace Example
{
	public static class Program
	{
		public static unsafe void Main(string[] args)
		{
			IntPtr input = Marshal.StringToHGlobalAnsi(string.Join(" ", args));
			sbyte* answer = new PDFill_Helper2.DoWork().ShowMessageBoxWang((sbyte*)input.ToPointer());
			Console.WriteLine(Marshal.PtrToStringAnsi((IntPtr)answer));
			Marshal.FreeHGlobal((IntPtr)answer);
			Marshal.FreeHGlobal(input);
		}
	}
}
