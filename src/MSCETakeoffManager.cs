/*
 * Defines the MicroStation add-in entry point, which keeps its live instance in a static field so
 * other code, such as the method that attaches the takeoff manager form, can reach it through
 * Instance(). Run stores the instance again, registers reload and unload handlers and returns 0.
 */
using Bentley.MstnPlatformNET;

namespace MSCETakeoffManager
{
    [AddIn(MdlTaskID = "MSCETakeoffManager")]
    public sealed class MSCETakeoffManager : AddIn
    {
        public static MSCETakeoffManager Addin;

        public MSCETakeoffManager(System.IntPtr mdlDesc) : base(mdlDesc)
        {
            Addin = this;
        }

        /// <summary>
        /// Returns null until the constructor has run and set the field.
        /// </summary>
        internal static MSCETakeoffManager Instance()
        {
            return Addin;
        }

        protected override int Run(string[] commandLine)
        {
            Addin = this;

            ReloadEvent += ItemInstanceCollector_ReloadEvent;
            UnloadedEvent += ItemInstanceCollector_UnloadedEvent;

            return 0;
        }

        private void ItemInstanceCollector_ReloadEvent(AddIn sender, ReloadEventArgs eventArgs)
        {
        }

        private void ItemInstanceCollector_UnloadedEvent(AddIn sender, UnloadedEventArgs eventArgs)
        {
        }

        protected override void OnUnloading(UnloadingEventArgs eventArgs)
        {
            base.OnUnloading(eventArgs);
        }
    }
}
