using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    /// <summary>
    /// Définit les informations de balance affichées par compte.
    /// </summary>
    public class CompteConsultationBalanceUI
    {
        #region Propriétés

        /// <summary>
        /// Identifiant du compte
        /// </summary>
        public Guid CompteId { get; set; }

        /// <summary>
        /// Identifiant du compte pour l'exercice
        /// </summary>
        public Guid CompteExerciceId { get; set; }

        /// <summary>
        /// Compte de tri
        /// </summary>
        public String CompteTri { get; set; }

        /// <summary>
        /// Code Alpha du compte
        /// </summary>
        public String CompteCodeAlpha { get; set; }

        /// <summary>
        /// Type de compte.
        /// </summary>
        public TypeCompte CompteType { get; set; }

        /// <summary>
        /// Compte Centralisateur.
        /// </summary>
        public String CompteCentralisateur { get; set; }

        /// <summary>
        /// Le libelle du compte
        /// </summary>
        public String CompteLibelle { get; set; }

        /// <summary>
        /// Le code du compte
        /// </summary>
        public String CompteCode { get; set; }

        /// <summary>
        /// Libellé de l'unité 1
        /// </summary>
        public String CompteUnite1 { get; set; }

        /// <summary>
        /// Libellé de l'unité 2
        /// </summary>
        public String CompteUnite2 { get; set; }

        /// <summary>
        /// Restitue si le compte à un soldage d'attendu ou pas.
        /// </summary>
        public TypeSoldeAttendu TypeSoldeAttenduId { get; set; }

        #endregion Propriétés

        #region Propriétés calculées
        /// <summary>
        /// Balances for earlier periods, filled in during the consultation calculation; null means
        /// no value for that period.
        /// </summary>
        public Decimal? SoldePMoins2 { get; set; }

        public Decimal? SoldePMoins3 { get; set; }

        public Decimal? SoldePMoins4 { get; set; }

        /// <summary>
        /// Nullable, so null means "not yet determined", which is not the same as false.
        /// </summary>
        public Boolean? EstLigneSousTotal { get; set; }

        public Decimal? SoldePMoins5 { get; set; }

        /// <summary>
        /// Commentaires de compte.
        /// </summary>
        public CommentairesCompteUI CommentairesCompte { get; set; }

        /// <summary>
        /// Identifiant de la ligne de balance
        /// </summary>
        public Guid Key { get; set; }

        /// <summary>
        /// Indicateur de la présence de documents associés. 
        /// </summary>
        public Boolean PossedeDocumentAssocie { get; set; }

        /// <summary>
        /// Indicateur spécifiant si le compte est affiché dans le filtre secondaire. 
        /// Renseigné lors du calcul de consultation.
        /// </summary>
        public Boolean EstVisibleFiltreSecondaire { get; set; }

        /// <summary>
        /// Liste des visas et déposants au niveau du compte. 
        /// Renseigné lors du calcul de consultation.
        /// </summary>
        public List<CptPerioVisa> ListeCptPerioVisa { get; set; }

        /// <summary>
        /// Liste des visas et déposants au niveau du compte sous forme de streaming. 
        /// Renseigné lors du calcul de consultation.
        /// </summary>
        public List<CptPerioVisaStreaming> CptPerioVisaStreamings { get; set; }

        #endregion Propiétés calculés

        #region Propriétés de solde Prorata Mensuel
        /// <summary>
        /// Le montant à nouveau du compte pour l'exercice courant au crédit.
        /// </summary>
        public Decimal? PANCredit { get; set; }

        /// <summary>
        /// Le montant à nouveau du compte pour l'exercice courant au débit.
        /// </summary>
        public Decimal? PANDebit { get; set; }

        /// <summary>
        /// Le montant des mouvements du compte pour l'exercice courant au crédit.
        /// </summary>
        public Decimal? PMvtsCredit { get; set; }

        /// <summary>
        /// Le montant des mouvements du compte pour l'exercice courant au débit.
        /// </summary>
        public Decimal? PMvtsDebit { get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au crédit.
        /// </summary>
        public Decimal? PCumulCredit { get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au débit.
        /// </summary>
        public Decimal? PCumulDebit { get; set; }

        /// <summary>
        /// Le montant du solde créditeur pour l'exercice courant.
        /// </summary>
        public Decimal? PSoldeCredit { get; set; }

        /// <summary>
        /// Le montant du solde débiteur pour l'exercice courant.
        /// </summary>
        public Decimal? PSoldeDebit { get; set; }

        /// <summary>
        /// Le stock pour l'exercice courant pour l'unité 1.
        /// </summary>
        public Decimal? PQuantite1 { get; set; }

        /// <summary>
        /// Le stock pour l'exercice courant pour l'unité 2.
        /// </summary>
        public Decimal? PQuantite2 { get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au crédit au niveau des écritures fiscales pour l'exercice.
        /// </summary>
        public Decimal? PCumulCreditFiscal { get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au débit au niveau des écritures fiscales pour l'exercice.
        /// </summary>
        public Decimal? PCumulDebitFiscal { get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au crédit au niveau des écritures de gestion pour l'exercice.
        /// </summary>
        public Decimal? PCumulCreditGestion { get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au débit au niveau des écritures de gestion pour l'exercice.
        /// </summary>
        public Decimal? PCumulDebitGestion { get; set; }

        /// <summary>
        /// Le nombre de mouvements comptabilisé pour l'exercice.
        /// </summary>
        public int PNbMvts { get; set; }

        /// <summary>
        /// Le nombre de mouvements comptabilisé pour la période, pour les écritures dont la date de pièce ne correspond pas à une date de l'exercice.
        /// </summary>
        public int PNbMvtsHorsAN { get; set; }

        /// <summary>
        /// Le montant du solde du compte pour l'exercice courant.
        /// </summary>
        public Decimal? PSolde { get; set; }

        #endregion 

        #region Proratas de cumul pour P+1
        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au crédit au niveau des écritures fiscales pour l'exercice, pour P+1.
        /// </summary>
        public Decimal? PPlus1CumulCredit{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au débit au niveau des écritures fiscales pour l'exercice, pour P+1.
        /// </summary>
        public Decimal? PPlus1CumulDebit{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au crédit au niveau du solde créditeur pour l'exercice, de l'à-nouveau pour l'exercice courant et des écritures gestion pour l'exercice , pour P+1.
        /// </summary>
        public Decimal? PPlus1SoldeCredit{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au débit au niveau du solde débiteur pour l'exercice, de l'à-nouveau pour l'exercice courant et des écritures gestion pour l'exercice , pour P+1.
        /// </summary>
        public Decimal? PPlus1SoldeDebit{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au crédit au niveau des écritures fiscales pour l'exercice, pour P+1.
        /// </summary>
        public Decimal? PPlus1CumulCreditFiscal{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au débit au niveau des écritures fiscales pour l'exercice, pour P+1.
        /// </summary>
        public Decimal? PPlus1CumulDebitFiscal{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au crédit au niveau des écritures gestion pour l'exercice, pour P+1.
        /// </summary>
        public Decimal? PPlus1CumulCreditGestion{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au débit au niveau des écritures gestion pour l'exercice, pour P+1.
        /// </summary>
        public Decimal? PPlus1CumulDebitGestion{ get; set; }

        /// <summary>
        /// Le montant du solde du compte pour P+1.
        /// </summary>
        public Decimal? PPlus1Solde{ get; set; }

        #endregion

        #region Proratas de cumul pour P-1
        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au crédit au niveau des écritures fiscales pour l'exercice, pour P-1.
        /// </summary>
        public Decimal? PMoins1CumulCredit{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au débit au niveau des écritures fiscales pour l'exercice, pour P-1.
        /// </summary>
        public Decimal? PMoins1CumulDebit{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au crédit au niveau du solde créditeur pour l'exercice, de l'à-nouveau pour l'exercice courant et des écritures gestion pour l'exercice , pour P-1.
        /// </summary>
        public Decimal? PMoins1SoldeCredit{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au débit au niveau du solde débiteur pour l'exercice, de l'à-nouveau pour l'exercice courant et des écritures gestion pour l'exercice , pour P-1.
        /// </summary>
        public Decimal? PMoins1SoldeDebit{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au crédit au niveau des écritures fiscales pour l'exercice, pour P-1.
        /// </summary>
        public Decimal? PMoins1CumulCreditFiscal{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au débit au niveau des écritures fiscales pour l'exercice, pour P-1.
        /// </summary>
        public Decimal? PMoins1CumulDebitFiscal{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au crédit au niveau des écritures gestion pour l'exercice, pour P-1.
        /// </summary>
        public Decimal? PMoins1CumulCreditGestion{ get; set; }

        /// <summary>
        /// Le montant du cumul du compte pour l'exercice courant au débit au niveau des écritures gestion pour l'exercice, pour P-1.
        /// </summary>
        public Decimal? PMoins1CumulDebitGestion{ get; set; }

        /// <summary>
        /// Le nombre de mouvements comptabilisé pour l'exercice, pour P-1.
        /// </summary>
        public int PMoins1NbMvts{ get; set; }

        /// <summary>
        /// Le nombre de mouvements comptabilisé pour la période, pour les écritures dont la date de pièce ne correspond pas à une date de l'exercice, pour P-1.
        /// </summary>
        public int PMoins1NbMvtsHorsAN{ get; set; }

        /// <summary>
        /// Le montant du solde du compte pour P-1.
        /// </summary>
        public Decimal? PMoins1Solde{ get; set; }

        #endregion

    }
}
