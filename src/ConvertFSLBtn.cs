/*
 * Add-in buttons for the single and batch size conversion windows; each click builds a new window,
 * runs SetupForSize and then shows it modally.
 */
using ESRI.ArcGIS.Desktop.AddIns;


namespace ArcFuels
{
    class ConvertSizeBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            ConvertFSLWin frm = new ConvertFSLWin();
            frm.SetupForSize();
            frm.ShowDialog();            
        }
    }
    /// <summary>
    /// Batch counterpart of ConvertSizeBtn, with the same setup call.
    /// </summary>
    class BatchConvertSizeBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            BatchConvertFSLWin frm = new BatchConvertFSLWin();
            frm.SetupForSize();
            frm.ShowDialog();
        }
    }


}
