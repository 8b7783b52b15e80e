/*
 * Two add-in buttons that open the single and batch FLP conversion windows, each prepared by
 * SetupForFLP before it is shown modally.
 */
using ESRI.ArcGIS.Desktop.AddIns;
namespace ArcFuels
{
    /// <summary>
    /// Button implementation to convert FLP format to LCP
    /// </summary>
    class ConvertFLPBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            ConvertFLPWin frm = new ConvertFLPWin();
            frm.SetupForFLP();
            frm.ShowDialog();                   
        }
    }
    public class BatchConvertFLPBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {

        /// <summary>
        /// Batch variant; the window is created anew on each click, so no state carries over.
        /// </summary>
        protected override void OnClick()
        {
            BatchConvertFLPWin frm = new BatchConvertFLPWin();
            frm.SetupForFLP();
            frm.ShowDialog();
        }
    }

}
