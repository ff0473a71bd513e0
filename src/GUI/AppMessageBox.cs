/*
 * Wraps MessageBox.Show so each dialog carries the resource title; the icon overload also limits
 * the buttons to OK.
 */
using System.Windows.Forms;

namespace IxroVik.GUI
{
	public class AppMessageBox
	{
		public static DialogResult Show(string message, MessageBoxIcon icon)
		{
			return System.Windows.Forms.MessageBox.Show(message, Properties.Resources.Message_Box_Title, MessageBoxButtons.OK, icon);
		}

		public static DialogResult Show(string message)
		{
			return System.Windows.Forms.MessageBox.Show(message, Properties.Resources.Message_Box_Title);
		}
	}
}
