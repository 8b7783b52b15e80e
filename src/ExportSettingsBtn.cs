/*
 * Button that asks for a .txt path, starting in the ArcFuels folder, and writes every
 * AFProject.AllSettings entry to it as one "key: value" line. An empty path from the dialog writes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    internal class ExportSettingsBtn : Button
    {
        protected override void OnClick()
        {
            // The save dialog starts in the ArcFuels folder.
            String sPath = Utils.SaveFileDialog("Export Settings", "Settings Transfer File (*.txt)|*.txt", AFProject.ArcFuelsFolder, "txt");
            if (!String.IsNullOrEmpty(sPath))
            {
                WriteSettingsToFile(AFProject.AllSettings, sPath);
            }
        }

        private void WriteSettingsToFile(Dictionary<string, string> set, string sPath)
        {
            // FileMode.Create replaces an existing file. The ": " separator is the one
            // ImportSettingsBtn splits on.
            using (FileStream file = new FileStream(sPath, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter writer = new StreamWriter(file))
                {
                    foreach (KeyValuePair<string, string> xitem in set)
                    {
                        writer.WriteLine(xitem.Key + ": " + xitem.Value);
                    }
                }
            }
        }
    }
}
