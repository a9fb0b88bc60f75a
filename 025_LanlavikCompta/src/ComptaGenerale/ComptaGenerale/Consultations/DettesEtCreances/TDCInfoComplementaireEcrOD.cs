namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Extra journal and per-movement account details for an OD entry.
    /// </summary>
    public class TDCInfoComplementaireEcrOD
    {
        /// <summary>
        /// Code Journal de l'ecriture OD (TDCLigne.CodeJournal)
        /// </summary>
        public string CodeJournal { get; set; }

        /// <summary>
        /// Libelle Journal de l'ecriture OD (TDCLigne.DetailEcriture)
        /// </summary>
        public string LibelleJournal { get; set; }

        /// <summary>
        /// Liste des informations complémentaires au niveau des mouvements
        /// </summary>
        public List<TDCInfoComplementaireMvt> ListeInfosCompMvt { get; set; }
    }

    /// <summary>
    /// Account details keyed by movement Id.
    /// </summary>
    public class TDCInfoComplementaireMvt
    {
        /// <summary>
        /// Id du mouvement
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Numero de compte du mouvement
        /// </summary>
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Libelle de compte du mouvement
        /// </summary>
        public string LibelleCompte { get; set; }
    }
}
