using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Lanlavik.Data.DocumentManagement.Scanner
{
    /// <summary>
    /// Pilote de scanner non pris en charge.
    /// </summary>
    [Serializable]
    public class ScannerUnmanagedDriverException : Exception
    {
        public ScannerUnmanagedDriverException(ScannerDriver driver)
            : base(string.Format(CultureInfo.InvariantCulture, "Le pilote de scanner {0} n'est pas pris en charge.", driver))
        {
            Driver = driver;
        }

        protected ScannerUnmanagedDriverException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Pilote non pris en charge.
        /// </summary>
        public ScannerDriver Driver { get; private set; }
    }
}
