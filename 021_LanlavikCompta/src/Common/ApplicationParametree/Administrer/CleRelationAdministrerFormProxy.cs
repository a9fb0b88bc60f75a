/*
 * Gives a typed proxy for one form by passing a module name and the form's full type name to the
 * UIFormProxy base; the class adds no members of its own.
 */
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Proxy de référence pour le module <see cref="Lanlavik.Compta.Common.ApplicationParametree.Administrer.CleRelationAdministrer" />.
    /// </summary>
    public class CleRelationAdministrerFormProxy : UIFormProxy<CleRelationAdministrerFormProxy>
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        public CleRelationAdministrerFormProxy() : base(@"CO.ComptaGenerale.UI", @"Lanlavik.Compta.Common.ApplicationParametree.Administrer.CleRelationAdministrerForm")
        {
            // The body does nothing itself, because all setup happens in the base constructor
            // call.
            return;
        }
        #endregion Constructeurs
    }
}
