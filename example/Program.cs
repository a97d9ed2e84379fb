// Stands in for 3ds Max, the host, which is not here: it does what the host's script side does
// with ZenraRel. Usage: HostExample.exe <render output file> <asset file>...
// A .max asset becomes an XrefScene, any other an ATSObject; an asset is OK when its file exists.
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using ZenraRel;

namespace HostExample
{
    public class Program
    {
        [STAThread]
        public static void Main(String[] args)
        {
            ArrayList files = new ArrayList();
            for (int i = 1; i < args.Length; i++)
            {
                String file = args[i];
                int state = File.Exists(file) ? Constants.TextureState.OK : Constants.TextureState.MISSING;
                if (Path.GetExtension(file).ToLower() == ".max")
                {
                    files.Add(new XrefScene(Path.GetFileName(file), file, file, state));
                }
                else
                {
                    files.Add(new ATSObject(Path.GetFileName(file), file, file, state));
                }
            }

            Form hostWindow = new Form();
            hostWindow.Text = "3ds Max";
            hostWindow.Show();

            MainForm mainForm = new MainForm("1.0");
            mainForm.setVisibleFiles(files);
            mainForm.setAreaCombo(new String[] { "View", "Selected", "Region", "Crop", "Blowup" }, "View");
            mainForm.setRenderOutput(args.Length > 0 ? args[0] : "");
            mainForm.Show(new HWNDWrapper(hostWindow.Handle.ToInt64()));

            Application.Run(hostWindow);
            AssemblyFunctions.AssemblyShutdown();
        }
    }
}
