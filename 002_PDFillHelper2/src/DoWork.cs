namespace PDFill_Helper2
{
	public class DoWork
	{
		public unsafe sbyte* ShowMessageBoxWang(sbyte* symbol)
		{
			string s1 = null;
			// Input must be null-terminated.
			s1 = MainProgram.MyProgram.ProcessInput(new string(symbol));
			string s = s1;
			// Caller owns the returned buffer and must free it with Marshal.FreeHGlobal.
			sbyte* value = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s).ToPointer();
			return value;
		}
	}
}
