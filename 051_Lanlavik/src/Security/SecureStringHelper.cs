/*
 * Converts between plain strings and SecureString: one method copies each character into a new
 * read-only SecureString, and the other copies the protected content into unmanaged memory, reads
 * it back as a managed string, then zeroes that memory.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Lanlavik.Security
{
    /// <summary>
    /// classe helper pour le type SecureString.
    /// </summary>
    public static class SecureStringHelper
    {
        /// <summary>
        /// convertit un string en SecureString.
        /// </summary>
        /// <param name="value">chaîne à convertir.</param>
        /// <returns>la chaîne dans le type 'Secure String'.</returns>
        public static SecureString ConvertToSecureString(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            var charArray = value.ToCharArray();            
            var result = new SecureString();

            foreach (var character in charArray)
            {
                result.AppendChar(character);
            }

            // Locks the instance so no caller can append or change characters later.
            result.MakeReadOnly();
            return result;
        }

        public static string ConvertToString(SecureString value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // Starts at IntPtr.Zero so the finally block has a defined value even if marshalling
            // throws first.
            var secureStringPtr = IntPtr.Zero;
            try
            {
                secureStringPtr = Marshal.SecureStringToGlobalAllocUnicode(value);
                return Marshal.PtrToStringUni(secureStringPtr);
            }
            finally
            {
                // Runs after PtrToStringUni has built the returned string, so the unmanaged copy
                // is zeroed and freed.
                Marshal.ZeroFreeGlobalAllocUnicode(secureStringPtr);
            }
        }
    }
}
