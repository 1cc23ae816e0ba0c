/*
 * Named COM status codes as signed ints for interop results.
 */
namespace Intuit.FenriVex.UI.InterOpUtils
{
    public static class HRESULT
    {
        public const int S_OK = unchecked((int)0x00000000);
        public const int S_FALSE = unchecked((int)0x00000001);
        /// <summary>
        /// Unchecked lets hex values above int.MaxValue become negative ints.
        /// </summary>
        public const int E_FAIL = unchecked((int)0x80004005);
        public const int E_UNEXPECTED = unchecked((int)0x8000FFFF);
    }
}
