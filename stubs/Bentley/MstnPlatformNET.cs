// Host stand-in: the CAD host's add-in API (Bentley.MstnPlatformNET), only the members the add-in
// calls, and the host's own side: opening a design as the active one, loading an add-in type and
// unloading it.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bentley.DgnPlatformNET;

namespace Bentley.MstnPlatformNET
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddInAttribute : Attribute
    {
        public string MdlTaskID { get; set; }
    }

    public class ReloadEventArgs : EventArgs { }

    public class UnloadingEventArgs : EventArgs { }

    public class UnloadedEventArgs : EventArgs { }

    public abstract class AddIn
    {
        public delegate void ReloadEventHandler(AddIn sender, ReloadEventArgs eventArgs);

        public delegate void UnloadedEventHandler(AddIn sender, UnloadedEventArgs eventArgs);

        internal readonly List<Form> TopLevelForms = new List<Form>();

#pragma warning disable CS0067 // The stand-in never reloads an add-in.
        public event ReloadEventHandler ReloadEvent;
#pragma warning restore CS0067

        public event UnloadedEventHandler UnloadedEvent;

        protected AddIn(IntPtr mdlDesc) { }

        protected abstract int Run(string[] commandLine);

        protected virtual void OnUnloading(UnloadingEventArgs eventArgs) { }

        /// <summary>
        /// The host's side: constructs the add-in and runs it.
        /// </summary>
        public static AddIn Load(Type addInType, params string[] commandLine)
        {
            var addIn = (AddIn)Activator.CreateInstance(addInType, IntPtr.Zero);
            addIn.Run(commandLine);
            return addIn;
        }

        /// <summary>
        /// The host's side: closes the add-in's top-level forms and tells it that it is unloaded.
        /// </summary>
        public void Unload()
        {
            OnUnloading(new UnloadingEventArgs());
            foreach (var form in TopLevelForms.ToArray())
                form.Close();
            UnloadedEvent?.Invoke(this, new UnloadedEventArgs());
        }
    }

    public sealed class Session
    {
        private DgnFile activeDgnFile;

        public static Session Instance { get; } = new Session();

        /// <summary>
        /// The host's side: opens the design as the active one.
        /// </summary>
        public void OpenDesign(string fileName)
        {
            activeDgnFile = new DgnFile(fileName);
        }

        public DgnFile GetActiveDgnFile() => activeDgnFile;

        public DgnModel GetActiveDgnModel() => activeDgnFile.Model;
    }
}

namespace Bentley.MstnPlatformNET.WinForms
{
    /// <summary>
    /// A form of the host's window family.
    /// </summary>
    public class Adapter : Form
    {
        /// <summary>
        /// Ties the form to the add-in, which closes it when unloaded.
        /// </summary>
        public void AttachAsTopLevelForm(AddIn addIn, bool allowDocking)
        {
            addIn.TopLevelForms.Add(this);
            FormClosed += (sender, e) => addIn.TopLevelForms.Remove(this);
        }
    }
}
