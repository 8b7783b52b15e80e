/*
 * Button that lets the user pick a settings text file and stores each "key: value" line through
 * AFProject.SaveSetting, reading the format ExportSettingsBtn writes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    internal class ImportSettingsBtn : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        protected override void OnClick()
        {
            String sPath = Utils.OpenFileDialog("Import Settings", "Settings Transfer File (*.txt)|*.txt", AFProject.ArcFuelsFolder);

            // File.Exists is false for null or empty paths, so a cancelled dialog does nothing.
            if (File.Exists(sPath))
            {
                ReadSettingsFromFile(sPath);
            }
        }

        private void ReadSettingsFromFile(string sPath)
        {
            try
            {
                using (StreamReader reader = new StreamReader(sPath))
                {
                    String sLine;
                    while ((sLine = reader.ReadLine()) != null)
                    {
                        // Splits at the first ": ", so "A: b: c" gives key "A" and value "b: c".
                        // Lines without ": " are skipped.
                        int idx = sLine.IndexOf(": ");
                        if (idx > -1)
                        {
                            AFProject.SaveSetting(sLine.Substring(0, idx), sLine.Substring(idx + 2));
                        }
                    }
                }
            }
            catch
            {
                // Settings saved from lines read before the failure stay in place.
                MessageBox.Show("Unable to read settings from file.");
            }
        }
    }
}
