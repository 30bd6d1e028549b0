/*
 * Wraps MessageBox with fixed buttons and icons, captioned with the distributor's application
 * name, which is empty until the database is loaded.
 */
using System.Windows.Forms;
using WinStartLibrary;
using System.Resources;

namespace WinStart
{
    public class WinStartMessage
    {



        public static void ShowWarning(string MessageText)
        {

            MessageBox.Show(MessageText, FileManager.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);


        }

        public static void ShowInfo(string MessageText)
        {
            MessageBox.Show(MessageText, FileManager.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns the button pressed so callers can branch on Yes or No.
        /// </summary>
        public static DialogResult ShowWarningYesNo(string MessageText)
        {
            return MessageBox.Show(MessageText, FileManager.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns the button pressed so callers can tell OK from Cancel.
        /// </summary>
        public static DialogResult ShowWarningOkCancel(string MessageText)
        {
            return MessageBox.Show(MessageText, FileManager.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }




        public static void ShowError(string MessageText)
        {

            MessageBox.Show(MessageText, FileManager.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

    }
}
