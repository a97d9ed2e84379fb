/*
 * Checks that AssemblyFunctions.showMainForm leaves a visible MainForm among the application's
 * open forms, then disposes it and shuts down.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace ZenraRel.Tests
{
    [TestFixture]
    public class AssemblyFunctionsTest
    {
        [Test]
        public void showMainFormOpensTheWindow()
        {
            AssemblyFunctions.showMainForm();
            // Runs queued window messages once before the open forms are searched.
            Application.DoEvents();
            MainForm form = null;
            foreach (Form open in Application.OpenForms)
            {
                if (open is MainForm)
                {
                    form = (MainForm)open;
                }
            }
            Assert.IsNotNull(form);
            Assert.IsTrue(form.Visible);
            form.Dispose();
            AssemblyFunctions.AssemblyShutdown();
        }
    }
}
