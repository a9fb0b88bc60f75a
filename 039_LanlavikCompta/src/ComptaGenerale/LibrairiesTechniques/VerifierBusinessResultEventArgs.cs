using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques
{
    /// <summary>
    /// Class parametre contenant event Args.
    /// </summary>
    public class VerifierBusinessResultEventArgs : EventArgs
    {
        /// <summary>
        /// BusinessResult.
        /// </summary>
        public BusinessResult businessResult { get; set; }

        /// <summary>
        /// Contructeur paramètré.
        /// </summary>
        /// <param name="br">businessResult.</param>
        public VerifierBusinessResultEventArgs(BusinessResult br)
        {
            // The result is kept by reference, so handlers that change it affect the caller's
            // instance.
            this.businessResult = br;
        }
    }
}
