namespace Intuit.FenriVex.UI.InterOpUtils
{
  using System;
  using System.Diagnostics;
  using System.Windows.Forms;
  using Intuit.FenriVex.UI.CustomControls.Properties;

  /// <summary>
  /// Simple default IOperationsManager implementation
  ///   This is a work in progress. Assume no error checking and that
  ///   only the most common scenario will work.
  /// </summary>
  public class DefaultOperationsManager : IOperationsManager
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the DefaultOperationsManager class.
    /// </summary>
    public DefaultOperationsManager()
    {
    }
    #endregion Constructors

    #region Methods

    /// <summary>
    /// This method will assert (silently) if in a debug build only
    /// </summary>
    /// <param name="condition">Condition to assert on</param>
    public void DBG_ASSERT(bool condition)
    {
    }

    /// <summary>
    /// This method will assert and display the passed message text if in a debug build only.
    /// </summary>
    /// <param name="condition">Condition to assert on</param>
    /// <param name="message">Message text to display on dialog</param>
    /// <param name="parameters">Optional parameters</param>
    public void DBG_ASSERT_MSG(bool condition, string message, params object[] parameters)
    {
    }

    /// <summary>
    /// This is a verify: If condition fails, the application is put in debug mode. In release version,
    /// does a return (condition).
    /// </summary>
    /// <param name="condition">Condition to assert on</param>
    /// <returns>Returns the condition result</returns>
    public bool VERIFY(bool condition)
    {
      // Trace.Assert stays in every build that defines TRACE, not only debug builds, so a false
      // condition shows the assertion dialog there as well.
      Trace.Assert(condition);
      // The condition is returned unchanged so callers can guard code with it, as in if
      // (VERIFY(item != null)).
      return condition;
    }

    /// <summary>
    /// This is a verify: If condition fails, the application is put in debug mode and display a message. In release version,
    /// does a return (condition).
    /// </summary>
    /// <param name="condition">Condition to assert on</param>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Optional parameters</param>
    /// <returns>Returns the condition result</returns>
    public bool VERIFY_MSG(bool condition, string message, params object[] parameters)
    {
      // String.Format runs on every call, even when the condition holds, so the placeholders in
      // message must match parameters or a FormatException is thrown; a null message throws
      // ArgumentNullException.
      Trace.Assert(condition, String.Format(message, parameters));
      // Same return rule as VERIFY.
      return condition;
    }

    /// <summary>
    /// The message should be displayed when a fatal error has occurred and the application should exit. e.g. a required file was not found
    ///   and the application cannot continue.  This message is always displayed whether in release or debug mode.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void FATAL_ERROR_MSG(string message, params object[] parameters)
    {
      // The box is modal and this call returns once the user presses OK; nothing here ends the
      // application, so the caller has to stop after it.
      MessageBox.Show(String.Format(message, parameters), Resources.OPS_MANAGER_FATAL_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// Same as FATAL_ERROR_MSG, except only performed in a Debug build
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void DBG_FATAL_ERROR_MSG(string message, params object[] parameters)
    {
    }

    /// <summary>
    /// Use this message to indicate a severe error whether in debug or release mode.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void SEVERE_ERROR_MSG(string message, params object[] parameters)
    {
      // Formatting follows the same rule as VERIFY_MSG: the braces in message must match
      // parameters. The title comes from the resources, so each severity shows its own caption.
      MessageBox.Show(String.Format(message, parameters), Resources.OPS_MANAGER_SEVERE_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// Same as SEVERE_ERROR_MSG, except only performed in a debug build.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void DBG_SEVERE_ERROR_MSG(string message, params object[] parameters)
    {
    }

    /// <summary>
    /// Use this message to indicate an error that is not severe and not dependent on debug or release mode.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void ERROR_MSG(string message, params object[] parameters)
    {
      // Same as the other messages apart from the resource title; the user must dismiss the box
      // before the caller continues.
      MessageBox.Show(String.Format(message, parameters), Resources.OPS_MANAGER_ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// Same as ERROR_MSG, except only performed in a debug build.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void DBG_ERROR_MSG(string message, params object[] parameters)
    {
    }

    /// <summary>
    /// Use this message to indicate a warning whether in debug or release mode.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void WARNING_MSG(string message, params object[] parameters)
    {
      // Only the icon and title set a warning apart from an error; the call blocks the same way.
      MessageBox.Show(String.Format(message, parameters), Resources.OPS_MANAGER_WARNING_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Same as WARNING_MSG, except only performed in a debug build.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void DBG_WARNING_MSG(string message, params object[] parameters)
    {
    }

    /// <summary>
    /// Use this message to indicate informational text (in general, dialog text for informational purposes only) that
    ///   indicates a messages the user should know that is not dependent in debug or release builds.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void INFO_SUMMARY_MSG(string message, params object[] parameters)
    {
      // Shown as a modal box, so every call interrupts the user until OK is pressed.
      MessageBox.Show(String.Format(message, parameters), Resources.OPS_MANAGER_INFO_SUMMARY_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Same as INFO_SUMMARY_MSG, except only performed in a debug build.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void DBG_INFO_SUMMARY_MSG(string message, params object[] parameters)
    {
    }

    /// <summary>
    /// Use this message to indicate detailed informational text that is meant to be displayed in the detail area (if such a
    ///   place exists). If an informational summary message is required, it should be displayed separately. If no detail
    ///   area exists, this message can be pushed to the status bar.  This call is not dependent on debug or release build.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void INFO_DETAIL_MSG(string message, params object[] parameters)
    {
      // No detail area or status bar is used here; detail text also goes to a modal box with its
      // own title.
      MessageBox.Show(String.Format(message, parameters), Resources.OPS_MANAGER_INFO_DETAIL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Same as INFO_DETAIL_MSG, except only performed in a debug build.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void DBG_INFO_DETAIL_MSG(string message, params object[] parameters)
    {
    }

    /// <summary>
    /// Checkpoint is a special message that indicates a place where a testing tool may choose to begin or end
    ///   recording a macro, capture a screen picture and to use optional metadata (message argument) to aid in the process.
    /// </summary>
    /// <param name="message">Message format string</param>
    /// <param name="parameters">Message parameters</param>
    public void CHECKPOINT_MSG(string message, params object[] parameters)
    {
      //  Intentionally do nothing
    }
    #endregion Methods
  }
}
