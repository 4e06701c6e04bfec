/*
 * Shows the input in a message box and returns the pressed button's name as text.
 */
namespace MainProgram
{
	public class MyProgram
	{
		public static string ProcessInput(string input)
		{
			return System.Windows.Forms.MessageBox.Show(input).ToString();
		}
	}
}
