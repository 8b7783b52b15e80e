/*
 * Keeps the project's settings as string key/value pairs in one static dictionary that every
 * property below shares. Typed properties read through GetSetting, where an absent key gives an
 * empty string, and write through SaveSetting, which calls ArcMap.Document.UpdateContents after
 * each write. Folder setters add a trailing backslash, the list setting is stored pipe-joined, and
 * unit indices are stored as decimal text and turned into unit codes by LCPUnits on each read. A
 * second group looks up the program registered in the Windows registry for a file extension and
 * caches the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geometry;
using Microsoft.Win32;

namespace ArcFuels
{
    /// <summary>
    /// Every member is static, so all callers in the process share one settings store and the class
    /// never needs an instance.
    /// </summary>
    internal class AFProject
    {
        /// <summary>
        /// Backing store for all settings. Keys use the default case-sensitive comparer, and
        /// several keys differ from their property names (StandShapefile is stored as
        /// "StandPolygonLayer").
        /// </summary>
        private static Dictionary<string, string> mSettings = new Dictionary<string, string>();
        /// <summary>
        /// The getter hands out the live dictionary, so edits made through it skip SaveSetting and
        /// UpdateContents. The setter replaces the whole store at once, dropping every earlier
        /// entry, also without calling UpdateContents.
        /// </summary>
        internal static Dictionary<string, string> AllSettings
        {
            get { return mSettings; }
            set { mSettings = value; }
        }

        #region Settings

        /// <summary>
        /// Program path settings are stored exactly as given, with no trailing separator added. An
        /// unset path reads back as "".
        /// </summary>
        internal static string FVSPath
        {
            get { return GetSetting("FVSPath"); }
            set { SaveSetting("FVSPath", value); }
        }

        internal static string SVSPath
        {
            get { return GetSetting("SVSPath"); }
            set { SaveSetting("SVSPath", value); }
        }

        internal static string PPEPath
        {
            get { return GetSetting("PPEPath"); }
            set { SaveSetting("PPEPath", value); }
        }

        internal static string LTDPath
        {
            get { return GetSetting("LTDPath"); }
            set { SaveSetting("LTDPath", value); }
        }

        internal static string FlamMapPath
        {
            get { return GetSetting("FlamMapPath"); }
            set { SaveSetting("FlamMapPath", value); }
        }

        internal static string FARSITEPath
        {
            get { return GetSetting("FARSITEPath"); }
            set { SaveSetting("FARSITEPath", value); }
        }

        internal static string NexusPath
        {
            get { return GetSetting("NexusPath"); }
            set { SaveSetting("NexusPath", value); }
        }

        internal static string BehavePath
        {
            get { return GetSetting("BehavePath"); }
            set { SaveSetting("BehavePath", value); }
        }

        internal static string FOFEMPath
        {
            get { return GetSetting("FOFEMPath"); }
            set { SaveSetting("FOFEMPath", value); }
        }

        internal static string FireFamilyPlusPath
        {
            get { return GetSetting("FireFamilyPlusPath"); }
            set { SaveSetting("FireFamilyPlusPath", value); }
        }

        internal static string FSProPath
        {
            get { return GetSetting("FSProPath"); }
            set { SaveSetting("FSProPath", value); }
        }

        internal static string FireBehaviorPath
        {
            get { return GetSetting("FireBehaviorPath"); }
            set { SaveSetting("FireBehaviorPath", value); }
        }

        /// <summary>
        /// The setter adds a trailing backslash when one is missing: "C:\Data\AF" is stored as
        /// "C:\Data\AF\", and "C:\Data\AF\" is stored unchanged. An empty string becomes "\". A
        /// null value throws at EndsWith before anything is saved.
        /// </summary>
        internal static string ArcFuelsFolder
        {
            get { return GetSetting("ArcFuelsFolder"); }
            set
            {
                if (value.EndsWith("\\"))
                {
                    SaveSetting("ArcFuelsFolder", value);
                }
                else
                {
                    SaveSetting("ArcFuelsFolder", value + "\\");
                }
            }
        }

        /// <summary>
        /// Follows the same trailing-backslash rule as ArcFuelsFolder, so callers can append a file
        /// name directly.
        /// </summary>
        internal static string DataFolder
        {
            get { return GetSetting("DataFolder"); }
            set
            {
                if (value.EndsWith("\\"))
                {
                    SaveSetting("DataFolder", value);
                }
                else
                {
                    SaveSetting("DataFolder", value + "\\");
                }
            }
        }

        /// <summary>
        /// Follows the same trailing-backslash rule, with a null value throwing before the save.
        /// </summary>
        internal static string KcpFolder
        {
            get { return GetSetting("KcpFolder"); }
            set
            {
                if (value.EndsWith("\\"))
                {
                    SaveSetting("KcpFolder", value);
                }
                else
                {
                    SaveSetting("KcpFolder", value + "\\");
                }
            }
        }

        /// <summary>
        /// Same trailing-backslash rule. The getter returns "" until a value has been saved.
        /// </summary>
        internal static string OutputFolder
        {
            get { return GetSetting("OutputFolder"); }
            set
            {
                if (value.EndsWith("\\"))
                {
                    SaveSetting("OutputFolder", value);
                }
                else
                {
                    SaveSetting("OutputFolder", value + "\\");
                }
            }
        }

        /// <summary>
        /// Same trailing-backslash rule as the other folder settings.
        /// </summary>
        internal static string FOFEMFolder
        {
            get { return GetSetting("FOFEMFolder"); }
            set
            {
                if (value.EndsWith("\\"))
                {
                    SaveSetting("FOFEMFolder", value);
                }
                else
                {
                    SaveSetting("FOFEMFolder", value + "\\");
                }
            }
        }

        /// <summary>
        /// Same trailing-backslash rule as the other folder settings.
        /// </summary>
        internal static string NexusFolder
        {
            get { return GetSetting("NexusFolder"); }
            set
            {
                if (value.EndsWith("\\"))
                {
                    SaveSetting("NexusFolder", value);
                }
                else
                {
                    SaveSetting("NexusFolder", value + "\\");
                }
            }
        }

        /// <summary>
        /// Same trailing-backslash rule as the other folder settings.
        /// </summary>
        internal static string BehaveFolder
        {
            get { return GetSetting("BehaveFolder"); }
            set
            {
                if (value.EndsWith("\\"))
                {
                    SaveSetting("BehaveFolder", value);
                }
                else
                {
                    SaveSetting("BehaveFolder", value + "\\");
                }
            }
        }

        /// <summary>
        /// Stored under the key "StandPolygonLayer", not "StandShapefile", so code reading
        /// AllSettings directly must use that key.
        /// </summary>
        internal static string StandShapefile
        {
            get
            {
                return GetSetting("StandPolygonLayer");
            }
            set
            {
                SaveSetting("StandPolygonLayer", value);
            }
        }

        internal static string StandIDAttribute
        {
            get { return GetSetting("StandIDAttribute"); }
            set { SaveSetting("StandIDAttribute", value); }
        }

        /// <summary>
        /// Stored under the key "StandIDGrid".
        /// </summary>
        internal static string StandIDRaster
        {
            get { return GetSetting("StandIDGrid"); }
            set { SaveSetting("StandIDGrid", value); }
        }

        internal static string ElevationLayer
        {
            get { return GetSetting("ElevationLayer"); }
            set { SaveSetting("ElevationLayer", value); }
        }

        internal static string SlopeLayer
        {
            get { return GetSetting("SlopeLayer"); }
            set { SaveSetting("SlopeLayer", value); }
        }

        internal static string AspectLayer
        {
            get { return GetSetting("AspectLayer"); }
            set { SaveSetting("AspectLayer", value); }
        }

        /// <summary>
        /// The fuel model and canopy layer settings use longer keys than their property names, for
        /// example "FuelModelLayer" and "CanopyCoverLayer".
        /// </summary>
        internal static string FMLayer
        {
            get { return GetSetting("FuelModelLayer"); }
            set { SaveSetting("FuelModelLayer", value); }
        }

        internal static string CCLayer
        {
            get { return GetSetting("CanopyCoverLayer"); }
            set { SaveSetting("CanopyCoverLayer", value); }
        }

        internal static string CHLayer
        {
            get { return GetSetting("CanopyHeightLayer"); }
            set { SaveSetting("CanopyHeightLayer", value); }
        }

        internal static string CBHLayer
        {
            get { return GetSetting("CBHLayer"); }
            set { SaveSetting("CBHLayer", value); }
        }

        internal static string CBDLayer
        {
            get { return GetSetting("CBDLayer"); }
            set { SaveSetting("CBDLayer", value); }
        }

        /// <summary>
        /// The FVS database, table and field names are plain strings with no check that they exist.
        /// An unset one reads as "".
        /// </summary>
        internal static string FVSInputDB
        {
            get { return GetSetting("FVSInputDB"); }
            set { SaveSetting("FVSInputDB", value); }
        }

        internal static string StandTable
        {
            get { return GetSetting("StandTable"); }
            set { SaveSetting("StandTable", value); }
        }

        internal static string StandIDField
        {
            get { return GetSetting("StandIDField"); }
            set { SaveSetting("StandIDField", value); }
        }

        internal static string TreeTable
        {
            get { return GetSetting("TreeTable"); }
            set { SaveSetting("TreeTable", value); }
        }

        internal static string TreeListIDField
        {
            get { return GetSetting("TreeListIDField"); }
            set { SaveSetting("TreeListIDField", value); }
        }

        internal static string FVSOutputTable
        {
            get { return GetSetting("FVSOutputTable"); }
            set { SaveSetting("FVSOutputTable", value); }
        }

        internal static string LCPStandIDField
        {
            get { return GetSetting("LCPStandIDField"); }
            set { SaveSetting("LCPStandIDField", value); }
        }

        /// <summary>
        /// These field-name settings are also stored under long-form keys such as "FuelModelField"
        /// and "CanopyHeightField".
        /// </summary>
        internal static string FMField
        {
            get { return GetSetting("FuelModelField"); }
            set { SaveSetting("FuelModelField", value); }
        }

        internal static string CCField
        {
            get { return GetSetting("CanopyCoverField"); }
            set { SaveSetting("CanopyCoverField", value); }
        }

        internal static string CHField
        {
            get { return GetSetting("CanopyHeightField"); }
            set { SaveSetting("CanopyHeightField", value); }
        }

        internal static string CBHField
        {
            get { return GetSetting("CBHField"); }
            set { SaveSetting("CBHField", value); }
        }

        internal static string CBDField
        {
            get { return GetSetting("CBDField"); }
            set { SaveSetting("CBDField", value); }
        }

        /// <summary>
        /// Rebuilds the list on every read. An absent or empty setting gives an empty list.
        /// Otherwise the text is split on '|', so "a|b" gives ["a","b"]. The list returned is a new
        /// object, so changing it has no effect until it is assigned back.
        /// </summary>
        internal static List<string> KcpList
        {
            get
            {
                string list = GetSetting("KcpList");
                if (string.IsNullOrEmpty(list)) return new List<string>();
                return list.Split('|').ToList();
            }
            set
            {
                // An empty list is saved as "". Otherwise items are joined with '|', so
                // ["a","b","c"] becomes "a|b|c". An item that itself contains '|' comes back as
                // separate items on the next read. A null list throws at Count.
                if (value.Count == 0) SaveSetting("KcpList", "");
                else
                {
                    string list = value[0];
                    for (int i = 1; i < value.Count; i++)
                    {
                        list += "|" + value[i];
                    }
                    SaveSetting("KcpList", list);
                }
            }
        }

        /// <summary>
        /// An absent or empty value reads as "2". The default is only returned and is never written
        /// into the store.
        /// </summary>
        internal static string FVSFuelModelSet
        {
            get
            {
                string set = GetSetting("FVSFuelModelSet");
                if (string.IsNullOrEmpty(set))
                {
                    return "2";
                }
                else
                {
                    return set;
                }
            }
            set { SaveSetting("FVSFuelModelSet", value); }
        }

        /// <summary>
        /// Any stored value equal to "" falls back to "pretreatfuelmodel". A missing key is covered
        /// too, because GetSetting returns "" for it.
        /// </summary>
        internal static string PreTreatFMField
        {
            get
            {
                string field = GetSetting("PreTreatFMField");
                if (field == "")
                {
                    return "pretreatfuelmodel";
                }
                else
                {
                    return field;
                }

            }
            set { SaveSetting("PreTreatFMField", value); }
        }

        /// <summary>
        /// Stored under the key "PostTreatFMField" even though the property is PostCutFMField. It
        /// defaults to "posttreatfuelmodel".
        /// </summary>
        internal static string PostCutFMField
        {
            get
            {
                string field = GetSetting("PostTreatFMField");
                if (field == "")
                {
                    return "posttreatfuelmodel";
                }
                else
                {
                    return field;
                }

            }
            set { SaveSetting("PostTreatFMField", value); }
        }

        /// <summary>
        /// Defaults to "postfirefuelmodel" when the stored value is "" or the key is absent.
        /// </summary>
        internal static string PostFireFMField
        {
            get
            {
                string field = GetSetting("PostFireFMField");
                if (field == "")
                {
                    return "postfirefuelmodel";
                }
                else
                {
                    return field;
                }

            }
            set { SaveSetting("PostFireFMField", value); }
        }

        /// <summary>
        /// An absent or empty scenario reads as "run", and that default is not saved.
        /// </summary>
        internal static string Scenario
        {
            get
            {
                string scenario = GetSetting("Scenario");
                if (string.IsNullOrEmpty(scenario))
                {
                    return "run";
                }
                else
                {
                    return scenario;
                }
            }
            set { SaveSetting("Scenario", value); }
        }

        /// <summary>
        /// Parses the stored text on each read: "3" gives 3, while a missing or non-numeric value
        /// such as "abc" gives 0. The setter stores the decimal text of the value.
        /// </summary>
        internal static int DistanceUnitsIndex
        {
            get
            {
                string unitsIndex = GetSetting("DistanceUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 0;
            }
            set { SaveSetting("DistanceUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// Parses the same way as DistanceUnitsIndex and falls back to 0.
        /// </summary>
        internal static int ElevationUnitsIndex
        {
            get
            {
                string unitsIndex = GetSetting("ElevationUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 0;
            }
            set { SaveSetting("ElevationUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// Parses the same way and falls back to 0.
        /// </summary>
        internal static int SlopeUnitsIndex
        {
            get
            {
                string unitsIndex = GetSetting("SlopeUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 0;
            }
            set { SaveSetting("SlopeUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// Parses the same way and falls back to 0.
        /// </summary>
        internal static int AspectUnitsIndex
        {
            get
            {
                string unitsIndex = GetSetting("AspectUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 0;
            }
            set { SaveSetting("AspectUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// Shares the key "CanopyUnitsIndex" with CCUnitsIndex, so setting either one changes both.
        /// Both fall back to 0.
        /// </summary>
        internal static int CCUnitsFVSIndex
        {
            get
            {
                string unitsIndex = GetSetting("CanopyUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 0;
            }
            set { SaveSetting("CanopyUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// Shares the key "HeightUnitsIndex" with CHUnitsIndex but falls back to 2 where
        /// CHUnitsIndex falls back to 1. The two therefore differ only while nothing is stored, and
        /// agree once either one is set.
        /// </summary>
        internal static int CHUnitsFVSIndex
        {
            get
            {
                string unitsIndex = GetSetting("HeightUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 2;
            }
            set { SaveSetting("HeightUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// Shares "CBHUnitsIndex" with CBHUnitsIndex, with a fallback of 2 against that property's
        /// 1.
        /// </summary>
        internal static int CBHUnitsFVSIndex
        {
            get
            {
                string unitsIndex = GetSetting("CBHUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 2;
            }
            set { SaveSetting("CBHUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// Shares "CBDUnitsIndex" with CBDUnitsIndex, but falls back to 0 where CBDUnitsIndex falls
        /// back to 1.
        /// </summary>
        internal static int CBDUnitsFVSIndex
        {
            get
            {
                string unitsIndex = GetSetting("CBDUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 0;
            }
            set { SaveSetting("CBDUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// The same stored value as CCUnitsFVSIndex, with the same fallback of 0.
        /// </summary>
        internal static int CCUnitsIndex
        {
            get
            {
                string unitsIndex = GetSetting("CanopyUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 0;
            }
            set { SaveSetting("CanopyUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// Falls back to 1 when "HeightUnitsIndex" is missing or not numeric.
        /// </summary>
        internal static int CHUnitsIndex
        {
            get
            {
                string unitsIndex = GetSetting("HeightUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 1;
            }
            set { SaveSetting("HeightUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// Falls back to 1 when "CBHUnitsIndex" is missing or not numeric.
        /// </summary>
        internal static int CBHUnitsIndex
        {
            get
            {
                string unitsIndex = GetSetting("CBHUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 1;
            }
            set { SaveSetting("CBHUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// Falls back to 1 when "CBDUnitsIndex" is missing or not numeric.
        /// </summary>
        internal static int CBDUnitsIndex
        {
            get
            {
                string unitsIndex = GetSetting("CBDUnitsIndex");
                int retUnitsIndex;
                if (Int32.TryParse(unitsIndex, out retUnitsIndex)) return retUnitsIndex;
                else return 1;
            }
            set { SaveSetting("CBDUnitsIndex", value.ToString()); }
        }

        /// <summary>
        /// Read-only unit codes, worked out on every read by passing the stored index to LCPUnits.
        /// Nothing is cached, so a changed index takes effect on the next read.
        /// </summary>
        internal static short DistanceUnits
        {
            get
            {
                return LCPUnits.DistanceUnits(AFProject.DistanceUnitsIndex);
            }
        }

        internal static short ElevationUnits
        {
            get
            {
                return LCPUnits.ElevationUnits(ElevationUnitsIndex);
            }
        }

        internal static short SlopeUnits
        {
            get
            {
                return LCPUnits.SlopeUnits(SlopeUnitsIndex);
            }
        }

        internal static short AspectUnits
        {
            get
            {
                return LCPUnits.AspectUnits(AspectUnitsIndex);
            }
        }

        /// <summary>
        /// The canopy unit codes use the non-FVS indices, so when nothing is stored they rely on
        /// the fallbacks of 0 or 1 above.
        /// </summary>
        internal static short CCUnits
        {
            get
            {
                return LCPUnits.CCUnits(CCUnitsIndex);
            }
        }

        internal static short CHUnits
        {
            get
            {
                return LCPUnits.CHUnits(CHUnitsIndex);
            }
        }

        internal static short CBHUnits
        {
            get
            {
                return LCPUnits.CBHUnits(CBHUnitsIndex);
            }
        }

        internal static short CBDUnits
        {
            get
            {
                return LCPUnits.CBDUnits(CBDUnitsIndex);
            }
        }

        /// <summary>
        /// The FVS variants pass the FVS indices through the same LCPUnits methods. With nothing
        /// stored, CH and CBH therefore convert index 2 here but index 1 in CHUnits and CBHUnits.
        /// </summary>
        internal static short CCFVSUnits
        {
            get
            {
                return LCPUnits.CCUnits(CCUnitsFVSIndex);
            }
        }

        internal static short CHFVSUnits
        {
            get
            {
                return LCPUnits.CHUnits(CHUnitsFVSIndex);
            }
        }

        internal static short CBHFVSUnits
        {
            get
            {
                return LCPUnits.CBHUnits(CBHUnitsFVSIndex);
            }
        }

        internal static short CBDFVSUnits
        {
            get
            {
                return LCPUnits.CBDUnits(CBDUnitsFVSIndex);
            }
        }

        /// <summary>
        /// Kept as raw text under "UseFMGrid". This class does no parsing, so callers decide what
        /// counts as true.
        /// </summary>
        internal static string UseFMRaster
        {
            get { return GetSetting("UseFMGrid"); }
            set { SaveSetting("UseFMGrid", value); }
        }

        /// <summary>
        /// Stored under the key "FuelModelGrid".
        /// </summary>
        internal static string FMRaster
        {
            get { return GetSetting("FuelModelGrid"); }
            set { SaveSetting("FuelModelGrid", value); }
        }
        #endregion

        /// <summary>
        /// Returns "" for an absent key, so property getters only need to test for empty text. A
        /// key that was saved with a null value still returns null.
        /// </summary>
        private static string GetSetting(string key)
        {
            string setting;
            if (mSettings.TryGetValue(key, out setting))
            {
                return setting;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Adds or overwrites the entry, so saving the same key twice keeps one entry with the
        /// later value. A null key makes the dictionary throw before UpdateContents runs.
        /// </summary>
        internal static void SaveSetting(string key, string value)
        {
            if (mSettings.ContainsKey(key))
            {
                mSettings[key] = value;
            }
            else
            {
                mSettings.Add(key, value);
            }
            // Runs on every save, including saves that leave the value unchanged. It depends on
            // ArcMap.Document being available when any setter is used.
            ArcMap.Document.UpdateContents();
        }

        /// <summary>
        /// Null means the lookup has not run yet. A failed lookup caches "", which is not null, so
        /// it is not retried later in the session.
        /// </summary>
        private static string mNotepadPath = null;
        /// <summary>
        /// Looks up the program for ".txt" on first read, then returns the cached result.
        /// </summary>
        internal static string NotepadPath
        {
            get
            {
                if (mNotepadPath == null) mNotepadPath = GetProgramForExtension("txt");
                return mNotepadPath;
            }
        }

        /// <summary>
        /// The same lazy cache, keyed by the "mdb" extension.
        /// </summary>
        private static string mAccessPath = null;
        internal static string AccessPath
        {
            get
            {
                if (mAccessPath == null) mAccessPath = GetProgramForExtension("mdb");
                return mAccessPath;
            }
        }

        /// <summary>
        /// The same lazy cache, keyed by the "xls" extension.
        /// </summary>
        private static string mExcelPath = null;
        internal static string ExcelPath
        {
            get
            {
                if (mExcelPath == null) mExcelPath = GetProgramForExtension("xls");
                return mExcelPath;
            }
        }

        /// <summary>
        /// The same lazy cache, keyed by the "doc" extension.
        /// </summary>
        private static string mWordPath = null;
        internal static string WordPath
        {
            get
            {
                if (mWordPath == null) mWordPath = GetProgramForExtension("doc");
                return mWordPath;
            }
        }

        /// <summary>
        /// The same lazy cache, keyed by the "pdf" extension.
        /// </summary>
        private static string mAcrobatPath = null;
        internal static string AcrobatPath
        {
            get
            {
                if (mAcrobatPath == null) mAcrobatPath = GetProgramForExtension("pdf");
                return mAcrobatPath;
            }
        }

        /// <summary>
        /// Finds the executable for an extension in two registry steps. First it reads the default
        /// value of HKEY_CLASSES_ROOT\.ext, which names a file type. Then it reads the default
        /// value of that type's shell\open\command key. Any failure along the way returns "".
        /// </summary>
        internal static string GetProgramForExtension(string ext)
        {
            RegistryKey regKeyAppRoot = Registry.ClassesRoot;
            RegistryKey regKeyAppPath = Registry.ClassesRoot;

            try
            {
                // Adds a leading dot, so "txt" becomes ".txt". An empty ext makes Substring throw,
                // which the catch turns into "".
                if (ext.Substring(0, 1) != ".") ext = "." + ext;
                // OpenSubKey returns null for an unregistered extension, and the GetValue call on
                // the next line then throws into the catch.
                regKeyAppRoot = regKeyAppRoot.OpenSubKey(ext.Trim());
                string shellCommand = regKeyAppRoot.GetValue("").ToString();

                // The command key is resolved under the file type name read above, for example
                // "<type>\shell\open\command".
                regKeyAppPath = regKeyAppPath.OpenSubKey(shellCommand + @"\shell\open\command");

                string rawPath = regKeyAppPath.GetValue(null).ToString();
                string[] rawPathArray = null;
                // Splits on the double-quote character (the same character is passed twice). The
                // command "\"C:\Tools\viewer.exe\" \"%1\"" splits into "", "C:\Tools\viewer.exe",
                // " ", "%1" and "", so the first element is blank and element 1 is the path.
                rawPathArray = rawPath.Split(char.Parse("\""), char.Parse("\""));

                // For an unquoted command such as "C:\Tools\viewer.exe %1", there is one element.
                // Element 0 is used and "%1" is removed from it, leaving "C:\Tools\viewer.exe "
                // with a trailing space.
                if (rawPathArray[0].Trim().Length > 0)
                {
                    return rawPathArray[0].Replace("%1", "");
                }
                else
                {
                    return rawPathArray[1].Replace("%1", "");
                }
            }
            catch
            {
                // Covers missing keys, missing values and an empty split result alike, so callers
                // only need to test for an empty string.
                return "";
            }
        }
    }
}
