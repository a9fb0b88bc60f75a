// Stand-in for the Microsoft Office primary interop assemblies (Microsoft.Office.Interop.Excel, .Word,
// .Outlook), which drive the Office programs through COM and which no package registry serves. Office
// itself is an outside program that is not rebuilt here: the stand-ins declare the members the code
// uses, and starting an Office application fails as it does on a machine where Office is not
// installed (COMException REGDB_E_CLASSNOTREG), which the callers report to the user.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop
{
    internal static class OfficeNotInstalled
    {
        /// <summary>HRESULT de COM quand la classe demandée n'est pas enregistrée.</summary>
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        internal static COMException Exception(string progId)
        {
            return new COMException("Retrieving the COM class factory for " + progId + " failed: the Office application is not installed on this machine.", REGDB_E_CLASSNOTREG);
        }
    }
}
