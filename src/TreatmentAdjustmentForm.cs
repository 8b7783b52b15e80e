/*
 * Binds a panel of treatment-adjustment controls to the shared LCPOptions settings. It restores
 * saved values into the controls and writes user changes back. SetupForm fills the layer lists and
 * then assigns the saved choices, and those assignments fire the same change handlers a user
 * would, so LCPOptions, panel visibility and the field lists are rebuilt through the handlers. The
 * treatment source is either a database (location and type rasters plus an adjustment table) or a
 * shapefile layer, and both sources fill the same five adjustment-field combos. For each of five
 * fuel values, a select mode (all, relative or between) with its operators and numbers is kept in
 * LCPOptions, and InvalidTreatmentInputsMsg checks the controls before use.
 */
using System.Windows.Forms;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.GeoDatabaseUI;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Geoprocessing;

namespace ArcFuels {
  public partial class TreatmentAdjustmentForm : UserControl {

    /// <summary>
    /// Only builds the designer controls; the lists stay empty and no saved option is shown until
    /// SetupForm is called.
    /// </summary>
    internal TreatmentAdjustmentForm() {
      InitializeComponent();
    }

    /// <summary>
    /// Layer lists are loaded before SelectDefaultLayers and SetupTreatmentAdjustments because a
    /// SelectedItem assignment can only select a name already in the list.
    /// </summary>
    internal void SetupForm() {
      UIMode.StartDisplayMode();

      SetupLayers();
      SelectDefaultLayers();

      Utils.LoadFeatureLayerNames(cboShapefile);

      SetupTreatmentAdjustments();

      // Gives the fuel model relative operator "=" (item 0) as its starting choice, which its
      // handler copies into FMData.Compare.
      cboRelativeFM.SelectedIndex = 0;

      // The designer places each relative panel at x=3 and each between panel at x=143. Moving
      // both to x=50 stacks them in one spot, and only the panel for the checked radio button is
      // made visible.
      pnlRelativeFM.Left = 50; pnlBetweenFM.Left = 50;
      pnlRelativeCC.Left = 50; pnlBetweenCC.Left = 50;
      pnlRelativeCH.Left = 50; pnlBetweenCH.Left = 50;
      pnlRelativeCBH.Left = 50; pnlBetweenCBH.Left = 50;
      pnlRelativeCBD.Left = 50; pnlBetweenCBD.Left = 50;

      // Both fuel model between operators start at "<=" (index 0), and their handlers store them
      // as Compare and HighCompare.
      cboLowFM.SelectedIndex = 0; cboHighFM.SelectedIndex = 0;

      UIMode.EndDisplayMode();
    }

    private void SetupLayers() {
      Utils.LoadRasterLayerNames(cboTreatLocation);
      Utils.LoadRasterLayerNames(cboTreatType);
    }

    private void SelectDefaultLayers() {
      // When the saved name is in the list, selecting it fires the matching handler, which writes
      // the same name back to LCPOptions.
      cboTreatLocation.SelectedItem = LCPOptions.TreatLocation;
      cboTreatType.SelectedItem = LCPOptions.TreatType;
    }

    private void SetupTreatmentAdjustments() {
      // The designer puts the shapefile panel at (356,6) and the database panel at (2,68). Copying
      // the position overlays them, so whichever panel ChangeTreatmentStatus shows sits in the
      // same place.
      pnlTreatment1Shape.Top = pnlTreatment1DB.Top;
      pnlTreatment1Shape.Left = pnlTreatment1DB.Left;

      // This fires ChangeTreatmentStatus when the value changes, and that copies
      // optShapefile.Checked into LCPOptions.bTreatShape. The saved bTreatShape is read first, so
      // the next two lines use the saved choice.
      bool savedTreatShape = LCPOptions.bTreatShape;
      chkTreat.Checked = LCPOptions.bTreatRasters;
      // optDB is set before optShapefile. With a saved shapefile choice, the first assignment
      // unchecks optDB while optShapefile is still unchecked, so bTreatShape briefly becomes
      // false. The second assignment fires again and settles it to true.
      optDB.Checked = !savedTreatShape;
      optShapefile.Checked = savedTreatShape;

      // Setting the path fires txtTreatDB_TextChanged, which loads the table list and reselects
      // the saved table. That selection runs GetAdjustFields, so the database field combos are
      // filled only here, not when chkTreat was set above (no table was loaded then, so they were
      // cleared).
      txtTreatDB.Text = LCPOptions.TreatmentDBForRasters;
      // Selecting the saved layer runs cboShapefile_SelectedIndexChanged. In shapefile mode that
      // refills the field combos from the layer's attributes; otherwise it returns without
      // touching them.
      cboShapefile.SelectedItem = LCPOptions.TreatmentShapefile;

      // These fire the AdjustType handlers when the selection changes. The fuel model list offers
      // only "replace" and "none", while the other four also offer "multiply".
      cboFMAdj.SelectedItem = LCPOptions.FMData.AdjustType;
      cboCCAdj.SelectedItem = LCPOptions.CCData.AdjustType;
      cboCHAdj.SelectedItem = LCPOptions.CHData.AdjustType;
      cboCBHAdj.SelectedItem = LCPOptions.CBHData.AdjustType;
      cboCBDAdj.SelectedItem = LCPOptions.CBDData.AdjustType;
    }

    private void chkTreat_CheckedChanged(object sender, System.EventArgs e) {
      ChangeTreatmentStatus();
    }

    private void optDB_CheckedChanged(object sender, System.EventArgs e) {
      ChangeTreatmentStatus();
    }

    private void optShapefile_CheckedChanged(object sender, System.EventArgs e) {
      ChangeTreatmentStatus();
    }

    /// <summary>
    /// The checkbox and both source radio buttons all call this. It copies both flags into
    /// LCPOptions first, because GetAdjustAttributes and GetAdjustFields each return at once unless
    /// bTreatShape matches their source. There are three layouts: treatments off hides all three
    /// panels, database mode shows the database panel with pnlTreatment2, and shapefile mode shows
    /// the shapefile panel with pnlTreatment2.
    /// </summary>
    private void ChangeTreatmentStatus() {
      LCPOptions.bTreatRasters = chkTreat.Checked;
      LCPOptions.bTreatShape = optShapefile.Checked;

        if (LCPOptions.bTreatRasters) {
            if (LCPOptions.bTreatShape) {
                pnlTreatment1DB.Visible = false; pnlTreatment1Shape.Visible = true;
                // The shapefile attributes replace whatever database fields the five shared
                // adjustment combos held, and switching back to the database refills them from the
                // table.
                GetAdjustAttributes();
            } else {
                pnlTreatment1DB.Visible = true; pnlTreatment1Shape.Visible = false;
                GetAdjustFields();
            }
            pnlTreatment2.Visible = true;
        } else {
            pnlTreatment1DB.Visible = false; pnlTreatment1Shape.Visible = false;
            pnlTreatment2.Visible = false;
        }
    }

    private void btnBrowseTreatDB_Click(object sender, System.EventArgs e) {
      // txtTreatDB is passed as the target box. Any change to its text, whether from this dialog
      // or from typing, runs txtTreatDB_TextChanged.
      Utils.BrowseForFile("Treatment Type Database",
           "Treatment type database (*.mdb)|*.mdb",
           AFProject.DataFolder, txtTreatDB);
    }

    private void txtTreatDB_TextChanged(object sender, System.EventArgs e) {
      // Runs on every edit, so each keystroke stores the partial path and retries loading tables.
      // GetTreatmentTables empties the table list while the text is not a valid file.
      LCPOptions.TreatmentDBForRasters = txtTreatDB.Text;

      UIMode.StartDisplayMode();
      GetTreatmentTables();
      UIMode.EndDisplayMode();
    }

    private void txtTreatDB_DoubleClick(object sender, System.EventArgs e) {
      Utils.OpenIfFound(AFProject.AccessPath,
                        LCPOptions.TreatmentDBForRasters);
    }

    private void GetTreatmentTables() {
      // An empty message from InvalidFileMsg is taken as a usable file: tables are loaded and the
      // saved table is reselected, which fires cboAdjustTable_SelectedIndexChanged and loads its
      // fields. Otherwise the list is emptied so no table from an earlier path stays selectable.
      if (string.IsNullOrEmpty(Utils.InvalidFileMsg(txtTreatDB.Text, ""))) {
        DataServer ds = new DataServer();
        ds.LoadTables(txtTreatDB.Text, cboAdjustTable);
        cboAdjustTable.SelectedItem = LCPOptions.AdjustmentTable;
      } else {
        cboAdjustTable.Items.Clear();
      }
    }

    private void cboTreatLocation_SelectedIndexChanged(object sender,
                                                       System.EventArgs e) {
      LCPOptions.TreatLocation = cboTreatLocation.Text;
    }

    private void cboTreatType_SelectedIndexChanged(object sender,
                                                   System.EventArgs e) {
      LCPOptions.TreatType = cboTreatType.Text;
    }

    private void cboAdjustTable_SelectedIndexChanged(object sender,
                                                     System.EventArgs e) {
      // The table name is stored before GetAdjustFields runs, so LCPOptions names the same table
      // whose columns are about to be loaded.
      LCPOptions.AdjustmentTable = cboAdjustTable.Text;
      GetAdjustFields();
    }

    /// <summary>
    /// Fills the ID field combo and the five adjustment-field combos with the columns of the
    /// selected table in the database at txtTreatDB.Text, then restores each saved field name. In
    /// shapefile mode it returns at once, because the five combos then hold shapefile attributes
    /// that must not be overwritten. With no table selected (index -1), the six combos are emptied
    /// instead.
    /// </summary>
    private void GetAdjustFields() {
        if (LCPOptions.bTreatShape) {
            return;
        }
        else if (cboAdjustTable.SelectedIndex > -1) {
            DataServer ds = new DataServer();
            ds.LoadFields(cboAdjustTable.Text, txtTreatDB.Text, cboTreatTypeIDField);
            ds.LoadFields(cboAdjustTable.Text, txtTreatDB.Text, cboFMAdjFld);
            ds.LoadFields(cboAdjustTable.Text, txtTreatDB.Text, cboCCAdjFld);
            ds.LoadFields(cboAdjustTable.Text, txtTreatDB.Text, cboCHAdjFld);
            ds.LoadFields(cboAdjustTable.Text, txtTreatDB.Text, cboCBHAdjFld);
            ds.LoadFields(cboAdjustTable.Text, txtTreatDB.Text, cboCBDAdjFld);

            cboTreatTypeIDField.SelectedItem = LCPOptions.TreatTypeIDField;
            cboFMAdjFld.SelectedItem = LCPOptions.FMData.AdjustField;
            cboCCAdjFld.SelectedItem = LCPOptions.CCData.AdjustField;
            cboCHAdjFld.SelectedItem = LCPOptions.CHData.AdjustField;
            cboCBHAdjFld.SelectedItem = LCPOptions.CBHData.AdjustField;
            cboCBDAdjFld.SelectedItem = LCPOptions.CBDData.AdjustField;
        }
        else {
            cboTreatTypeIDField.Items.Clear();
            cboFMAdjFld.Items.Clear();
            cboCCAdjFld.Items.Clear();
            cboCHAdjFld.Items.Clear();
            cboCBHAdjFld.Items.Clear();
            cboCBDAdjFld.Items.Clear();
        }
    }

    private void cboTreatTypeIDField_SelectedIndexChanged(object sender,
                                                          System.EventArgs e) {
      LCPOptions.TreatTypeIDField = cboTreatTypeIDField.Text;
    }

    private void cboShapefile_SelectedIndexChanged(object sender, System.EventArgs e) {
      LCPOptions.TreatmentShapefile = cboShapefile.Text;
      GetAdjustAttributes();
    }

    /// <summary>
    /// Mirrors GetAdjustFields for shapefile mode. It returns unless bTreatShape is set; otherwise
    /// it loads the chosen layer's attribute names into the selecting-attribute combo and the five
    /// adjustment-field combos, then reselects the saved names. The layer is looked up by the combo
    /// text, which SetupForm filled with feature layer names, hence the cast to IFeatureLayer to
    /// reach its feature class.
    /// </summary>
    private void GetAdjustAttributes() {
        if (!LCPOptions.bTreatShape) {
            return;
        }
        else if (cboShapefile.SelectedIndex > -1) {
            IFeatureLayer theLayer = (IFeatureLayer)Utils.GetLayerByName(cboShapefile.Text);
            IFeatureClass shapeFile = theLayer.FeatureClass;
            Utils.LoadAttributes(shapeFile, cboAttribute);
            Utils.LoadAttributes(shapeFile, cboFMAdjFld);
            Utils.LoadAttributes(shapeFile, cboCCAdjFld);
            Utils.LoadAttributes(shapeFile, cboCHAdjFld);
            Utils.LoadAttributes(shapeFile, cboCBHAdjFld);
            Utils.LoadAttributes(shapeFile, cboCBDAdjFld);

            cboAttribute.SelectedItem = LCPOptions.TreatmentAttribute;
            cboFMAdjFld.SelectedItem = LCPOptions.FMData.AdjustField;
            cboCCAdjFld.SelectedItem = LCPOptions.CCData.AdjustField;
            cboCHAdjFld.SelectedItem = LCPOptions.CHData.AdjustField;
            cboCBHAdjFld.SelectedItem = LCPOptions.CBHData.AdjustField;
            cboCBDAdjFld.SelectedItem = LCPOptions.CBDData.AdjustField;
        }
        else {
            cboAttribute.Items.Clear();
            cboFMAdjFld.Items.Clear();
            cboCCAdjFld.Items.Clear();
            cboCHAdjFld.Items.Clear();
            cboCBHAdjFld.Items.Clear();
            cboCBDAdjFld.Items.Clear();
        }
    }

    private void cboAttribute_SelectedIndexChanged(object sender,
                                                   System.EventArgs e) {
      LCPOptions.TreatmentAttribute = cboAttribute.Text;
    }

    /// <summary>
    /// Only records the mode. The relative and between panels hide through their own CheckedChanged
    /// handlers, which fire when this button takes the check from them.
    /// </summary>
    private void optAllFM_CheckedChanged(object sender, System.EventArgs e) {
      if (optAllFM.Checked) {
        LCPOptions.FMData.SelectMode = "all";
      }
    }

    /// <summary>
    /// Fires on both check and uncheck. On check it re-reads the operator and number because
    /// txtRelativeFM and txtLowFM both write FMData.Value, so after an edit in the other mode's box
    /// Value may hold that number. Text that fails to parse leaves the previous Value in place.
    /// </summary>
    private void optRelativeFM_CheckedChanged(object sender, System.EventArgs e) {
      if (optRelativeFM.Checked) {
        LCPOptions.FMData.SelectMode = "relative";
        LCPOptions.FMData.Compare = cboRelativeFM.Text;
        float relativeFMValue;
        if (float.TryParse(txtRelativeFM.Text, out relativeFMValue)) {
          LCPOptions.FMData.Value = relativeFMValue;
        }
        pnlRelativeFM.Visible = true;
      } else {
        pnlRelativeFM.Visible = false;
      }
    }

    /// <summary>
    /// On check, copies the low operator and number into Compare and Value, and the high pair into
    /// HighCompare and HighValue. The boxes read left to right as txtLow, cboLow, "value", cboHigh,
    /// txtHigh, so entries 10, "&lt;", "&lt;=", 20 read as 10 &lt; value &lt;= 20 and are stored as
    /// Value 10, Compare "&lt;", HighCompare "&lt;=", HighValue 20.
    /// </summary>
    private void optBetweenFM_CheckedChanged(object sender, System.EventArgs e) {
      if (optBetweenFM.Checked) {
        LCPOptions.FMData.SelectMode = "between";
        LCPOptions.FMData.Compare = cboLowFM.Text;
        float relativeFMValue;
        if (float.TryParse(txtLowFM.Text, out relativeFMValue)) {
          LCPOptions.FMData.Value = relativeFMValue;
        }
        LCPOptions.FMData.HighCompare = cboHighFM.Text;
        if (float.TryParse(txtHighFM.Text, out relativeFMValue)) {
          LCPOptions.FMData.HighValue = relativeFMValue;
        }
        pnlBetweenFM.Visible = true;
      } else {
        pnlBetweenFM.Visible = false;
      }
    }

    private void cboRelativeFM_SelectedIndexChanged(object sender,
                                                    System.EventArgs e) {
      LCPOptions.FMData.Compare = cboRelativeFM.Text;
    }

    private void txtRelativeFM_TextChanged(object sender,
                                           System.EventArgs e) {
      float relativeFMValue;
      // An empty or non-numeric box such as "abc" leaves Value at its last parsed number, so only
      // InvalidTreatmentInputsMsg reports such text.
      if (float.TryParse(txtRelativeFM.Text, out relativeFMValue)) {
        LCPOptions.FMData.Value = relativeFMValue;
      }
    }

    private void txtLowFM_TextChanged(object sender, System.EventArgs e) {
      float relativeFMValue;
      // Writes the same FMData.Value as txtRelativeFM. Only the checked mode's panel is visible,
      // but both handlers stay live.
      if (float.TryParse(txtLowFM.Text, out relativeFMValue)) {
        LCPOptions.FMData.Value = relativeFMValue;
      }
    }

    private void cboLowFM_SelectedIndexChanged(object sender,
                                               System.EventArgs e) {
      // Also writes FMData.Compare, the slot cboRelativeFM uses, so the between low operator and
      // the relative operator share one setting.
      LCPOptions.FMData.Compare = cboLowFM.Text;
    }

    private void cboHighFM_SelectedIndexChanged(object sender,
                                                System.EventArgs e) {
      LCPOptions.FMData.HighCompare = cboHighFM.Text;
    }

    private void txtHighFM_TextChanged(object sender, System.EventArgs e) {
      float relativeFMValue;
      if (float.TryParse(txtHighFM.Text, out relativeFMValue)) {
        LCPOptions.FMData.HighValue = relativeFMValue;
      }
    }

    /// <summary>
    /// The canopy cover handlers repeat the fuel model pattern against CCData, with the same Value
    /// and Compare slots shared between relative and between modes.
    /// </summary>
    private void optAllCC_CheckedChanged(object sender, System.EventArgs e) {
      if (optAllCC.Checked) {
        LCPOptions.CCData.SelectMode = "all";
      }
    }

    private void optRelativeCC_CheckedChanged(object sender, System.EventArgs e) {
      if (optRelativeCC.Checked) {
        LCPOptions.CCData.SelectMode = "relative";
        LCPOptions.CCData.Compare = cboRelativeCC.Text;
        float relativeCCValue;
        if (float.TryParse(txtRelativeCC.Text, out relativeCCValue)) {
          LCPOptions.CCData.Value = relativeCCValue;
        }
        pnlRelativeCC.Visible = true;
      } else {
        pnlRelativeCC.Visible = false;
      }
    }

    private void optBetweenCC_CheckedChanged(object sender, System.EventArgs e) {
      if (optBetweenCC.Checked) {
        LCPOptions.CCData.SelectMode = "between";
        LCPOptions.CCData.Compare = cboLowCC.Text;
        float relativeCCValue;
        if (float.TryParse(txtLowCC.Text, out relativeCCValue)) {
          LCPOptions.CCData.Value = relativeCCValue;
        }
        LCPOptions.CCData.HighCompare = cboHighCC.Text;
        if (float.TryParse(txtHighCC.Text, out relativeCCValue)) {
          LCPOptions.CCData.HighValue = relativeCCValue;
        }
        pnlBetweenCC.Visible = true;
      } else {
        pnlBetweenCC.Visible = false;
      }
    }

    private void cboRelativeCC_SelectedIndexChanged(object sender,
                                                    System.EventArgs e) {
      LCPOptions.CCData.Compare = cboRelativeCC.Text;
    }

    private void txtRelativeCC_TextChanged(object sender,
                                           System.EventArgs e) {
      float relativeCCValue;
      if (float.TryParse(txtRelativeCC.Text, out relativeCCValue)) {
        LCPOptions.CCData.Value = relativeCCValue;
      }
    }

    private void txtLowCC_TextChanged(object sender, System.EventArgs e) {
      float relativeCCValue;
      if (float.TryParse(txtLowCC.Text, out relativeCCValue)) {
        LCPOptions.CCData.Value = relativeCCValue;
      }
    }

    private void cboLowCC_SelectedIndexChanged(object sender,
                                               System.EventArgs e) {
      LCPOptions.CCData.Compare = cboLowCC.Text;
    }

    private void cboHighCC_SelectedIndexChanged(object sender,
                                                System.EventArgs e) {
      LCPOptions.CCData.HighCompare = cboHighCC.Text;
    }

    private void txtHighCC_TextChanged(object sender, System.EventArgs e) {
      float relativeCCValue;
      if (float.TryParse(txtHighCC.Text, out relativeCCValue)) {
        LCPOptions.CCData.HighValue = relativeCCValue;
      }
    }

    /// <summary>
    /// The canopy height handlers follow the same pattern against CHData.
    /// </summary>
    private void optAllCH_CheckedChanged(object sender, System.EventArgs e) {
      if (optAllCH.Checked) {
        LCPOptions.CHData.SelectMode = "all";
      }
    }

    private void optRelativeCH_CheckedChanged(object sender, System.EventArgs e) {
      if (optRelativeCH.Checked) {
        LCPOptions.CHData.SelectMode = "relative";
        LCPOptions.CHData.Compare = cboRelativeCH.Text;
        float relativeCHValue;
        if (float.TryParse(txtRelativeCH.Text, out relativeCHValue)) {
          LCPOptions.CHData.Value = relativeCHValue;
        }
        pnlRelativeCH.Visible = true;
      } else {
        pnlRelativeCH.Visible = false;
      }
    }

    private void optBetweenCH_CheckedChanged(object sender, System.EventArgs e) {
      if (optBetweenCH.Checked) {
        LCPOptions.CHData.SelectMode = "between";
        LCPOptions.CHData.Compare = cboLowCH.Text;
        float relativeCHValue;
        if (float.TryParse(txtLowCH.Text, out relativeCHValue)) {
          LCPOptions.CHData.Value = relativeCHValue;
        }
        LCPOptions.CHData.HighCompare = cboHighCH.Text;
        if (float.TryParse(txtHighCH.Text, out relativeCHValue)) {
          LCPOptions.CHData.HighValue = relativeCHValue;
        }
        pnlBetweenCH.Visible = true;
      } else {
        pnlBetweenCH.Visible = false;
      }
    }

    private void cboRelativeCH_SelectedIndexChanged(object sender,
                                                    System.EventArgs e) {
      LCPOptions.CHData.Compare = cboRelativeCH.Text;
    }

    private void txtRelativeCH_TextChanged(object sender,
                                           System.EventArgs e) {
      float relativeCHValue;
      if (float.TryParse(txtRelativeCH.Text, out relativeCHValue)) {
        LCPOptions.CHData.Value = relativeCHValue;
      }
    }

    private void txtLowCH_TextChanged(object sender, System.EventArgs e) {
      float relativeCHValue;
      if (float.TryParse(txtLowCH.Text, out relativeCHValue)) {
        LCPOptions.CHData.Value = relativeCHValue;
      }
    }

    private void cboLowCH_SelectedIndexChanged(object sender,
                                               System.EventArgs e) {
      LCPOptions.CHData.Compare = cboLowCH.Text;
    }

    private void cboHighCH_SelectedIndexChanged(object sender,
                                                System.EventArgs e) {
      LCPOptions.CHData.HighCompare = cboHighCH.Text;
    }

    private void txtHighCH_TextChanged(object sender, System.EventArgs e) {
      float relativeCHValue;
      if (float.TryParse(txtHighCH.Text, out relativeCHValue)) {
        LCPOptions.CHData.HighValue = relativeCHValue;
      }
    }

    /// <summary>
    /// The CBH handlers follow the same pattern against CBHData.
    /// </summary>
    private void optAllCBH_CheckedChanged(object sender, System.EventArgs e) {
      if (optAllCBH.Checked) {
        LCPOptions.CBHData.SelectMode = "all";
      }
    }

    private void optRelativeCBH_CheckedChanged(object sender, System.EventArgs e) {
      if (optRelativeCBH.Checked) {
        LCPOptions.CBHData.SelectMode = "relative";
        LCPOptions.CBHData.Compare = cboRelativeCBH.Text;
        float relativeCBHValue;
        if (float.TryParse(txtRelativeCBH.Text, out relativeCBHValue)) {
          LCPOptions.CBHData.Value = relativeCBHValue;
        }
        pnlRelativeCBH.Visible = true;
      } else {
        pnlRelativeCBH.Visible = false;
      }
    }

    /// <summary>
    /// Shows the panel before storing the values, unlike the fuel model version; the stored result
    /// is the same.
    /// </summary>
    private void optBetweenCBH_CheckedChanged(object sender, System.EventArgs e) {
      if (optBetweenCBH.Checked) {
        LCPOptions.CBHData.SelectMode = "between";
        pnlBetweenCBH.Visible = true;
        LCPOptions.CBHData.Compare = cboLowCBH.Text;
        float relativeCBHValue;
        if (float.TryParse(txtLowCBH.Text, out relativeCBHValue)) {
          LCPOptions.CBHData.Value = relativeCBHValue;
        }
        LCPOptions.CBHData.HighCompare = cboHighCBH.Text;
        if (float.TryParse(txtHighCBH.Text, out relativeCBHValue)) {
          LCPOptions.CBHData.HighValue = relativeCBHValue;
        }
      } else {
        pnlBetweenCBH.Visible = false;
      }
    }

    private void cboRelativeCBH_SelectedIndexChanged(object sender,
                                                    System.EventArgs e) {
      LCPOptions.CBHData.Compare = cboRelativeCBH.Text;
    }

    private void txtRelativeCBH_TextChanged(object sender,
                                           System.EventArgs e) {
      float relativeCBHValue;
      if (float.TryParse(txtRelativeCBH.Text, out relativeCBHValue)) {
        LCPOptions.CBHData.Value = relativeCBHValue;
      }
    }

    private void txtLowCBH_TextChanged(object sender, System.EventArgs e) {
      float relativeCBHValue;
      if (float.TryParse(txtLowCBH.Text, out relativeCBHValue)) {
        LCPOptions.CBHData.Value = relativeCBHValue;
      }
    }

    private void cboLowCBH_SelectedIndexChanged(object sender,
                                               System.EventArgs e) {
      LCPOptions.CBHData.Compare = cboLowCBH.Text;
    }

    private void cboHighCBH_SelectedIndexChanged(object sender,
                                                System.EventArgs e) {
      LCPOptions.CBHData.HighCompare = cboHighCBH.Text;
    }

    private void txtHighCBH_TextChanged(object sender, System.EventArgs e) {
      float relativeCBHValue;
      if (float.TryParse(txtHighCBH.Text, out relativeCBHValue)) {
        LCPOptions.CBHData.HighValue = relativeCBHValue;
      }
    }

    /// <summary>
    /// The CBD handlers follow the same pattern against CBDData.
    /// </summary>
    private void optAllCBD_CheckedChanged(object sender, System.EventArgs e) {
      if (optAllCBD.Checked) {
        LCPOptions.CBDData.SelectMode = "all";
      }
    }

    private void optRelativeCBD_CheckedChanged(object sender, System.EventArgs e) {
      if (optRelativeCBD.Checked) {
        LCPOptions.CBDData.SelectMode = "relative";
        LCPOptions.CBDData.Compare = cboRelativeCBD.Text;
        float relativeCBDValue;
        if (float.TryParse(txtRelativeCBD.Text, out relativeCBDValue)) {
          LCPOptions.CBDData.Value = relativeCBDValue;
        }
        pnlRelativeCBD.Visible = true;
      } else {
        pnlRelativeCBD.Visible = false;
      }
    }

    private void optBetweenCBD_CheckedChanged(object sender, System.EventArgs e) {
      if (optBetweenCBD.Checked) {
        LCPOptions.CBDData.SelectMode = "between";
        pnlBetweenCBD.Visible = true;
        LCPOptions.CBDData.Compare = cboLowCBD.Text;
        float relativeCBDValue;
        if (float.TryParse(txtLowCBD.Text, out relativeCBDValue)) {
          LCPOptions.CBDData.Value = relativeCBDValue;
        }
        LCPOptions.CBDData.HighCompare = cboHighCBD.Text;
        if (float.TryParse(txtHighCBD.Text, out relativeCBDValue)) {
          LCPOptions.CBDData.HighValue = relativeCBDValue;
        }
      } else {
        pnlBetweenCBD.Visible = false;
      }
    }

    private void cboRelativeCBD_SelectedIndexChanged(object sender,
                                                    System.EventArgs e) {
      LCPOptions.CBDData.Compare = cboRelativeCBD.Text;
    }

    private void txtRelativeCBD_TextChanged(object sender,
                                           System.EventArgs e) {
      float relativeCBDValue;
      if (float.TryParse(txtRelativeCBD.Text, out relativeCBDValue)) {
        LCPOptions.CBDData.Value = relativeCBDValue;
      }
    }

    private void txtLowCBD_TextChanged(object sender, System.EventArgs e) {
      float relativeCBDValue;
      if (float.TryParse(txtLowCBD.Text, out relativeCBDValue)) {
        LCPOptions.CBDData.Value = relativeCBDValue;
      }
    }

    private void cboLowCBD_SelectedIndexChanged(object sender,
                                               System.EventArgs e) {
      LCPOptions.CBDData.Compare = cboLowCBD.Text;
    }

    private void cboHighCBD_SelectedIndexChanged(object sender,
                                                System.EventArgs e) {
      LCPOptions.CBDData.HighCompare = cboHighCBD.Text;
    }

    private void txtHighCBD_TextChanged(object sender, System.EventArgs e) {
      float relativeCBDValue;
      if (float.TryParse(txtHighCBD.Text, out relativeCBDValue)) {
        LCPOptions.CBDData.HighValue = relativeCBDValue;
      }
    }

    private void cboFMAdj_SelectedIndexChanged(object sender, System.EventArgs e) {
      // The adjustment type text ("multiply", "replace" or "none") is stored verbatim, and
      // InvalidTreatmentInputsMsg compares the combo text against "none".
      LCPOptions.FMData.AdjustType = cboFMAdj.Text;
    }

    private void cboCCAdj_SelectedIndexChanged(object sender, System.EventArgs e) {
      LCPOptions.CCData.AdjustType = cboCCAdj.Text;
    }

    private void cboCHAdj_SelectedIndexChanged(object sender, System.EventArgs e) {
      LCPOptions.CHData.AdjustType = cboCHAdj.Text;
    }

    private void cboCBHAdj_SelectedIndexChanged(object sender, System.EventArgs e) {
      LCPOptions.CBHData.AdjustType = cboCBHAdj.Text;
    }

    private void cboCBDAdj_SelectedIndexChanged(object sender, System.EventArgs e) {
      LCPOptions.CBDData.AdjustType = cboCBDAdj.Text;
    }

    private void cboFMAdjFld_SelectedIndexChanged(object sender,
                                                  System.EventArgs e) {
      // The field combos are shared by both sources, so the stored AdjustField is a table column
      // in database mode and a shapefile attribute in shapefile mode.
      LCPOptions.FMData.AdjustField = cboFMAdjFld.Text;
    }

    private void cboCCAdjFld_SelectedIndexChanged(object sender,
                                                  System.EventArgs e) {
      LCPOptions.CCData.AdjustField = cboCCAdjFld.Text;
    }

    private void cboCHAdjFld_SelectedIndexChanged(object sender,
                                                  System.EventArgs e) {
      LCPOptions.CHData.AdjustField = cboCHAdjFld.Text;
    }

    private void cboCBHAdjFld_SelectedIndexChanged(object sender,
                                                   System.EventArgs e) {
      LCPOptions.CBHData.AdjustField = cboCBHAdjFld.Text;
    }

    private void cboCBDAdjFld_SelectedIndexChanged(object sender,
                                                   System.EventArgs e) {
      LCPOptions.CBDData.AdjustField = cboCBDAdjFld.Text;
    }

    /// <summary>
    /// Returns "" when chkTreat is unchecked. Otherwise it concatenates the Utils helper messages
    /// for each check in turn, reading the controls rather than LCPOptions. optDB chooses between
    /// checking the five database inputs and checking the shapefile and its attribute.
    /// </summary>
    internal string InvalidTreatmentInputsMsg() {
      string currMsg = "";

      if (chkTreat.Checked) {
        if (optDB.Checked) {
          currMsg = Utils.MissingDataMsg(cboTreatLocation.Text,
                                         "Treatment Location Raster") +
                    Utils.MissingDataMsg(cboTreatType.Text,
                                         "Treatment Type Raster") +
                    Utils.MissingDataMsg(txtTreatDB.Text,
                                         "Treatment Type Database") +
                    Utils.MissingDataMsg(cboAdjustTable.Text,
                                         "Treatment Adjustment Table") +
                    Utils.MissingDataMsg(cboTreatTypeIDField.Text,
                                         "Treatment Type ID Field");
        } else {
          currMsg = Utils.MissingDataMsg(cboShapefile.Text,
                                         "Treatment Shapefile") +
                    Utils.MissingDataMsg(cboAttribute.Text,
                                         "Treatment Attribute");
        }

        // The relative and between tests are separate ifs, but the radio buttons in pnlFM allow
        // only one to be checked, so at most one adds text. With All checked, neither runs.
        if (optRelativeFM.Checked) {
          currMsg += Utils.NonNumericMsg(txtRelativeFM.Text,
                                         "Fuel Model value to change");
        } if (optBetweenFM.Checked) {
          currMsg += Utils.NonNumericMsg(txtLowFM.Text, "Fuel Model range - lower") +
                     Utils.NonNumericMsg(txtHighFM.Text, "Fuel Model range - upper");
        }
        // An unselected adjustment combo has empty text, which is not "none", so the adjustment
        // field is still required in that case.
        if (cboFMAdj.Text != "none") {
          currMsg += Utils.MissingDataMsg(cboFMAdjFld.Text,
                                          "Fuel Model Adjustment Field");
        }

        if (optRelativeCC.Checked) {
          currMsg += Utils.NonNumericMsg(txtRelativeCC.Text,
                                         "Canopy Cover value to change");
        } if (optBetweenCC.Checked) {
          currMsg += Utils.NonNumericMsg(txtLowCC.Text, "Canopy Cover range - lower") +
                     Utils.NonNumericMsg(txtHighCC.Text,
                                         "Canopy Cover range - upper");
        }
        if (cboCCAdj.Text != "none") {
          currMsg += Utils.MissingDataMsg(cboCCAdjFld.Text,
                                          "Canopy Cover Adjustment Field");
        }

        if (optRelativeCH.Checked) {
          currMsg += Utils.NonNumericMsg(txtRelativeCH.Text,
                                         "Canopy Height value to change");
        } if (optBetweenCH.Checked) {
          currMsg += Utils.NonNumericMsg(txtLowCH.Text,
                                         "Canopy Height range - lower") +
                     Utils.NonNumericMsg(txtHighCH.Text,
                                         "Canopy Height range - upper");
        }
        if (cboCHAdj.Text != "none") {
          currMsg += Utils.MissingDataMsg(cboCHAdjFld.Text,
                                          "Canopy Height Adjustment Field");
        }

        if (optRelativeCBH.Checked) {
          currMsg += Utils.NonNumericMsg(txtRelativeCBH.Text,
                                         "CBH value to change");
        } if (optBetweenCBH.Checked) {
          currMsg += Utils.NonNumericMsg(txtLowCBH.Text, "CBH range - lower") +
                     Utils.NonNumericMsg(txtHighCBH.Text, "CBH range - upper");
        }
        if (cboCBHAdj.Text != "none") {
          currMsg += Utils.MissingDataMsg(cboCBHAdjFld.Text,
                                          "CBH Adjustment Field");
        }

        if (optRelativeCBD.Checked) {
          currMsg += Utils.NonNumericMsg(txtRelativeCBD.Text,
                                         "CBD value to change");
        } if (optBetweenCBD.Checked) {
          currMsg += Utils.NonNumericMsg(txtLowCBD.Text, "CBD range - lower") +
                     Utils.NonNumericMsg(txtHighCBD.Text, "CBD range - upper");
        }
        if (cboCBDAdj.Text != "none") {
          currMsg += Utils.MissingDataMsg(cboCBDAdjFld.Text,
                                          "CBD Adjustment Field");
        }
      }

      // The joined messages go to the caller; an empty string means no helper reported anything.
      return currMsg;
    }
  }
}
