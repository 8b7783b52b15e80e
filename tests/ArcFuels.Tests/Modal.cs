using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArcFuels.Tests
{
    /// <summary>
    /// Answers the modal windows an action opens, as a user would: each answer in turn takes the
    /// next window that is not a message box; message boxes are read and closed; any other window
    /// left over is closed. Returns what each closed window said (message text or window title).
    /// </summary>
    static class Modal
    {
        internal static List<string> Run(Action action, params Action<Form>[] answers)
        {
            List<string> seen = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            Dictionary<Form, int> handled = new Dictionary<Form, int>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible) continue;
                    if (handled.ContainsKey(f))
                    {
                        // an answer that left its window open: close it after a second, so no test hangs
                        if (++handled[f] == 20) { seen.Add("left open: " + f.Text); f.Close(); }
                        continue;
                    }
                    handled[f] = 0;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null) { seen.Add((string)text.GetValue(f)); Click(f, "OK", "Yes"); }
                    else if (queue.Count > 0)
                    {
                        // answered after this tick, so a window the answer opens is answered too
                        Action<Form> answer = queue.Dequeue();
                        f.BeginInvoke((Action)(() => answer(f)));
                    }
                    else { seen.Add(f.Text); f.Close(); }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Types a path into a file dialog and presses its Save or Open button.</summary>
        internal static Action<Form> FileName(string path)
        {
            return f =>
            {
                ComboBox name = All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                Click(f, "Save", "Open");
            };
        }

        internal static void Click(Form f, params string[] captions)
        {
            Button b = All(f).OfType<Button>().FirstOrDefault(x => captions.Contains(x.Text.Replace("&", "")));
            if (b != null) b.PerformClick(); else f.Close();
        }

        internal static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control g in All(k)) yield return g;
            }
        }
    }
}
