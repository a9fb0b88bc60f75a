/*
 * Base for tree builders of folder-scoped preferences: the builder type is fixed to Dossier, and
 * the sealed EstVisible shows an entry only when the default UI context has a non-empty folder id
 * and EstVisibleInterne is true.
 */
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    public abstract class PrefDossierConstructeurArbreBase : PrefConstructeurArbreBase
    {
        #region Propriétés

        protected override TypePrefConstructeurArbre TypeConstructeur => TypePrefConstructeurArbre.Dossier;

        #endregion

        #region Propriétés publiques

        public sealed override bool EstVisible
        {
            get { return !GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId) && EstVisibleInterne; }
        }

        #endregion

        #region Propriétés protégés

        /// <summary>
        /// Defaults to true, so subclasses override it only to add a further visibility condition.
        /// </summary>
        protected virtual bool EstVisibleInterne
        {
            get { return true; }
        }

        #endregion

        #region methodes publiques

        public abstract override ICommand ObtenirCommande(System.Guid rubriqueId);

        #endregion
    }
}
