/*
 * Six add-in buttons, each of which opens one analysis or display window. Every click creates a
 * new window, calls SetupForm and then shows it modally, so no window state carries over between
 * clicks.
 */
using ESRI.ArcGIS.Desktop.AddIns;






namespace ArcFuels
{
    class NetValueChangeBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        /// <summary>
        /// The setup runs before the modal display.
        /// </summary>
        protected override void OnClick()
        {
             NetValueChangeWin frm = new NetValueChangeWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }
    /// <summary>
    /// Same opening pattern for the WeightedNVC window.
    /// </summary>
    class WeightedNVCBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            WeightedNVCWin frm = new WeightedNVCWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }

    class ImpactsBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            ImpactsWin frm = new ImpactsWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }
    class FlameLengthsBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            FlameLengthsWin frm = new FlameLengthsWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }
    class StatisticsBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            StatisticsWin frm = new StatisticsWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }

    public class RiskDisplayBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            RiskDisplayWin frm = new RiskDisplayWin();
            frm.SetupForm();
            frm.ShowDialog();
        }
    }
}
