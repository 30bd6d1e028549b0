/*
 * Prints a block of text as plain lines in Arial 10 once the user confirms the print dialog.
 * PrintPage stores the text in PrintText. PrintHandler runs once per page, draws lines from
 * PrintText until the page is full, then keeps only the unread remainder in PrintText for the next
 * page.
 */
using System.Drawing.Printing;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace WinStart
{
    class PrintManager
    {

        public string PrintText;
        


        public PrintManager()
        {

        }

        public void PrintPage(string DocumentName, string TextToPrint)
        {
            PrintDocument printDocument = null;
            PrintDialog printDialog = null;

            // PrintHandler consumes this field page by page, so it must hold the whole text before
            // Print is called.
            PrintText = TextToPrint;

            printDocument = new PrintDocument();

            
            printDocument.PrintPage += new PrintPageEventHandler(PrintHandler);

            printDocument.DocumentName = DocumentName;

            printDialog = new PrintDialog();

            printDialog.AllowSomePages = false;
            printDialog.Document = printDocument;

            if (printDialog.ShowDialog() == DialogResult.OK)
            { printDocument.Print(); }

        }

        public  void PrintHandler(object sender, PrintPageEventArgs ev)
        {
            int count;
            float linesPerPage;
            float yPos;
            string line = null;
            Font printFont = null;
            StringReader rdr;
            StringFormat tabs;
            float[] tabStops;
            float leftMargin;
            float topMargin;

            printFont = new Font("Arial", 10, FontStyle.Regular);
            linesPerPage = 0;
            leftMargin = ev.MarginBounds.Left;

            topMargin = ev.MarginBounds.Top;

            yPos = 0;
            count = 0;

            rdr = new StringReader(this.PrintText);

            tabs = new StringFormat();

            tabStops = new float[4];

            // SetTabStops treats each value as a distance from the previous stop, so the stops
            // fall at 20, 100, 180 and 240 units.
            tabStops[0] = 20;
            tabStops[1] = 80;
            tabStops[2] = 80;
            tabStops[3] = 60;

            tabs.SetTabStops(0.0F, tabStops);


            // The result can be fractional: with a margin height of 900 and a font height of 16
            // the limit is 56.25, and count runs from 0 to 56.
            linesPerPage = ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics);

            while (count < linesPerPage)
            {
                line = rdr.ReadLine();

                if (line == null)
                {
                    break;
                }

                yPos = topMargin + (count * printFont.GetHeight(ev.Graphics));

                ev.Graphics.DrawString(line, printFont, Brushes.Black, leftMargin, yPos, tabs);

                count += 1;
            }

            // The lines left over go on the next page.
            if (line != null)
            {
                // A full page leaves line non-null, so the rest is read and the next call starts
                // there; an empty rest ends the job. When the text runs out first, HasMorePages
                // keeps its default of false.
                PrintText = rdr.ReadToEnd();
                ev.HasMorePages = PrintText.Length > 0;
            }
            printFont.Dispose();
            tabs.Dispose();

        }

    }
}
