/*
 * Checks whether a file carries an Authenticode signature the machine accepts by calling
 * WinVerifyTrust from wintrust.dll. IsSignedExe copies the path into an unmanaged WinTrustFileInfo
 * block and points a WinTrustData at it. It then makes a verify call and a second close call with
 * the same data, and frees the block whatever happens. Only a zero result from the verify call
 * counts as signed.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Lanlavik.ServiceModel.Configuration
{
    /// <summary>
    /// Vérification des signatures Authenticode des programmes (WinVerifyTrust de Windows).
    /// </summary>
    public static class AuthenticodeTools
    {
        private static readonly Guid WintrustActionGenericVerifyV2 = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

        private const uint WtdUiNone = 2;
        private const uint WtdRevokeNone = 0;
        private const uint WtdChoiceFile = 1;
        private const uint WtdStateActionVerify = 1;
        private const uint WtdStateActionClose = 2;

        /// <summary>
        /// Le programme <paramref name="fileName"/> porte une signature Authenticode valide, reconnue par le poste.
        /// </summary>
        public static bool IsSignedExe(string fileName)
        {
            // A null, empty or missing path returns false before any unmanaged memory is
            // allocated.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return false;
            }

            WinTrustFileInfo fileInfo = new WinTrustFileInfo
            {
                cbStruct = (uint)Marshal.SizeOf(typeof(WinTrustFileInfo)),
                pcwszFilePath = fileName
            };
            // The block has to stay valid across both WinVerifyTrust calls, so it is allocated
            // before the try and released only in its finally.
            IntPtr fileInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WinTrustFileInfo)));
            try
            {
                Marshal.StructureToPtr(fileInfo, fileInfoPtr, false);
                WinTrustData data = new WinTrustData
                {
                    cbStruct = (uint)Marshal.SizeOf(typeof(WinTrustData)),
                    dwUIChoice = WtdUiNone,
                    fdwRevocationChecks = WtdRevokeNone,
                    dwUnionChoice = WtdChoiceFile,
                    pFile = fileInfoPtr,
                    dwStateAction = WtdStateActionVerify
                };
                Guid action = WintrustActionGenericVerifyV2;
                // Zero means the signature was accepted; any other status, error codes included,
                // makes the method return false.
                int result = WinVerifyTrust(IntPtr.Zero, ref action, ref data);

                // The close call reuses data, whose hWVTStateData was filled by the verify call;
                // its own return value is ignored.
                data.dwStateAction = WtdStateActionClose;
                WinVerifyTrust(IntPtr.Zero, ref action, ref data);

                return result == 0;
            }
            finally
            {
                // StructureToPtr made an unmanaged copy of the path string for the LPWStr field,
                // and this releases that copy before the block is freed.
                Marshal.DestroyStructure(fileInfoPtr, typeof(WinTrustFileInfo));
                Marshal.FreeHGlobal(fileInfoPtr);
            }
        }

        [DllImport("wintrust.dll", ExactSpelling = true, SetLastError = false, CharSet = CharSet.Unicode)]
        private static extern int WinVerifyTrust(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStruct)] ref Guid pgActionID, ref WinTrustData pWVTData);

        /// <summary>
        /// The field order and types must match the native layout, because LayoutKind.Sequential
        /// marshals fields in declaration order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WinTrustFileInfo
        {
            public uint cbStruct;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pcwszFilePath;
            public IntPtr hFile;
            public IntPtr pgKnownSubject;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WinTrustData
        {
            public uint cbStruct;
            public IntPtr pPolicyCallbackData;
            public IntPtr pSIPClientData;
            public uint dwUIChoice;
            public uint fdwRevocationChecks;
            public uint dwUnionChoice;
            public IntPtr pFile;
            public uint dwStateAction;
            public IntPtr hWVTStateData;
            public IntPtr pwszURLReference;
            public uint dwProvFlags;
            public uint dwUIContext;
            public IntPtr pSignatureSettings;
        }
    }
}
