// Stand-in for the ArcMap host program's window, written for this add-in:
//   mono ArcMap.exe [-doc FILE] [DATA ...]
// A toolbar with the add-in's commands, the map's layer list and a map panel; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;

namespace ArcMapHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string doc = null;
            List<string> data = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-doc" && i + 1 < args.Length) doc = args[++i];
                else data.Add(args[i]);
            }
            Application.EnableVisualStyles();
            Application.Run(new HostWindow(new Host(AppDomain.CurrentDomain.BaseDirectory, doc, data)));
        }
    }

    public class HostWindow : Form
    {
        private readonly Host mHost;
        private readonly ListBox mLayers = new ListBox { Dock = DockStyle.Left, Width = 180 };
        private readonly Panel mMap = new Panel { Dock = DockStyle.Fill, BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
        private Command mActiveTool;
        private ToolStripButton mToolButton;
        // every window the add-in has shown, oldest first
        private readonly List<Form> mShown = new List<Form>();

        public HostWindow(Host host)
        {
            mHost = host;
            Text = "ArcMap";
            Size = new Size(1000, 650);
            ToolStrip bar = new ToolStrip { Dock = DockStyle.Top, LayoutStyle = ToolStripLayoutStyle.Flow };
            foreach (Command c in host.Toolbar)
            {
                ToolStripButton b = new ToolStripButton(c.Caption) { CheckOnClick = c.IsTool, Tag = c };
                b.Click += OnCommand;
                bar.Items.Add(b);
            }
            Controls.Add(mMap);
            Controls.Add(mLayers);
            Controls.Add(bar);
            mMap.Resize += (s, e) => FitDevice();
            mMap.MouseDown += (s, e) => { if (mActiveTool != null) Run(() => mHost.MouseDown(mActiveTool, e.X, e.Y)); };
            host.Document.Map.Changed += (s, e) => ShowLayers();
            host.Document.ContentsChanged += (s, e) => ShowLayers();
            FormClosing += (s, e) => mHost.Save();
            // The add-in leaves its closed windows to the garbage collector; under Mono a window
            // finalized at exit lays out its owner, whose fonts are gone, and the process fails.
            // The host keeps each one it sees and disposes them, newest first, once it has closed.
            Application.Idle += KeepShown;
            FormClosed += (s, e) =>
            {
                Application.Idle -= KeepShown;
                for (int i = mShown.Count - 1; i >= 0; i--) mShown[i].Dispose();
            };
            FitDevice();
            ShowLayers();
        }

        private void OnCommand(object sender, EventArgs e)
        {
            ToolStripButton b = (ToolStripButton)sender;
            Command c = (Command)b.Tag;
            if (mHost.Instance(c) == null)
            {
                MessageBox.Show(c.Caption + " is not available yet: its class is not in this build.", "ArcMap");
                b.Checked = false;
                return;
            }
            if (c.IsTool)
            {
                if (mToolButton != null && mToolButton != b) mToolButton.Checked = false;
                mToolButton = b.Checked ? b : null;
                mActiveTool = b.Checked ? c : null;
                if (!b.Checked) return;
            }
            Run(() => mHost.Click(c));
        }

        private void KeepShown(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
                if (f != this && !mShown.Contains(f)) mShown.Add(f);
        }

        private static void Run(Action action)
        {
            try { action(); }
            catch (Exception e) { MessageBox.Show(e.ToString(), "ArcMap: the add-in failed"); }
        }

        private void FitDevice()
        {
            var t = mHost.Document.Map.Display.Transformation;
            t.DeviceWidth = Math.Max(1, mMap.ClientSize.Width);
            t.DeviceHeight = Math.Max(1, mMap.ClientSize.Height);
        }

        // the table of contents: every layer, group members included
        private void ShowLayers()
        {
            mLayers.Items.Clear();
            IEnumLayer layers = mHost.Document.FocusMap.get_Layers(null, true);
            for (ILayer l = layers.Next(); l != null; l = layers.Next()) mLayers.Items.Add(l.Name);
        }
    }
}
