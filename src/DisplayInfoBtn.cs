using System.Windows.Forms;
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    /// <summary>
    /// Set the select Stand tool to show details
    /// </summary>
    public class DisplayInfoBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        /// <summary>
        /// Set the select Stand tool to display details
        /// </summary>
        protected override void OnClick()
        {
            // Only the stored click mode changes. The map tool itself is not activated here, so
            // the user still has to pick it.
            FVSOptions.StandClickMode = FVSOptions.ClickAction.CellData;
            MessageBox.Show("When you click the ArcFuels Select Stand Tool and then click on the map,\n" +
                "information about that map point and stand will be displayed.", "Select Stand: Display Details");
        }
    }
}
