using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Constructeur d'un arbre de préférences pour les préférences POSTE
    /// </summary>
    public abstract class PrefPosteConstructeurArbreBase : PrefConstructeurArbreBase
    {
        /// <summary>
        /// Redeclared abstract so each workstation tree supplies its own command per section.
        /// </summary>
        public override abstract ICommand ObtenirCommande(System.Guid rubriqueId);
        /// <summary>
        /// Type de constructeur (POSTE, UTILISATEUR, etc...)
        /// </summary>
        protected override TypePrefConstructeurArbre TypeConstructeur
        {
            get { return TypePrefConstructeurArbre.Poste; }
        }
    }
}
