using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes
{
    /// <summary>
    /// Classe décrivant les critères de recherche d'un compte
    /// </summary>
    public class RechercheCompte
    {
        // Ne pas supprimer l'utilisation de Lanlavik.Data.Key malgré le warning.
        /// <summary>
        /// Guid du compte (ou null s'il n'y a pas de compte)
        /// </summary>
        [Lanlavik.Data.Key]
        public Guid CompteId { get; set; }

        /// <summary>
        /// critere de recherche
        /// </summary>
        public string Critere { get; set; }
        
        /// <summary>
        /// Mode de recherche du compte
        /// </summary>
        public ModeRechercheCompte ModeRecherche { get; set; }
        
        /// <summary>
        /// Guid de la TVA associée au compte (ou null s'il n'est pas utilisé)
        /// </summary>
        public Nullable<Guid> TvaId { get; set; }
    }
}
