using System;
using System.Linq;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Lookup kind pour les libellés pièces.
    /// </summary>
    public class LibellePieceLookupKind : UILookupKind
    {
        #region Override of UILookupKind

        protected override Type GetManagerType()
        {
            return typeof(LibellePieceLookupManager);
        }
        #endregion

    }

    /// <summary>
    /// Lookup manager pour les libellés pièces.
    /// </summary>
    public class LibellePieceLookupManager : UILookupManager
    {
        #region Override of LookupManager
        /// <summary>
        /// Null when the attached module does not implement ILibellePieceLookupModule.
        /// </summary>
        internal ILibellePieceLookupModule ModuleAssocie => Module as ILibellePieceLookupModule;

        /// <summary>
        /// Détermine si le lookup de libellé pièce est ouvert.
        /// </summary>
        internal Boolean EstLookupOuverte => IsOpened;
        #endregion
    }
}
