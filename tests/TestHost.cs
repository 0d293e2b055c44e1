using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bentley.MstnPlatformNET;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MSCETakeoffManager.Tests
{
    /// <summary>
    /// The host's part for the tests: the settings, a small design opened as the active one, the
    /// add-in loaded, and dialogs answered as a user would.
    /// </summary>
    internal static class TestHost
    {
        internal static readonly string Worksets = Path.Combine(Path.GetTempPath(), "takeoff-tests", "Worksets");
        internal static readonly string Calculations = Path.Combine(Worksets, "Test", "calculations");

        // Master units are feet of 1000 UORs. The alignment CL runs 200 ft east from the origin.
        private const string Header = "units | 1000 | 3280.8333333333335\n" +
            "itemtype | Items | Item | PayItemNumber | Alignment | FPID | FeatureName | Width | AddQty | Thickness\n" +
            "itemtype | Notes | Note | DesignNotes\n" +
            "alignment | CL | 0,0 | 30.48006096,0 | 60.96012192,0\n";

        static TestHost()
        {
            Environment.SetEnvironmentVariable("PELTELIN_ORGANIZATION_DIRECTORY",
                Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/Organization")));
            Environment.SetEnvironmentVariable("PELTELIN_WORKSETS_DIRECTORY", Worksets);
        }

        /// <summary>
        /// Opens a design of the elements given, in a workset folder with an empty calculations
        /// folder, and with a reference of the other elements given.
        /// </summary>
        internal static void Open(string elements, string referenceElements = null)
        {
            var design = Path.Combine(Worksets, "Test", "Design");
            if (Directory.Exists(Path.Combine(Worksets, "Test")))
                Directory.Delete(Path.Combine(Worksets, "Test"), true);
            Directory.CreateDirectory(design);
            Directory.CreateDirectory(Calculations);
            File.WriteAllText(Path.Combine(design, "Test.dgn"), Header + elements + (referenceElements == null ? "" : "\nreference | Reference.dgn"));
            File.WriteAllText(Path.Combine(design, "Reference.dgn"), Header + referenceElements);

            Session.Instance.OpenDesign(Path.Combine(design, "Test.dgn"));
            if (MSCETakeoffManager.Instance() == null)
                AddIn.Load(typeof(MSCETakeoffManager));
        }

        /// <summary>
        /// Opens the design and, through its key-in, the Quantity Takeoff Manager.
        /// </summary>
        internal static QuantityTakeoffManagerForm OpenManager(string design)
        {
            Open(design);
            Keyins.OpenQuantityTakeoffManager("");
            return Application.OpenForms.OfType<QuantityTakeoffManagerForm>().Single();
        }

        internal static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Runs the action; each dialog it opens is handed, in turn, to the next answer. Returns
        /// the dialogs' texts.
        /// </summary>
        internal static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            var texts = new List<string>();
            var handled = new HashSet<Form>();
            var queue = new Queue<Action<Form>>(answers);
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
                    {
                        var messageText = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add((string)messageText?.GetValue(dialog) ?? dialog.Text);
                        // Answered after the tick, so that a dialog the answer opens is answered too.
                        dialog.BeginInvoke(queue.Count > 0 ? queue.Dequeue() : (Action<Form>)(d => d.Close()), dialog);
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        internal static Action<Form> Click(string button) => dialog => dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
    }
}
