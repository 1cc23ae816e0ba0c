using System.Windows.Forms;

namespace Intuit.FenriVex.UI.InterOpUtils
{
    /// <summary>
    /// Each call reports success through its bool return and passes text back through out
    /// parameters. Because they are out parameters, every implementation must assign them before
    /// returning, even when it returns false. nClientId selects which hosted control a call is for.
    /// DisplayMsg returns a standard DialogResult, so callers can branch on the user's choice.
    /// ExecuteCommand and ExecuteCommandDelayed take zero or more arguments through params, so
    /// calling them with only a command passes an empty array, not null.
    /// </summary>
    public interface IApplicationProxy
    {
        /// <summary>
        /// Retrieve the appropriate data from the form
        /// </summary>
        /// <param name="nClientId">ID of the active SW control</param>
        /// <param name="sData">Output for data</param>
        /// <returns></returns>
        bool GetData(int nClientId, out string sData);

        /// <summary>
        /// Commit appropriate data to the form
        /// </summary>
        /// <param name="nClientId">ID of the active SW control</param>
        /// <param name="sData">Data to commit</param>
        /// <param name="sResponse">Output for error messages</param>
        /// <returns></returns>
        bool SetData(int nClientId, string sData, out string sResponse);

        /// <summary>
        /// Retrieve the form settings from the panel
        /// </summary>
        /// <param name="nClientId">ID of the active SW control</param>
        /// <param name="sPref">Output for preferences</param>
        /// <returns></returns>
        bool GetPreference(int nClientId, out string sPref);

        /// <summary>
        /// Commit user's settings from the form to the settings objects
        /// </summary>
        /// <param name="nClientId">ID of the active SW control</param>
        /// <param name="sPref">Output for preferences</param>
        /// <returns></returns>
        bool SetPreference(int nClientId, string sPref);

        /// <summary>
        /// Commit appropriate data to the form
        /// </summary>
        /// <param name="nClientId">ID of the active SW control</param>
        /// <param name="sData">Data to validate</param>
        /// <param name="sResponse">output for error messages</param>
        /// <returns></returns>
        bool Validate(int nClientId, string sData, out string sResponse);

        /// <summary>
        /// Executes a command
        /// </summary>
        /// <param name="sCommand">The command to execute</param>
        /// <param name="arguments">a collection of 0 or more invocation arguments</param>
        /// <returns>true if the command executed successfuly; false otherwise.</returns>
        bool ExecuteCommand(string sCommand, params object[] arguments);


        /// <summary>
        /// Executes a command in a deferred processing stage, asynchronously at a later time
        /// </summary>
        /// <param name="sCommand">The command to execute</param>
        /// <param name="arguments">a collection of 0 or more invocation arguments</param>
        /// <returns>true if the command was successfuly scheduled for deferred execution; 
        /// false otherwise.</returns>
        bool ExecuteCommandDelayed(string sCommand, params object[] arguments);

        /// <summary>
        /// Display the help topic using the appropriate HelpManager
        /// </summary>
        /// <param name="sTopic">Topic to display</param>
        /// <param name="arguments">a collection of 0 or more invocation arguments</param>
        /// <returns>true if the help content was loaded</returns>
        bool ShowHelp(string sTopic, params object[] arguments);

        /// <summary>
        /// Invokes a simple message box (In SE an BC process, would invoke an Event, 
        /// In standaloe ES controls, it would display the message box).
        /// </summary>
        /// <param name="text">The message text</param>
        /// <param name="caption">the message box caption</param>
        /// <param name="buttons">Buttons collection</param>
        /// <param name="icon">Icons</param>
        /// <returns>A windows:DialogResult corresponding to the user selection</returns>
        DialogResult DisplayMsg(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        /// <summary>
        /// Closes the embedding form in the appropriate manner.
        /// </summary>
        void CloseForm();
    }
}
