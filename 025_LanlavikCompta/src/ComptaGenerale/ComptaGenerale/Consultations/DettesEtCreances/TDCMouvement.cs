namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Payables or receivables movement; LettrageId is null while the movement is not lettered.
    /// </summary>
    [DataContract]
    public class TDCMouvement
    {
        /// <summary>
        /// Obtient ou défini l'id du mouvement
        /// </summary>
        [DataMember]
        public Guid MouvementId { get; set; }

        /// <summary>
        /// Obtient ou défini l'id de l'écriture
        /// </summary>
        [DataMember]
        public Guid EcritureId { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Obtient ou définit l'id de l'exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Obtient ou défini l'id du lettrage
        /// </summary>
        [DataMember]
        public Guid? LettrageId { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des échéances
        /// </summary>
        [DataMember]
        public List<TDCEcheance> ListeEcheance { get; set; }

        /// <summary>
        /// Obtient ou défini la date d'origine
        /// </summary>
        [DataMember]
        public DateTime? DateOrigine { get; set; }

        /// <summary>
        /// Obtient ou défini la date de pièce
        /// </summary>
        [DataMember]
        public DateTime DatePiece { get; set; }

        /// <summary>
        /// Obtient ou défini le montant débiteur
        /// </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Obtient ou défini le montant créditeur
        /// </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Obtient ou défini le numéro de compte
        /// </summary>
        [DataMember]
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Obtient ou défini le libellé du compte
        /// </summary>
        [DataMember]
        public string LibelleCompte { get; set; }

        /// <summary>
        /// Obtient ou défini si on a un compte lettrable
        /// </summary>
        [DataMember]
        public bool EstCompteLettrable { get; set; }

        /// <summary>
        /// Obtient ou définit le code lettrage
        /// </summary>
        [DataMember]
        public string CodeLettrage { get; set; }
        
        /// <summary>
        /// Obtient ou définit le code journal
        /// </summary>
        [DataMember]
        public string CodeJournal { get; set; }
        
        /// <summary>
        /// Obtient ou défini le detail du mouvement
        /// </summary>
        [DataMember]
        public string DetailMouvement { get; set; }
        
        /// <summary>
        /// Obtient ou définit le détail ecriture
        /// </summary>
        [DataMember]
        public string DetailEcriture { get; set; }

        /// <summary>
        /// Obtient ou défini l'enum du statut de lettrage
        /// </summary>
        [DataMember]
        public TDCStatutLettrage StatutLettrage { get; set; }

        /// <summary>
        /// Obtient ou défini l'enum du type de Journal
        /// </summary>
        [DataMember]
        public TypeJournal TypeJournal { get; set; }

        /// <summary>
        /// Indique si le mouvement est en clôture provisoire
        /// </summary>
        [DataMember]
        public bool EstClosProvisoire { get; set; }

        /// <summary>
        /// Montant BA credit
        /// </summary>
        [DataMember]
        public decimal? MontantCreditDevise { get; set; }

        /// <summary>
        /// Montant BA débit
        /// </summary>
        [DataMember]
        public decimal? MontantDebitDevise { get; set; }

        /// <summary>
        /// Taux de change
        /// </summary>
        [DataMember]
        public decimal? TauxChange { get; set; }

        /// <summary>
        /// Indique si le mouvement fait mention des montants BA
        /// </summary>
        [DataMember]
        public bool EstMvtEnDevise { get; set; }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public TDCMouvement()
        {
        }
    }
}
