/*
 * Add-in toolbar buttons that each open a conversion or export window. The click creates the
 * window, runs its setup and then shows it modally, so the setup always comes before display.
 */
using ESRI.ArcGIS.Desktop.AddIns;
namespace ArcFuels
{
    

    /// <summary>
    /// Button implementation to convert GRID to ASCII 
    /// </summary>
    class ConvertAsciiBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        /// <summary>
        /// ShowDialog blocks until the window is closed; a new window is built on every click.
        /// </summary>
        protected override void OnClick()
        {
            ConvertAsciiWin frm = new ConvertAsciiWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }
    /// <summary>
    /// Button implementation to convert GRID to ASCII 
    /// </summary>
    class BatchConvertAsciiBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {

        protected override void OnClick()
        {
            BatchConvertAsciiWin frm = new BatchConvertAsciiWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }

    /// <summary>
    /// The attribute export window is opened the same way.
    /// </summary>
    class ExportAttributesBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            ExportAttributesWin frm = new ExportAttributesWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }
}
