using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Relevé d'une caisse (ou d'un coffre) à une date : fonds, ventes, règlements, mouvements, transactions et crédits clients
    /// </summary>
    [DataContract]
    public class ReleveCaisse
    {
        /// <summary> Identifiant du relevé. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Identifiant de la caisse. </summary>
        [DataMember]
        public Guid CaisseId { get; set; }

        /// <summary> Caisse du relevé. </summary>
        [DataMember]
        public Caisse Caisse { get; set; }

        /// <summary> Date du relevé. </summary>
        [DataMember]
        public DateTime? DateReleve { get; set; }

        /// <summary> Etat du relevé. </summary>
        [DataMember]
        public EtatReleveCaisse EtatReleve { get; set; }

        /// <summary> Niveau de contrôle de la caisse. </summary>
        [DataMember]
        public NiveauControleCaisse? TypeControleCaisse { get; set; }

        /// <summary> Nombre de clients. </summary>
        [DataMember]
        public int? NbClient { get; set; }

        /// <summary> Fond de caisse théorique. </summary>
        [DataMember]
        public decimal? FondCaisseTheorique { get; set; }

        /// <summary> Fond de caisse constaté. </summary>
        [DataMember]
        public decimal? FondCaisseConstate { get; set; }

        /// <summary> Chiffre d'affaires hors taxe. </summary>
        [DataMember]
        public decimal? ChiffreAffaire { get; set; }

        /// <summary> Chiffre d'affaires toutes taxes comprises. </summary>
        [DataMember]
        public decimal? ChiffreAffaireTTC { get; set; }

        /// <summary> Achat moyen hors taxe. </summary>
        [DataMember]
        public decimal? AchatMoyen { get; set; }

        /// <summary> Achat moyen toutes taxes comprises. </summary>
        [DataMember]
        public decimal? AchatMoyenTTC { get; set; }

        /// <summary> Ecart de caisse. </summary>
        [DataMember]
        public decimal? Ecart { get; set; }

        /// <summary> Montant des ventes à crédit. </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }

        /// <summary> Montant des remboursements de crédits. </summary>
        [DataMember]
        public decimal? MontantRembt { get; set; }

        /// <summary> Montant des avances. </summary>
        [DataMember]
        public decimal? MontantAvance { get; set; }

        /// <summary> Relevé sans activité. </summary>
        [DataMember]
        public bool? EstSansActivite { get; set; }

        /// <summary> Reprise du relevé précédent. </summary>
        [DataMember]
        public bool? RepriseRelevePrec { get; set; }

        /// <summary> Date de création du relevé. </summary>
        [DataMember]
        public DateTime? DtCreationReleve { get; set; }

        /// <summary> Date de modification du relevé. </summary>
        [DataMember]
        public DateTime? DtModifReleve { get; set; }

        /// <summary> Date de validation du relevé. </summary>
        [DataMember]
        public DateTime? DtValidationReleve { get; set; }

        /// <summary> Date de comptabilisation du relevé. </summary>
        [DataMember]
        public DateTime? DtComptaReleve { get; set; }

        /// <summary> Ecriture générée par la comptabilisation du relevé. </summary>
        [DataMember]
        public Guid? EcritureId { get; set; }

        /// <summary> Coffre associé à la caisse. </summary>
        [DataMember]
        public Guid? CoffreIdReleveCoffreAssocie { get; set; }

        /// <summary> Relevé du coffre associé. </summary>
        [DataMember]
        public Guid? ReleveCoffreAssocieId { get; set; }

        /// <summary> Relevé du coffre associé. </summary>
        [DataMember]
        public ReleveCaisse ReleveCoffre { get; set; }

        /// <summary> Commentaires du relevé. </summary>
        [DataMember]
        public ReleveCommentaire Commentaire { get; set; }

        /// <summary> Stock initial par mode de règlement. </summary>
        [DataMember]
        public List<StockCaisse> ListeStockCaisseInitial { get; set; }

        /// <summary> Stock final par mode de règlement. </summary>
        [DataMember]
        public List<StockCaisse> ListeStockCaisseFinal { get; set; }

        /// <summary> Ventes par catégorie. </summary>
        [DataMember]
        public List<ReleveVenteCaisse> ListeReleveVentes { get; set; }

        /// <summary> Dépenses, apports et sorties. </summary>
        [DataMember]
        public List<ReleveDepenseApportSortie> ListeReleveDepenseApportSortie { get; set; }

        /// <summary> Règlements par mode de règlement. </summary>
        [DataMember]
        public List<ReleveReglementCaisse> ListeReleveReglementCaisses { get; set; } = new List<ReleveReglementCaisse>();

        /// <summary> Remises en banque. </summary>
        [DataMember]
        public List<RemiseBanque> ListeRemiseBanque { get; set; } = new List<RemiseBanque>();

        /// <summary> Transactions entre caisses. </summary>
        [DataMember]
        public List<TransactionCaisse> ListeTransaction { get; set; } = new List<TransactionCaisse>();

        /// <summary> Mouvements des crédits clients. </summary>
        [DataMember]
        public List<MouvementCreditCaisse> ListeMouvementCredit { get; set; } = new List<MouvementCreditCaisse>();

        /// <summary> Total du stock initial. </summary>
        [DataMember]
        public decimal? FondInitial { get; set; }

        /// <summary> Total du stock final. </summary>
        [DataMember]
        public decimal? FondFinal { get; set; }

        /// <summary> Total des ventes. </summary>
        [DataMember]
        public decimal? TotalVente { get; set; }

        /// <summary> Solde des ventes à crédit. </summary>
        [DataMember]
        public decimal? TotalVenteACredit { get; set; }

        /// <summary> Solde des dépenses, apports et sorties. </summary>
        [DataMember]
        public decimal? TotalMouvement { get; set; }

        /// <summary> Total des dépôts (transactions émises et remises en banque). </summary>
        [DataMember]
        public decimal? TotalDepot { get; set; }

        /// <summary> Apport reçu du coffre. </summary>
        [DataMember]
        public decimal? ApportCoffre { get; set; }

        /// <summary> Le relevé peut être validé. </summary>
        [DataMember]
        public bool EstValidable { get; set; }

        /// <summary> Un relevé postérieur est comptabilisé. </summary>
        [DataMember]
        public bool PossedeReleveComptabilisePosterieur { get; set; }

        /// <summary> Date du relevé précédent. </summary>
        [DataMember]
        public DateTime? DateRelevePrecedant { get; set; }

        /// <summary> Date du relevé suivant. </summary>
        [DataMember]
        public DateTime? DateReleveSuivant { get; set; }
    }
}
