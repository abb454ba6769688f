using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using TXTextControl;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The page setup of the print menu: the page size, margins and orientation of a TextControl, shown in the
    /// standard page setup dialog (hundredths of an inch); a change marks the document dirty.
    /// </summary>
    public static class PageSetup
    {
        public static void pageSetup_Click(object sender, EventArgs e, TextControl tx, Id.Core.FileHandler.FileHandler fileHandler)
        {
            MeasuringUnit unit = tx.PageUnit;
            tx.PageUnit = MeasuringUnit.Inch;

            PageSettings settings = new PageSettings();
            settings.Landscape = tx.PageSize.Width > tx.PageSize.Height;
            settings.PaperSize = new PaperSize("Custom", (int)Math.Round(Math.Min(tx.PageSize.Width, tx.PageSize.Height) * 100),
                (int)Math.Round(Math.Max(tx.PageSize.Width, tx.PageSize.Height) * 100));
            settings.Margins = new Margins((int)Math.Round(tx.PageMargins.Left * 100), (int)Math.Round(tx.PageMargins.Right * 100),
                (int)Math.Round(tx.PageMargins.Top * 100), (int)Math.Round(tx.PageMargins.Bottom * 100));

            using (PageSetupDialog dlg = new PageSetupDialog())
            {
                dlg.PageSettings = settings;
                dlg.EnableMetric = false;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // A printer's own "Custom" entry comes back without a size: the page keeps its size then.
                    float shortSide = settings.PaperSize.Width > 0 ? settings.PaperSize.Width / 100f : Math.Min(tx.PageSize.Width, tx.PageSize.Height);
                    float longSide = settings.PaperSize.Height > 0 ? settings.PaperSize.Height / 100f : Math.Max(tx.PageSize.Width, tx.PageSize.Height);
                    tx.PageSize.Width = settings.Landscape ? longSide : shortSide;
                    tx.PageSize.Height = settings.Landscape ? shortSide : longSide;
                    tx.PageMargins.Left = settings.Margins.Left / 100f;
                    tx.PageMargins.Right = settings.Margins.Right / 100f;
                    tx.PageMargins.Top = settings.Margins.Top / 100f;
                    tx.PageMargins.Bottom = settings.Margins.Bottom / 100f;
                    fileHandler.setDocumentDirty(true, tx.CanUndo);
                }
            }

            tx.PageUnit = unit;
        }
    }
}
