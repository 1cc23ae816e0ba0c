using System;

namespace Intuit.FenriVex.UI.InterOpUtils
{
    /// <summary>
    /// The interface fixes only the signatures; what each level does is up to the implementation.
    /// The level is chosen by which method is called, not by a parameter, and most message methods
    /// come as a plain form and a DBG_ form. Every message method takes a message plus zero or more
    /// parameters through params, so a call with only a message passes an empty array. VERIFY and
    /// VERIFY_MSG return a bool so a caller can test the condition inline. DBG_ASSERT and
    /// DBG_ASSERT_MSG return nothing.
    /// </summary>
    public interface IOperationsManager
    {
        /// <summary>
        /// Minimal assertion based no dialog but only with the break . The string DBG_ASSERT, as this
        /// function if for compatibility purposes with current LORDETRA or EntLib code only
        /// There is no cooresponding DEBUG ONLY method.
        /// </summary>
        /// <param name="condition"></param>
        void DBG_ASSERT(bool condition);

        /// <summary>
        /// Minimal assertion based no dialog with message display the DBG_ASSERT_MSG string,
        /// as this function if for compatibility purposes with current LORDETRA or EntLib code only.
        /// There is no cooresponding DEBUG ONLY method.
        /// </summary>
        /// <param name="condition"></param>
        void DBG_ASSERT_MSG(
            bool condition,
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// No wiil be optimized out in a releass BUILD like Assert
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        bool VERIFY(bool condition);

        /// <summary>
        /// Minimal assertion in DEBUG version with message, no dialog but only with the break . The string VERIFY_MSG, as this
        /// function if for compatibility purposes with current LORDETRA or EntLib code only.
        /// There is no cooresponding DEBUG ONLY method.
        /// </summary>
        bool VERIFY_MSG(
            bool condition,
            string message,
            params Object[] parameters
            );

        /*
         * Far hopefully easier to use method for QB
         */
        /// <summary>
        /// VOS_MAXIMUM_INFO   - Super summary info dump on release version that let testers know detailed info if possible
        /// VOS_MINIMAL_INFO   - Info level that report actioins to the level of detail as close to actioin as possible
        /// VOS_MAXIMUM_WARN   - Smallest item that could be a possible issue that developer should see.
        /// VOS_MINIMAL_WARN   - Smallest item that could be a possible issue that a tester should see.
        /// VOS_MINIMAL_ERROR  - An issue that a tester should see.
        /// VOS_MAXIMUM_ERROR    - A serious error that requiring immediate attentoin.
        /// VOS_MINIMAL_SEVERE - Minimim amount of severe error  or fault that is of interest to install grid.
        /// VOS_MAXIMUM_SEVERE - Sever error condition that is not terminal but should never happen.
        /// VOS_MINIMAL_FATAL  - Minimum sever errop condition that the rogram cannot execute.
        /// VOS_MAXIMUM_FATAL  - Worst case scenario shutdown
        /// 
        /// These compond methods combien the output from VM_QB_OUTPUT_MESSAGE with the exit strategy normally 
        /// assoticated to DBG_ASSERT_MSG in the QbWin code to simplify the coding of a nice sprinking of informative
        /// messages. The main DBG_ASSERT_MSG is used second to this logging solution because there is no choice 
        /// remaining but to exit. 
        /// </summary>
        void FATAL_ERROR_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// This compond methods combines the output from FenriVex using CHECKPOINT_MSG along
        /// with the DBG_FATAL_ERROR_MSG for cases where a detailed log dump is needed.
        /// This method will do nothing in Release Mode
        /// </summary>
        void DBG_FATAL_ERROR_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// This compond methods combines the output from FenriVex using CHECKPOINT_MSG along
        /// with associated exit strategy to simplify the coding of a detailed implementation.        
        /// </summary>
        void SEVERE_ERROR_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// This compond methods combines the output from FenriVex using CHECKPOINT_MSG along
        /// with the SEVERE_ERROR_MSG for cases where a detailed log dump is needed.
        /// This method will do nothing in Release Mode
        /// </summary>
        void DBG_SEVERE_ERROR_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// This compond methods combines the output from FenriVex using CHECKPOINT_MSG along
        /// with the SEVERE_ERROR_MSG for cases where a detailed log dump is needed.
        /// </summary>
        void ERROR_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// This compond methods combines the output from FenriVex using CHECKPOINT_MSG along
        /// with the ERROR_MSG for cases where a detailed log dump is needed.
        /// This method will do nothing in Release Mode
        /// </summary>
        void DBG_ERROR_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// This compond methods combines the output from FenriVex using CHECKPOINT_MSG along
        /// with the VM_QB_OUTPUT_MESSAGE for cases where a detailed log dump is needed or when
        /// informative log dumps are needed in release builds.
        /// </summary>
        void WARNING_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// This compond methods combines the output from FenriVex using CHECKPOINT_MSG along
        /// with the VM_QB_OUTPUT_MESSAGE for cases where a detailed log dump is needed or when
        /// informative log dumps are needed in release builds.
        /// This method will do nothing in Release Mode
        /// </summary>
        void DBG_WARNING_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// This compond methods combines the output from FenriVex using CHECKPOINT_MSG along
        /// with the VM_QB_OUTPUT_MESSAGE for cases where a detailed log dump is needed or when
        /// informative log dumps are needed in release builds. This is the most detailed UI
        /// even resides and this level is named summary becasue it is the most summiarized version
        /// of what a tester would need to see before having to attach a debugger. 
        /// </summary>
        void INFO_SUMMARY_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// This compond methods combines the output from FenriVex using CHECKPOINT_MSG along
        /// with the VM_QB_OUTPUT_MESSAGE for cases where a detailed log dump is needed or when
        /// informative log dumps are needed in release builds.
        /// This method will do nothing in Release Mode
        /// </summary>
        void DBG_INFO_SUMMARY_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// This compond methods combines the output from FenriVex using CHECKPOINT_MSG along
        /// with the VM_QB_OUTPUT_MESSAGE for cases where a detailed log dump is needed or when
        /// informative log dumps are needed in release builds.
        /// This method will do nothing in Release Mode
        /// </summary>
        void INFO_DETAIL_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// This compond methods combines the output from FenriVex using CHECKPOINT_MSG along
        /// with the VM_QB_OUTPUT_MESSAGE for cases where a detailed log dump is needed or when
        /// informative log dumps are needed in release builds.
        /// This method will do nothing in Release Mode
        /// </summary>
        void DBG_INFO_DETAIL_MSG(
            string message,
            params Object[] parameters
            );

        /// <summary>
        /// Output help messages at a low level in version release of fenrivex to simplify
        /// sending canned steps to repreduce to QA.
        /// </summary>
        void CHECKPOINT_MSG(
            string message,
            params Object[] parameters
            );
    }
}
