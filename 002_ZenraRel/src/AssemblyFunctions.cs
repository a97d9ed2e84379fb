namespace ZenraRel
{
    public static class AssemblyFunctions
    {
        public static void AssemblyShutdown()
        {
        }

        public static void showMainForm()
        {
            // The form is created but never shown or kept.
            MainForm mainForm = new MainForm();
        }
    }
}
