using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ArcFuels
{
    /// <summary>
    /// Writes a FARSITE landscape (.lcp) file: a 7,316-byte header, then one record per cell,
    /// rows from north to south, each cell holding eight little-endian int16 themes (elevation,
    /// slope, aspect, fuel model, canopy cover, canopy height, crown base height, bulk density).
    /// Call StartLCPFile first, then WriteLCPData once per mask row, then WriteLCPHeader, which
    /// can only be written last because the theme metadata is gathered while the rows are read.
    /// </summary>
    internal class LCPWriter
    {
        /// <summary>
        /// Size of the header: flags, latitude and extent (44 bytes), ten themes of 103 int32
        /// (4,120), grid size, extent, units and cell size (80), ten int16 units (20), ten 256-byte
        /// file names (2,560) and a 512-byte description.
        /// </summary>
        private const int HeaderSize = 7316;

        // 21 means the file holds the crown fuel themes, 20 that it holds no ground fuel themes
        private const int CrownFuels = 21;
        private const int GroundFuels = 20;

        /// <summary>
        /// Creates the file, or truncates an existing one, and fills the header space with zeros;
        /// the rows follow it.
        /// </summary>
        internal bool StartLCPFile(string sPath)
        {
            try
            {
                Utils.EnsureFolderExists(sPath);
                using (FileStream fs = new FileStream(sPath, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(new byte[HeaderSize], 0, HeaderSize);
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Error writing to LCP file\n" + sPath, "Error");
                return false;
            }
        }

        /// <summary>
        /// Appends one mask row: for each column, each theme's LCPValue in the file's theme order.
        /// </summary>
        internal bool WriteLCPData(string sPath, SourceRow elev, SourceRow slope, SourceRow aspect,
            SourceRow fm, SourceRow cc, SourceRow ch, SourceRow cbh, SourceRow cbd)
        {
            try
            {
                SourceRow[] themes = { elev, slope, aspect, fm, cc, ch, cbh, cbd };
                // BinaryWriter always writes little-endian, which is the byte order of the format.
                using (FileStream fs = new FileStream(sPath, FileMode.Append, FileAccess.Write))
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    for (int j = 0; j < RasterMask.Columns; j++)
                    {
                        foreach (SourceRow theme in themes)
                        {
                            bw.Write(theme.LCPValue(j));
                        }
                    }
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Error writing to LCP file\n" + sPath, "Error");
                return false;
            }
        }

        /// <summary>
        /// Writes the header over the zeros left by StartLCPFile. The extent and cell size come from
        /// the full RasterMask, so the caller restores the mask before this call. Duff and woody
        /// are not written: their theme entries, units and file names stay zero.
        /// </summary>
        internal bool WriteLCPHeader(string sPath, int latitude, short distanceUnits,
            LCPMeta elev, LCPMeta slope, LCPMeta aspect, LCPMeta fm,
            LCPMeta cc, LCPMeta ch, LCPMeta cbh, LCPMeta cbd)
        {
            LCPMeta[] themes = { elev, slope, aspect, fm, cc, ch, cbh, cbd, null, null };
            try
            {
                using (FileStream fs = new FileStream(sPath, FileMode.Open, FileAccess.Write))
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    fs.Seek(0, SeekOrigin.Begin);
                    bw.Write(CrownFuels);
                    bw.Write(GroundFuels);
                    bw.Write(latitude);
                    // low and high east, then low and high north
                    bw.Write(RasterMask.West);
                    bw.Write(RasterMask.East);
                    bw.Write(RasterMask.South);
                    bw.Write(RasterMask.North);

                    foreach (LCPMeta meta in themes)
                    {
                        WriteTheme(bw, meta);
                    }

                    bw.Write(RasterMask.Columns);
                    bw.Write(RasterMask.Rows);
                    bw.Write(RasterMask.East);
                    bw.Write(RasterMask.West);
                    bw.Write(RasterMask.North);
                    bw.Write(RasterMask.South);
                    // 0 for meters, 1 for feet
                    bw.Write((int)distanceUnits);
                    bw.Write(RasterMask.CellSize);
                    bw.Write(RasterMask.CellSize);

                    // The fuel model entry is the fuel model option code, which LCPMeta keeps as
                    // its units.
                    foreach (LCPMeta meta in themes)
                    {
                        bw.Write(meta == null ? (short)0 : meta.Units);
                    }
                    foreach (LCPMeta meta in themes)
                    {
                        WriteText(bw, meta == null ? "" : meta.Filepath, 256);
                    }
                    // description
                    WriteText(bw, "", 512);
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Error writing LCP header\n" + sPath, "Error");
                return false;
            }
        }

        /// <summary>
        /// One theme: low, high, the number of categories (-1 when the theme is continuous) and
        /// 100 category values, of which only the first count are used.
        /// </summary>
        private void WriteTheme(BinaryWriter bw, LCPMeta meta)
        {
            int count = 0;
            if (meta != null)
            {
                count = meta.CategoryCount;
                bw.Write(meta.Minimum);
                bw.Write(meta.Maximum);
            }
            else
            {
                bw.Write(0);
                bw.Write(0);
            }
            bw.Write(count);
            for (int i = 1; i <= 100; i++)
            {
                if (i <= count)
                {
                    bw.Write(meta.CategoryValue(i));
                }
                else
                {
                    bw.Write(0);
                }
            }
        }

        /// <summary>
        /// A fixed-length text field, cut to its length and padded with zero bytes.
        /// </summary>
        private void WriteText(BinaryWriter bw, string s, int length)
        {
            byte[] field = new byte[length];
            byte[] text = Encoding.ASCII.GetBytes(s);
            Array.Copy(text, field, Math.Min(text.Length, length - 1));
            bw.Write(field);
        }
    }
}
