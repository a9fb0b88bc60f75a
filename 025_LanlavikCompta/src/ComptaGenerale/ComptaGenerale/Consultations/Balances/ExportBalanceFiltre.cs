using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Filtre pour export ligne balance
    /// </summary>
    [DataContract()]
    public class ExportBalanceFiltre
    {
        #region Properties

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember()]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Si prestataire
        /// </summary>
        [DataMember()]
        public bool EstPrestataire { get; set; }

        /// <summary>
        /// Enumération sur les mouvements attendu visés : Tous, Non visés, Visés
        /// </summary>
        [DataMember()]
        public ExportEtatCompteVisa EtatCompteVisa { get; set; }

        /// <summary>
        /// Type de mouvement
        /// </summary>
        [DataMember()]
        public ExportTypeMouvemente Mouvemente { get; set; }

        /// <summary>
        /// Nb lignes par page
        /// </summary>
        [DataMember()]
        public int NbLignesPage { get; set; }

        /// <summary>
        /// Num page
        /// </summary>
        [DataMember()]
        public int NumPage { get; set; }

        /// <summary>
        /// Identifiant de la periode de la periode en cours
        /// </summary>
        [DataMember()]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Identifiant de la periode de la periode n-1 precedente
        /// </summary>
        [DataMember()]
        public Guid? PeriodeIdPMoins1 { get; set; }

        /// <summary>
        /// Soldé max
        /// </summary>
        [DataMember()]
        public decimal? SoldeMax { get; set; }

        /// <summary>
        /// Soldé min
        /// </summary>
        [DataMember()]
        public decimal? SoldeMin { get; set; }

        /// <summary>
        /// Taille du numero de compte
        /// </summary>
        [DataMember()]
        public int TailleNumeroCompte { get; set; }

        /// <summary>
        /// Type des comptes soldés : tous / soldé / non soldé
        /// </summary>
        [DataMember()]
        public ExportTypeCptSoldes TypeCptSoldes { get; set; }

        /// <summary>
        /// Opération sur soldé
        /// </summary>
        [DataMember()]
        public ExportTypeSolde TypeSolde { get; set; }

        /// <summary>
        /// Var % max P / P-1
        /// </summary>
        [DataMember()]
        public decimal? VarPPmoins1PrcMax { get; set; }

        /// <summary>
        /// Var % min P / P-1
        /// </summary>
        [DataMember()]
        public decimal? VarPPmoins1PrcMin { get; set; }

        /// <summary>
        /// Var montant max P / P-1
        /// </summary>
        [DataMember()]
        public decimal? VarPPmoins1ValeurMax { get; set; }

        /// <summary>
        /// Var montant min P / P-1
        /// </summary>
        [DataMember()]
        public decimal? VarPPmoins1ValeurMin { get; set; }

        /// <summary>
        /// Liste des intervalles de compte
        /// </summary>
        [DataMember()]
        public List<ExportIntervalleCompteBalance> ListeCompte { get; set; }

        #endregion Properties
    }
}
