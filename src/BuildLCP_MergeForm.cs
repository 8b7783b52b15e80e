using System;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    /// <summary>
    /// Merge tab of BuildLCPWin: for each landscape layer, one or more source rasters with their
    /// units, kept in LCPOptions.*Sources. Where sources overlap, the first one listed gives the
    /// cell value, because a merged row only fills cells that are still empty.
    /// </summary>
    internal partial class BuildLCP_MergeForm : UserControl
    {
        internal BuildLCP_MergeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The eight source lists in landscape order; cboLayer holds their captions in the same
        /// order.
        /// </summary>
        private SourceList[] AllSources()
        {
            return new SourceList[] {
                LCPOptions.ElevationSources, LCPOptions.SlopeSources, LCPOptions.AspectSources,
                LCPOptions.FMSources, LCPOptions.CCSources, LCPOptions.CHSources,
                LCPOptions.CBHSources, LCPOptions.CBDSources };
        }

        /// <summary>
        /// Runs again each time the tab is selected. The source lists are kept, so the layers
        /// already chosen stay; only the map's raster names are reloaded.
        /// </summary>
        internal void SetupForm()
        {
            UIMode.StartDisplayMode();
            Utils.LoadRasterLayerNames(cboSource);
            if (cboLayer.Items.Count == 0)
            {
                foreach (SourceList lst in AllSources())
                {
                    cboLayer.Items.Add(lst.Caption);
                }
            }
            if (cboLayer.SelectedIndex < 0)
            {
                cboLayer.SelectedIndex = 0;
            }
            else
            {
                SetupUnits();
                ShowSources();
            }
            UIMode.EndDisplayMode();
        }

        private SourceList CurrentSources()
        {
            return AllSources()[cboLayer.SelectedIndex];
        }

        /// <summary>
        /// The units lists are those of the other tabs, so the stored index names the same units
        /// that SourceList.UnitsName shows.
        /// </summary>
        private void SetupUnits()
        {
            switch (cboLayer.SelectedIndex)
            {
                case 0: LCPUnits.SetupElevationUnits(cboUnits); break;
                case 1: LCPUnits.SetupSlopeUnits(cboUnits); break;
                case 2: LCPUnits.SetupAspectUnits(cboUnits); break;
                case 3: LCPUnits.SetupFuelModelUnits(cboUnits); break;
                case 4: LCPUnits.SetupCCUnits(cboUnits); break;
                case 5: LCPUnits.SetupCHUnits(cboUnits); break;
                case 6: LCPUnits.SetupCBHUnits(cboUnits); break;
                default: LCPUnits.SetupCBDUnits(cboUnits); break;
            }
        }

        /// <summary>
        /// Lists the current layer's sources as "name (units)"; fuel model has no units name.
        /// </summary>
        private void ShowSources()
        {
            SourceList lst = CurrentSources();
            lstSources.Items.Clear();
            for (int i = 0; i < lst.LayerNameCount; i++)
            {
                string sUnits = lst.UnitsName(i);
                lstSources.Items.Add(sUnits == "" ? lst.LayerName(i) : lst.LayerName(i) + " (" + sUnits + ")");
            }
        }

        private void cboLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupUnits();
            ShowSources();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Nothing is added until a raster is chosen.
            if (cboSource.Text != "")
            {
                CurrentSources().AddSource(cboSource.Text, cboUnits.SelectedIndex.ToString());
                ShowSources();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            CurrentSources().Clear();
            ShowSources();
        }

        /// <summary>
        /// Every landscape layer needs at least one source, then the shared checks apply to all
        /// eight lists.
        /// </summary>
        internal string InvalidLCPInputsMsg()
        {
            return InvalidSourcesMsg(AllSources());
        }

        /// <summary>
        /// The checks for creating rasters, which need only the five fuel layers.
        /// </summary>
        internal string InvalidSharedInputsMsg()
        {
            return InvalidSourcesMsg(LCPOptions.FMSources, LCPOptions.CCSources, LCPOptions.CHSources,
                LCPOptions.CBHSources, LCPOptions.CBDSources);
        }

        /// <summary>
        /// In stages, as on the raster tab: missing layers first, then sources that are not valid
        /// rasters, then spatial references that differ from the first source's. An empty string
        /// means every check passed.
        /// </summary>
        private string InvalidSourcesMsg(params SourceList[] lists)
        {
            string msg = "";
            foreach (SourceList lst in lists)
            {
                msg += Utils.MissingDataMsg(lst.FirstName, lst.Caption);
            }

            if (msg == "")
            {
                foreach (SourceList lst in lists)
                {
                    for (int i = 0; i < lst.LayerNameCount; i++)
                    {
                        if (Utils.GetRasterByName(lst.LayerName(i)) == null)
                            msg += lst.Caption + " source " + lst.LayerName(i) + " is not a valid Raster\n";
                    }
                }
            }

            if (msg == "")
            {
                ISpatialReference checkSR = Utils.GetSpatialReference(lists[0].FirstName);
                foreach (SourceList lst in lists)
                {
                    for (int i = 0; i < lst.LayerNameCount; i++)
                    {
                        if (Utils.SpatialReferencesMismatch(checkSR, lst.LayerName(i)))
                            return "Spatial References do not match\n";
                    }
                }
            }
            return msg;
        }
    }
}
