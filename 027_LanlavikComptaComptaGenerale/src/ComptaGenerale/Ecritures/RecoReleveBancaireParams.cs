using System;
using System.Collections.Generic;
using Lanlavik.Data.FormatState;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramètres écriture → Accès aux états → Rapprochement bancaire
    /// </summary>
    #region class RecoReleveBancaireParams

    public class RecoReleveBancaireParams
    {
        /// <summary>
        /// Liste des relevés traités
        /// </summary>
        public List<EcritureUI> ListeRelevesTraites { get; set; }
       
        /// <summary>
        /// Liste des relevés reconnus
        /// </summary>
        public List<EcritureUI> ListeRelevesReconnus { get; set; }

        /// <summary>
        /// Date de début pour les filtres
        /// </summary>
        public Nullable<DateTime> FiltreDateDebut { get; set; }

        /// <summary>
        /// Date de fin pour les filtres
        /// </summary>
        public Nullable<DateTime> FiltreDateFin { get; set; }

        /// <summary>
        /// TauxSelection
        /// </summary>
        public decimal TauxSelection { get; set; }

        /// <summary>
        /// TauxExercice
        /// </summary>
        public decimal TauxExercice { get; set; }
                           
        /// <summary>
        /// Identifiant du compte courant 
        /// </summary>
        public Guid CompteCourantId { get; set; }

        /// <summary>
        /// Etat des div
        /// </summary>
        public ContentControlFormatState FormatState { get; set; }

    }

    #endregion
}
