// The host's part of a session, and no more: opens a design as the active one, loads the add-in,
// runs key-ins, keeps the windows they open running, then unloads the add-in.
// Usage: Example.exe <design file> <key-in name>...
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bentley.MstnPlatformNET;

static class Example
{
    [STAThread]
    static void Main(string[] args)
    {
        Session.Instance.OpenDesign(args[0]);
        AddIn addIn = AddIn.Load(typeof(MSCETakeoffManager.MSCETakeoffManager));

        foreach (string keyin in args.Skip(1))
            typeof(MSCETakeoffManager.Keyins).GetMethod(keyin).Invoke(null, new object[] { string.Empty });

        while (Application.OpenForms.Count > 0)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }

        addIn.Unload();
    }
}
