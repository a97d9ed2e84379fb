using System.Collections;

namespace ZenraRel
{
    public static class AssemblyFunctions
    {
        public static void AssemblyShutdown()
        {
        }

        public static void showMainForm()
        {
            // The form walks its list when shown, so it gets an empty one first.
            MainForm mainForm = new MainForm();
            mainForm.setVisibleFiles(new ArrayList());
            mainForm.Show();
        }
    }
}
