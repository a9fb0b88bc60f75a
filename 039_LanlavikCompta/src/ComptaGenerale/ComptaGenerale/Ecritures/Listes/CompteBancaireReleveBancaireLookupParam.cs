using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// <summary>
    /// Paramétres Lookup CompteBancaireReleveBancaireLookupModule
    /// </summary>
    public class CompteBancaireReleveBancaireLookupParam
    {
        /// <summary>
        /// Code identification du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Code identifiant l'exercice consulté
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Indication que l'on veut charger uniquement les comptes bancaires ouvert
        /// </summary>
        public bool ComptesActifsSeuls { get; set; }
    }
}
