/*
 * Saves the shared AFProject.AllSettings dictionary when the extension unloads and restores it on
 * load, using one binary layout. The layout is an Int32 entry count, or -1 for a null dictionary,
 * then for each entry a key string, a bool flag and, only when the flag is true, the value string.
 * OnSave writes exactly what OnLoad reads, so the two methods must change together.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcFuels
{
    /// <summary>
    /// A class for extension.
    /// </summary>
    internal class ArcFuelsExtension : Extension
    {
        #region Overridden Class Methods

        /// <summary>
        /// load dictionary of user settings that were saved when this extension was unloaded
        /// </summary> 
        protected override void OnLoad(Stream inStrm)
        {
            // The third argument leaves the host's stream open after the reader is disposed, so
            // the host can keep using the stream it handed in.
            using (BinaryReader reader = new BinaryReader(inStrm, Encoding.UTF8, true))
            {
                int count = reader.ReadInt32();
                if (count < 0)
                {
                    AFProject.AllSettings = null;
                    return;
                }
                Dictionary<string, string> settings = new Dictionary<string, string>();
                for (int i = 0; i < count; i++)
                {
                    string key = reader.ReadString();
                    // The flag lets a null value survive the round trip; the indexer assignment
                    // below means a repeated key keeps its last value.
                    string value = reader.ReadBoolean() ? reader.ReadString() : null;
                    settings[key] = value;
                }
                AFProject.AllSettings = settings;
            }
        }

        /// <summary>
        /// persist the current dictionary of user settings
        /// </summary> 
        protected override void OnSave(Stream outStrm)
        {
            using (BinaryWriter writer = new BinaryWriter(outStrm, Encoding.UTF8, true))
            {
                Dictionary<string, string> settings = AFProject.AllSettings;
                if (settings == null)
                {
                    // The -1 sentinel is what OnLoad turns back into a null dictionary, which is
                    // distinct from an empty one with a count of 0.
                    writer.Write(-1);
                    return;
                }
                writer.Write(settings.Count);
                foreach (KeyValuePair<string, string> pair in settings)
                {
                    writer.Write(pair.Key);
                    writer.Write(pair.Value != null);
                    if (pair.Value != null)
                        writer.Write(pair.Value);
                }
            }
        }
        
        #endregion
    }
}
