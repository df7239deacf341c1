/*
 * Runs a test session in a temporary folder and drives Form1 by the names of its controls. A
 * WinForms timer ticks every 100 ms on the UI thread, so it also fires inside the nested message
 * loop of a modal window. Each tick closes every visible form other than Form1: it records message
 * box texts in Messages and passes any other window to AnswerDialog. Dispose stops the timer,
 * disposes the form and deletes the folder with everything the run wrote there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using combit.ListLabel25;
using Reporting;

namespace Selmetra.Tests
{
    /// <summary>
    /// Does the DMS's part for a test: a copy of the sample DMS (stubs/dms) in a folder of its
    /// own, Form1 created and shown with the parameter string, and the modal boxes answered.
    /// </summary>
    internal sealed class ReportingSession : IDisposable
    {
        /// <summary>
        /// The random name keeps each session's copies apart.
        /// </summary>
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Answers a modal window other than a message box; false closes it, true leaves it for the next try.
        /// </summary>
        public Func<Form, bool> AnswerDialog = dialog => false;
        public Form1 Form;
        /// <summary>
        /// Ticks run on the UI message loop, so the timer keeps firing while a modal window is
        /// open.
        /// </summary>
        private readonly Timer answering = new Timer { Interval = 100 };

        public ReportingSession()
        {
            var dms = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder to the folder that holds Selmetra.sln.
            while (!File.Exists(Path.Combine(dms, "Selmetra.sln")))
            {
                dms = Path.GetDirectoryName(dms.TrimEnd(Path.DirectorySeparatorChar));
            }
            dms = Path.Combine(dms, "stubs", "dms");
            foreach (var sub in new[] { "LST", "Data" })
            {
                foreach (var file in Directory.GetFiles(Path.Combine(dms, sub)))
                {
                    // CreateDirectory also returns a folder that already exists, so calling it for
                    // each file is harmless.
                    File.Copy(file, Path.Combine(Directory.CreateDirectory(Path.Combine(Folder, sub)).FullName, Path.GetFileName(file)));
                }
            }
            // Preview files are written here, and the tests read them back through LL.
            Directory.CreateDirectory(Path.Combine(Folder, "LL"));
            answering.Tick += Answer;
        }

        public Form1 Open(string type, long id = 10007, string mode = "Normal", string language = "English")
        {
            Form = new Form1();
            // The ten fields in the order the form reads them. The tests find "5" and "7" again as
            // the logo offset and "/logo.png" as the logo.
            Form.setParameters(string.Join(";", Folder, Path.Combine(Folder, "Data", "fdmspro18.mdb"), id, type, language, "Selmetra DMS", "5", "7", mode, "/logo.png"));
            // The timer is started before Show, so boxes raised while the form loads are answered.
            answering.Start();
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        private void Answer(object sender, EventArgs e)
        {
            answering.Stop();
            // ToList takes a snapshot, because closing a form changes OpenForms.
            foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is Form1)).ToList())
            {
                // A form with a non-public string field msgbox_text is treated as a message box.
                var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) as string;
                if (text != null)
                {
                    Messages.Add(text);
                    dialog.Close();
                }
                else if (!AnswerDialog(dialog))
                {
                    dialog.Close();
                }
            }
            answering.Start();
        }

        /// <summary>
        /// Find searches nested controls. Single throws when the name is missing or occurs twice.
        /// </summary>
        public T Control<T>(string name) where T : Control
        {
            return (T) Form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The page combo box entries, with "All pages" at index 0 and then one entry per part.
        /// </summary>
        public string[] Items => Control<ComboBox>("comboSendPage").Items.Cast<string>().ToArray();

        /// <summary>
        /// Picks the command and the page(s) and presses Go.
        /// </summary>
        public void Go(int sendTo, int page)
        {
            Control<ComboBox>("comboSendTo").SelectedIndex = sendTo;
            Control<ComboBox>("comboSendPage").SelectedIndex = page;
            // button1 is the Go button.
            Control<Button>("button1").PerformClick();
            Application.DoEvents();
        }

        public string LL(string file) => Path.Combine(Folder, "LL", file);

        /// <summary>
        /// Depth first, each control before its children.
        /// </summary>
        public static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// The text of each page of a preview file.
        /// </summary>
        public static string[] PageTexts(string file)
        {
            using (var preview = new PreviewFile(file))
            {
                return preview.Pages.Select(page => page.Item2).ToArray();
            }
        }

        public static Bitmap[] PageImages(string file)
        {
            using (var preview = new PreviewFile(file))
            {
                return preview.Pages.Select(page => new Bitmap(new MemoryStream(page.Item1))).ToArray();
            }
        }

        public void Dispose()
        {
            answering.Dispose();
            Form?.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
