/*
 * Bundles an account with its etalon rules, a flag telling whether its type can change, metadata
 * of partner tiers and a favorite.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public class SaisieCompte
    {
        #region Propriétés

        public Compte Compte { get; set; }
        /// <summary>
        /// Kept beside Compte rather than inside it, since Compte has no etalon member.
        /// </summary>
        public CompteInfosEtalon InfosEtalon { get; set; }
        /// <summary>
        /// Plain class without DataContract; all public properties form its shape.
        /// </summary>
        public bool EstTypeCompteModifiable { get; set; }
        /// <summary>
        /// Métadonnées des comptes tiers partenaires
        /// </summary>
        public List<SaisieCompteInfosTiers> ListeTiersPartenaire { get; set; }
        /// <summary>
        /// Favori
        /// </summary>
        public Favori Favori { get; set; }
        #endregion Propriétés
    }
}
