using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Analytique sur le compte (table AnaCpt dans COFW)
    /// </summary>
    public class EchangeCOFTWAnaCpt : EchangeCOFTWAnalytique
    {
        #region constantes
        /// <summary>
        /// The private column name lets the DataColumn name be kept in one place.
        /// </summary>
        private const String _pourcentage = "Pourcentage";
        #endregion

        /// <summary>
        /// le nom de la table de base.
        /// </summary>
        public virtual String NomTable { get { return "AnaCpt"; } }

        #region prorpriétés
        /// <summary>
        /// Pourcentage
        /// </summary>
        public virtual DescriptionChampCOFTW Pourcentage
        {
            get
            {
                // Index 54 comes right after the inherited Libelle, which ends at index 54 (14 +
                // 40). Libelle and Pourcentage have to move together if either changes.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_pourcentage, typeof(System.Decimal)),
                    IndiceDeDepart = 54,
                    Longueur = 10,
                    SupprimerEspace = true
                };
            }
        }
        #endregion
    }
}
