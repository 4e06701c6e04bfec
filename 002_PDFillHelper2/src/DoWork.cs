/*
 * Hands a native ANSI string to ProcessInput and returns the answer as unmanaged memory.
 */
namespace PDFill_Helper2
{
	public class DoWork
	{
		public unsafe sbyte* ShowMessageBoxWang(sbyte* input)
		{
			string answer = MainProgram.MyProgram.ProcessInput(new string(input));
			// This buffer is allocated with HGlobal, so whoever receives it must release it with
			// FreeHGlobal.
			return (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(answer).ToPointer();
		}
	}
}
