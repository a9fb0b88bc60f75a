/*
 * Abstract base for model-entry lookup controls. It fixes the generic arguments of
 * EtalonLookupUIControl to the EcritureModeleDescription entity, its EcritureModeleDescriptionView
 * view and the EcritureModeleEtalon standard type.
 */
using Lanlavik.Windows.Data;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using System.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Lookup Control for a EcritureModeleDescription
    /// </summary>
    public abstract class ModeleEcritureLookupUIControlBase : EtalonLookupUIControl<EcritureModeleDescription, EcritureModeleDescriptionView, EcritureModeleEtalon>
    {
        #region Constructor

        protected ModeleEcritureLookupUIControlBase()
        {
        }

        #endregion


    }
}
