using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Constructeur d'un arbre de préférences pour les préférences UTILISATEUR
    /// </summary>
    public abstract class PrefUtilisateurConstructeurArbreBase : PrefConstructeurArbreBase
    {
        /// <summary>
        /// Redeclared abstract so each user tree supplies its own command per section.
        /// </summary>
        public override abstract ICommand ObtenirCommande(System.Guid rubriqueId);
        /// <summary>
        /// Type de constructeur (POSTE, UTILISATEUR, etc...)
        /// </summary>
        protected override TypePrefConstructeurArbre TypeConstructeur
        {
            get { return TypePrefConstructeurArbre.Utilisateur; }
        }

        /// <summary>
        /// Permet de déterminer si l'action est visible
        /// </summary>
        public sealed override bool EstVisible
        {
            // Without an open company file (null or empty identifier) user sections are always
            // hidden, whatever derived classes return.
            get { return Lanlavik.GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId) ? false : this.EstVisibleInterne; }
        }

        /// <summary>
        /// Permet de déterminer si l'action est visible
        /// </summary>
        protected virtual bool EstVisibleInterne
        {
            // Override this instead of EstVisible, which is sealed so the company-file check
            // cannot be bypassed.
            get { return true; }
        }
    }
}
