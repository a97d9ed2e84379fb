/*
 * Checks that ZenraRel's Thread, used like a BackgroundWorker and built from a name-to-value
 * dictionary, gives that dictionary back through getParamByName inside DoWork, and that the value
 * reaches RunWorkerCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NUnit.Framework;

namespace ZenraRel.Tests
{
    [TestFixture]
    public class ThreadTest
    {
        [Test]
        public void workReadsParametersByName()
        {
            Dictionary<String, Object> parameters = new Dictionary<String, Object>();
            parameters["file"] = "scene.max";
            Thread thread = new Thread(parameters);
            thread.DoWork += delegate(Object sender, DoWorkEventArgs e)
            {
                // The sender is the worker itself, so the handler reads its parameters from it.
                e.Result = ((Thread)sender).getParamByName()["file"];
            };
            Object result = null;
            thread.RunWorkerCompleted += delegate(Object sender, RunWorkerCompletedEventArgs e)
            {
                result = e.Result;
            };
            thread.RunWorkerAsync();
            // Completion comes back through the message loop, as it does in the host.
            DateTime end = DateTime.Now.AddSeconds(5);
            // Polls for at most five seconds. If nothing arrives, result stays null and the
            // assertion fails instead of the test hanging.
            while (result == null && DateTime.Now < end)
            {
                Application.DoEvents();
            }
            Assert.AreEqual("scene.max", result);
        }
    }
}
