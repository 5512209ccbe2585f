/*
 * Prints a list of image files, one per page, to a fixed printer on a custom paper size given in
 * centimetres. Main stores the file paths in the static list and starts printing, and the
 * PrintPage handler uses the shared pageCount to pick each page's image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace PrintCLI
{
    class Program
    {
        /// <summary>
        /// Index of the next file to print. Each PrintPage call advances it.
        /// </summary>
        static int pageCount = 0;
        static List<string> fileNames = new List<string>();

        static void Main(string[] args)
        {
            double heightcm = Double.Parse(args[0]);
            double widthcm = Double.Parse(args[1]);
            string[] margins = args[2].Split(',');
            string scale = args[3];

            for (int i = 4; i < args.Length; i++)
                fileNames.Add(args[i]);

            //Convert
            int height = Convert.ToInt32(Math.Round(heightcm * 0.03937007874015748 * 100));
            // Converts centimetres to hundredths of an inch, the unit PaperSize uses. For example,
            // 8 cm becomes 314.96, which rounds to 315.
            int width = Convert.ToInt32(Math.Round(widthcm * 0.03937007874015748 * 100));

            PrintDocument printDocument = new PrintDocument();
            // The third argument supplies left, right, top and bottom margins as comma-separated
            // values.
            printDocument.DefaultPageSettings.Margins = new Margins(int.Parse(margins[0]), int.Parse(margins[1]), int.Parse(margins[2]), int.Parse(margins[3]));
            printDocument.DefaultPageSettings.Landscape = false;
            printDocument.PrinterSettings.PrinterName = "FK80 Printer";
            printDocument.DefaultPageSettings.PaperSize = new PaperSize("CUSTOM", width, height);
            printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
            printDocument.Print();
            printDocument.Dispose();
        }

        private static void PrintPage(Object o, PrintPageEventArgs e)
        {
            Image img = Image.FromFile(fileNames[pageCount]);
            e.Graphics.DrawImage(img, e.PageSettings.PrintableArea);
            // With three files, calls 0 and 1 request another page and call 2 ends the job.
            e.HasMorePages = pageCount < fileNames.Count - 1;
            pageCount++;
        }
    }
}
