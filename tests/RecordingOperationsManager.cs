/*
 * Test support that stands in for the operations manager and hosts controls on a real form.
 * RecordingOperationsManager formats each non-debug message and appends it to Messages as "LEVEL:
 * text", while the DBG_ variants and CHECKPOINT_MSG do nothing. HostedTest installs a fresh
 * recorder into Operations.Manager and sets en-US in its constructor, and clears the manager and
 * disposes the form in Dispose. The assembly attribute runs test classes one at a time, so one
 * class's recorder is not replaced in Operations.Manager while another class's tests run.
 */
using System;
using System.Collections.Generic;
using Intuit.FenriVex.UI.InterOpUtils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    /// <summary>
    /// Takes the place of the message boxes of DefaultOperationsManager: each message is formatted
    /// with its parameters as the default manager does, and kept as "LEVEL: text".
    /// </summary>
    public class RecordingOperationsManager : IOperationsManager
    {
        /// <summary>
        /// Entries are in call order; for example, WARNING_MSG("x {0}", 3) adds "WARNING: x 3".
        /// </summary>
        public readonly List<string> Messages = new List<string>();

        private void Record(string level, string message, object[] parameters)
        {
            // String.Format throws a FormatException when a placeholder has no matching parameter,
            // so a malformed message fails the call instead of being recorded.
            Messages.Add(level + ": " + String.Format(message, parameters));
        }

        public void DBG_ASSERT(bool condition) { }
        public void DBG_ASSERT_MSG(bool condition, string message, params object[] parameters) { }
        public bool VERIFY(bool condition) { return condition; }
        public bool VERIFY_MSG(bool condition, string message, params object[] parameters)
        {
            // The result is discarded, but a malformed message still throws even when the
            // condition holds, and nothing is recorded.
            String.Format(message, parameters);
            return condition;
        }
        public void FATAL_ERROR_MSG(string message, params object[] parameters) { Record("FATAL", message, parameters); }
        public void DBG_FATAL_ERROR_MSG(string message, params object[] parameters) { }
        public void SEVERE_ERROR_MSG(string message, params object[] parameters) { Record("SEVERE", message, parameters); }
        public void DBG_SEVERE_ERROR_MSG(string message, params object[] parameters) { }
        public void ERROR_MSG(string message, params object[] parameters) { Record("ERROR", message, parameters); }
        public void DBG_ERROR_MSG(string message, params object[] parameters) { }
        public void WARNING_MSG(string message, params object[] parameters) { Record("WARNING", message, parameters); }
        public void DBG_WARNING_MSG(string message, params object[] parameters) { }
        public void INFO_SUMMARY_MSG(string message, params object[] parameters) { Record("INFO_SUMMARY", message, parameters); }
        public void DBG_INFO_SUMMARY_MSG(string message, params object[] parameters) { }
        public void INFO_DETAIL_MSG(string message, params object[] parameters) { Record("INFO_DETAIL", message, parameters); }
        public void DBG_INFO_DETAIL_MSG(string message, params object[] parameters) { }
        public void CHECKPOINT_MSG(string message, params object[] parameters) { }
    }
}

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Each test class starts with a fresh recording manager, the en-US culture, and a shown Form
    /// that hosts the controls under test.
    /// </summary>
    public abstract class HostedTest : IDisposable
    {
        protected readonly RecordingOperationsManager Manager = new RecordingOperationsManager();
        protected readonly Form Form = new Form();

        protected HostedTest()
        {
            // This keeps number and date formatting in recorded messages the same on every
            // machine.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Operations.Manager = Manager;
        }

        /// <summary>Adds the controls to the form, shows it and lets it paint.</summary>
        protected void Host(params Control[] controls)
        {
            Form.Controls.AddRange(controls);
            // Show creates the window handles, Refresh paints at once, and DoEvents drains the
            // queued messages, so layout and paint have run before the test checks anything.
            Form.Show();
            Form.Refresh();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Dispose();
            // Clearing the manager stops later code from recording into this finished test's list.
            Operations.Manager = null;
        }
    }
}
