using Lanlavik.Compta.Common.DonneeParametrees;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Contexte
{
    /// <summary>
    /// Donnée de contexte paramétré C
    /// </summary>
    [DataContract]
    public class DonneeParamCTX
    {
        #region Propriétés

        /// <summary>
        /// Donnée lié aux contexte d'une application requete
        /// </summary>
        [DataMember]
        public DonneeParamCTXApplicationRequete ContexteApplicationRequete { get; set; }

        /// <summary>
        /// Donnée lié aux contexte d'une application non requete
        /// </summary>
        [DataMember]
        public DonneeParamCTXApplicationNonRequete ContexteApplicationNonRequete { get; set; }

        /// <summary>
        /// Donnée lié aux contexte d'une comptabilité requete
        /// </summary>
        [DataMember]
        public DonneeParamCTXComptaMetierRequete ContexteComptaMetierRequete { get; set; }

        /// <summary>
        /// Donnée lié aux contexte d'une edition non requete
        /// </summary>
        [DataMember]
        public DonneeParamCTXEditionNonRequete ContexteEditionNonRequete { get; set; }

        /// <summary>
        /// Donnée lié aux contexte d'une comptabilité non requete
        /// </summary>
        [DataMember]
        public DonneeParamCTXComptaMetierNonRequete ContexteComptaMetierNonRequete { get; set; } 

        #endregion
    }

    /// <summary>
    /// donnée de contexte application non requete
    /// </summary>
    [DataContract]
    [MappingName(Name = "ContexteApplication")]
    [Queryable(Value = false)]
    public class DonneeParamCTXApplicationNonRequete
    {
        #region Propriétés

        /// <summary>
        /// Date du jour
        /// </summary>
        [MappingName(Name = "DateJour")]
        [DataMember]
        public DateTime DateJour { get; set; }

        /// <summary>
        /// Flag module régler frs
        /// </summary>
        [MappingName(Name = "FlagModuleReglFrs")]
        [DataMember]
        public bool EstModuleReglFrs { get; set; }

        /// <summary>
        /// Flag SimulateurFiscal
        /// </summary>
        [MappingName(Name = "FlagSimulateurFiscal")]
        [DataMember]
        public bool EstSimulateurFiscal { get; set; }

        /// <summary>
        /// Nom de l'application
        /// </summary>
        [MappingName(Name = "NomApplication")]
        [DataMember]
        public string NomApplication { get; set; }

        /// <summary>
        /// Version de l'application
        /// </summary>
        [MappingName(Name = "NumeroVersionApplication")]
        [DataMember]
        public string NumeroVersionApplication { get; set; }

        /// <summary>
        /// Répertoire du prog
        /// </summary>
        [MappingName(Name = "RepertoireProg")]
        [DataMember]
        public string RepertoireProg { get; set; }

        /// <summary>
        /// Code user
        /// </summary>
        [MappingName(Name = "CodeUtilisateur")]
        [DataMember]
        public string CodeUtilisateur { get; set; }
        #endregion
    }

    /// <summary>
    /// donnée de contexte application requete
    /// </summary>
    [DataContract]
    [MappingName(Name = "ContexteApplication")]
    [Queryable(Value = true)]
    public class DonneeParamCTXApplicationRequete
    {
        #region Propriétés

        /// <summary>
        /// copyright
        /// </summary>
        [MappingName(Name = "Copyright")]
        [DataMember]
        public string Copyright { get; set; }

        /// <summary>
        /// Flag DossierCentre
        /// </summary>
        [MappingName(Name = "FlagDossierCentre")]
        [DataMember]
        public bool EstDossierCentre { get; set; }

        /// <summary>
        /// Flag Prestataire
        /// </summary>
        [MappingName(Name = "FlagPrestataire")]
        [DataMember]
        public bool EstPrestataire { get; set; }

        /// <summary>
        /// Nom de l'utilisateur
        /// </summary>
        [MappingName(Name = "NomUtilisateur")]
        [DataMember]
        public string NomUtilisateur { get; set; }

        /// <summary>
        /// Prénom de l'utilisateur
        /// </summary>
        [MappingName(Name = "PrenomUtilisateur")]
        [DataMember]
        public string PrenomUtilisateur { get; set; } 
        #endregion
    }

    /// <summary>
    /// donnée de contexte métier non requete
    /// </summary>
    [DataContract]
    [MappingName(Name = "ContexteComptaMetier")]
    [Queryable(Value = false)]
    public class DonneeParamCTXComptaMetierNonRequete
    {
        #region Propriétés

        /// <summary>
        /// CodePartEDI
        /// </summary>
        [MappingName(Name = "CodePartEDI")]
        [DataMember]
        public string CodePartEDI { get; set; }

        /// <summary>
        /// CodePartEmetteur
        /// </summary>
        [MappingName(Name = "CodePartEmetteur")]
        [DataMember]
        public string CodePartEmetteur { get; set; }

        /// <summary>
        /// CodePartTiersDecl
        /// </summary>
        [MappingName(Name = "CodePartTiersDecl")]
        [DataMember]
        public string CodePartTiersDecl { get; set; }

        /// <summary>
        /// TypeEcriture
        /// </summary>
        [MappingName(Name = "TypeEcriture")]
        [DataMember]
        public string TypeEcriture { get; set; }

        /// <summary>
        /// FlagExtractionComptable
        /// </summary>
        [MappingName(Name = "EstExtractionComptable")]
        [DataMember]
        public bool? EstExtractionComptable { get; set; }

        /// <summary>
        /// listes des destinataires EDI
        /// </summary>
        [MappingName(Name = "DestinatairesEDI")]
        [DataMember]
        public List<DonneeParamCTXDestinataireEDINonRequete> DestinatairesEDINonRequetes { get; set; }

        /// <summary>
        /// liste des périodes
        /// </summary>
        [MappingName(Name = "Periodes")]
        [DataMember]
        public List<DonneeParamCTXPeriodeNonRequete> PeriodesNonRequetees { get; set; }
        #endregion
    }

    /// <summary>
    /// donnée de contexte métier requete
    /// </summary>
    [DataContract]
    [MappingName(Name = "ContexteComptaMetier")]
    [Queryable(Value = true)]
    public class DonneeParamCTXComptaMetierRequete
    {
        #region Propriétés

        /// <summary>
        /// Code Dossier
        /// </summary>
        [MappingName(Name = "CodeDossier")]
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Date calcul amortissement N
        /// </summary>
        [MappingName(Name = "DateCalculAmtN")]
        [DataMember]
        public DateTime DateCalculAmtN { get; set; }

        /// <summary>
        /// Date cloture origine
        /// </summary>
        [MappingName(Name = "DateClotureOrigine")]
        [DataMember]
        public DateTime DateClotureOrigine { get; set; }

        /// <summary>
        /// Date dernière cloture
        /// </summary>
        [MappingName(Name = "DateDerniereCloture")]
        [DataMember]
        public DateTime DateDerniereCloture { get; set; }

        /// <summary>
        /// FlagSupervisa
        /// </summary>
        [MappingName(Name = "Supervisa")]
        [DataMember]
        public bool Supervisa { get; set; }

        /// <summary>
        /// Supervisa collaborateur
        /// </summary>
        [MappingName(Name = "SupervisaCollaborateur")]
        [DataMember]
        public string SupervisaCollaborateur { get; set; }

        /// <summary>
        /// Supervisa date
        /// </summary>
        [MappingName(Name = "SupervisaDate")]
        [DataMember]
        public DateTime SupervisaDate { get; set; }

        /// <summary>
        /// Taille compte
        /// </summary>
        [MappingName(Name = "TailleCompte")]
        [DataMember]
        public int TailleCompte { get; set; }

        /// <summary>
        /// visa collaborateur
        /// </summary>
        [MappingName(Name = "VisaCollaborateur")]
        [DataMember]
        public string VisaCollaborateur { get; set; }

        /// <summary>
        /// Visa date
        /// </summary>
        [MappingName(Name = "VisaDate")]
        [DataMember]
        public DateTime VisaDate { get; set; }

        /// <summary>
        /// Visa exo N
        /// </summary>
        [MappingName(Name = "VisaExoN")]
        [DataMember]
        public bool VisaExoN { get; set; }

        /// <summary>
        /// Libellé du visa
        /// </summary>
        [MappingName(Name = "VisaLibelle")]
        [DataMember]
        public string VisaLibelle { get; set; }

        /// <summary>
        /// Libellé de la liste des périodes
        /// </summary>
        [MappingName(Name = "Periodes")]
        [DataMember]
        public List<DonneeParamCTXPeriodeRequete> Periodes { get; set; }
        #endregion
    }

    /// <summary>
    /// donnée de contexte critères non requete
    /// </summary>
    [DataContract]
    [MappingName(Name = "ContexteCriteres")]
    [Queryable(Value = false)]
    public class DonneeParamCTXCriteresNonRequete
    {
        #region Propriétés

        /// <summary>
        /// Centralisation
        /// </summary>
        [MappingName(Name = "Centralisation")]
        [DataMember]
        public bool Centralisation { get; set; }

        /// <summary>
        /// Code monnaie Edition
        /// </summary>
        [MappingName(Name = "CodeMonnaieEdition")]
        [DataMember]
        public string CodeMonnaieEdition { get; set; }

        /// <summary>
        /// Compte auxiliaire détaillés
        /// </summary>
        [MappingName(Name = "ComptesAuxiliairesDetailles")]
        [DataMember]
        public bool ComptesAuxiliairesDetailles { get; set; }

        /// <summary>
        /// destinataire plaquette
        /// </summary>
        [MappingName(Name = "DestinatairePlaquette")]
        [DataMember]
        public string DestinatairePlaquette { get; set; }

        /// <summary>
        /// detail
        /// </summary>
        [MappingName(Name = "Detail")]
        [DataMember]
        public bool Detail { get; set; }

        /// <summary>
        /// Libelle Monnaie Edition
        /// </summary>
        [MappingName(Name = "LibelleMonnaieEdition")]
        [DataMember]
        public string LibelleMonnaieEdition { get; set; }


        /// <summary>
        /// Nombre exemplaires
        /// </summary>
        [MappingName(Name = "NombreExemplaires")]
        [DataMember]
        public int NombreExemplaires { get; set; }

        /// <summary>
        /// Proratisation calculs
        /// </summary>
        [MappingName(Name = "ProratisationCalculs")]
        [DataMember]
        public bool ProratisationCalculs { get; set; }

        /// <summary>
        /// Qualité impression
        /// </summary>
        [MappingName(Name = "QualiteImpression")]
        [DataMember]
        public string QualiteImpression { get; set; }

        /// <summary>
        /// UnElementParPage
        /// </summary>
        [MappingName(Name = "UnElementParPage")]
        [DataMember]
        public bool UnElementParPage { get; set; }
        #endregion
    }

    /// <summary>
    /// donnée de contexte destinataire EDI non requete
    /// </summary>
    [DataContract]
    [MappingName(Name = "ContexteDestinataireEDI")]
    [Queryable(Value = false)]
    public class DonneeParamCTXDestinataireEDINonRequete
    {
        #region Propriétés

        /// <summary>
        /// code partenaire
        /// </summary>
        [MappingName(Name = "CodePartenaire")]
        [DataMember]
        public string CodePartenaire { get; set; }

        /// <summary>
        /// type partenaire
        /// </summary>
        [MappingName(Name = "TypePartenaire")]
        [DataMember]
        public string TypePartenaire { get; set; }

        /// <summary>
        /// numéro adherent
        /// </summary>
        [MappingName(Name = "NumeroAdherent")]
        [DataMember]
        public string NumeroAdherent { get; set; }

        /// <summary>
        /// date début adhésion
        /// </summary>
        [MappingName(Name = "DateDebAdhesion")]
        [DataMember]
        public DateTime DateDebAdhesion { get; set; }

        /// <summary>
        /// date de fin d'adhésion
        /// </summary>
        [MappingName(Name = "DateFinAdhesion")]
        [DataMember]
        public DateTime DateFinAdhesion { get; set; }

        /// <summary>
        /// date de signature de la charte
        /// </summary>
        [MappingName(Name = "DateSignature")]
        [DataMember]
        public DateTime DateSignature { get; set; }
        #endregion
    }

    /// <summary>
    /// Donnée de contexte Edition non requete
    /// </summary>
    [DataContract]
    [MappingName(Name = "ContexteEdition")]
    [Queryable(Value = false)]
    public class DonneeParamCTXEditionNonRequete
    {
        #region Propriétés

        /// <summary>
        /// CodeEtat
        /// </summary>
        [MappingName(Name = "CodeEtat")]
        [DataMember]
        public string CodeEtat { get; set; }

        /// <summary>
        /// CodeForme
        /// </summary>
        [MappingName(Name = "CodeForme")]
        [DataMember]
        public string CodeForme { get; set; }

        /// <summary>
        /// Est AtelierEdition
        /// </summary>
        [MappingName(Name = "FlagAtelierEdition")]
        [DataMember]
        public bool EstAtelierEdition { get; set; }

        /// <summary>
        /// LibelleEtat
        /// </summary>
        [MappingName(Name = "LibelleEtat")]
        [DataMember]
        public string LibelleEtat { get; set; }

        /// <summary>
        /// LibelleForme
        /// </summary>
        [MappingName(Name = "LibelleForme")]
        [DataMember]
        public string LibelleForme { get; set; }

        /// <summary>
        /// LibelleSommaire
        /// </summary>
        [MappingName(Name = "LibelleSommaire")]
        [DataMember]
        public string LibelleSommaire { get; set; }

        /// <summary>
        /// MillesimeEtat
        /// </summary>
        [MappingName(Name = "MillesimeEtat")]
        [DataMember]
        public string MillesimeEtat { get; set; }

        /// <summary>
        /// NumeroEtat
        /// </summary>
        [MappingName(Name = "NumeroEtat")]
        [DataMember]
        public int NumeroEtat { get; set; }

        /// <summary>
        /// TypeEtat
        /// </summary>
        [MappingName(Name = "TypeEtat")]
        [DataMember]
        public string TypeEtat { get; set; }

        /// <summary>
        /// TypeForme
        /// </summary>
        [MappingName(Name = "TypeForme")]
        [DataMember]
        public string TypeForme { get; set; }

        /// <summary>
        /// TypeTraitement
        /// </summary>
        [MappingName(Name = "TypeTraitement")]
        [DataMember]
        public int TypeTraitement { get; set; }

        /// <summary>
        /// Critères d'éditions Ex : Monnaie d'edition
        /// </summary>
        [MappingName(Name = "Criteres")]
        [DataMember]
        public DonneeParamCTXCriteresNonRequete Criteres { get; set; } 
        #endregion
    }

    /// <summary>
    /// donnée de contexte Periode non requete
    /// </summary>
    [DataContract]
    [MappingName(Name = "ContextePeriode")]
    [Queryable(Value = false)]
    public class DonneeParamCTXPeriodeNonRequete
    {
        #region Propriétés

        /// <summary>
        /// IdExercice
        /// </summary>
        [DataMember]
        [Lanlavik.Data.KeyAttribute]
        public Guid IdExercice { get; set; }

        /// <summary>
        /// DateDebutCalcul
        /// </summary>
        [MappingName(Name = "DateDebutCalcul")]
        [DataMember]
        public DateTime DateDebutCalcul { get; set; }

        /// <summary>
        /// DateFinCalcul
        /// </summary>
        [MappingName(Name = "DateFinCalcul")]
        [DataMember]
        public DateTime DateFinCalcul { get; set; }

        /// <summary>
        /// TypePeriode
        /// </summary>
        [MappingName(Name = "TypePeriode")]
        [DataMember]
        public string TypePeriode { get; set; }

        /// <summary>
        /// FlagSituation
        /// </summary>
        [MappingName(Name = "FlagSituation")]
        [DataMember]
        public bool EstSituation { get; set; }

        /// <summary>
        /// Date de début échéance suivi des tiers
        /// </summary>
        [MappingName(Name = "DtEchDebutSuiviTiers")]
        [DataMember]
        public DateTime? DateDebutEcheanceSuiviDesTiers { get; set; }

        /// <summary>
        /// Date de fin échéance suivi des tiers
        /// </summary>
        [MappingName(Name = "DtEchFinSuiviTiers")]
        [DataMember]
        public DateTime? DateFinEcheanceSuiviDesTiers { get; set; }

        /// <summary>
        /// Date de référence suivi des tiers
        /// </summary>
        [MappingName(Name = "DtRefSuiviTiers")]
        [DataMember]
        public DateTime? DateReferenceSuiviDesTiers { get; set; }

        /// <summary>
        /// Périodicité suivi des tiers
        /// </summary>
        [MappingName(Name = "PerioSuiviTiers")]
        [DataMember]
        public int? PeriodiciteSuiviDesTiers { get; set; }
        #endregion
    }

    /// <summary>
    /// donnée de contexte Periode requete
    /// </summary>
    [DataContract]
    [MappingName(Name = "ContextePeriode")]
    [Queryable(Value = true)]
    public class DonneeParamCTXPeriodeRequete
    {
        #region Propriétés

        /// <summary>
        /// CodeAlpha
        /// </summary>
        [MappingName(Name = "CodeAlpha")]
        [DataMember]
        public string CodeAlpha { get; set; }

        /// <summary>
        /// DateDebutExercice
        /// </summary>
        [MappingName(Name = "DateDebutExercice")]
        [DataMember]
        public DateTime DateDebutExercice { get; set; }

        /// <summary>
        /// DateFinExercice
        /// </summary>
        [MappingName(Name = "DateFinExercice")]
        [DataMember]
        public DateTime DateFinExercice { get; set; }

        /// <summary>
        /// FlagCloture
        /// </summary>
        [MappingName(Name = "FlagCloture")]
        [DataMember]
        public bool EstCloture { get; set; }

        /// <summary>
        /// FlagClotureProvisoire
        /// </summary>
        [MappingName(Name = "FlagClotureProvisoire")]
        [DataMember]
        public bool EstClotureProvisoire { get; set; }

        /// <summary>
        /// FlagTousJournauxArretes
        /// </summary>
        [MappingName(Name = "FlagTousJournauxArretes")]
        [DataMember]
        public bool EstTousJournauxArretes { get; set; }

        /// <summary>
        /// LibelleSituation
        /// </summary>
        [MappingName(Name = "LibelleSituation")]
        [DataMember]
        public string LibelleSituation { get; set; }

        /// <summary>
        /// NbEcritures
        /// </summary>
        [MappingName(Name = "NbEcritures")]
        [DataMember]
        public int NbEcritures { get; set; }

        /// <summary>
        /// NbMouvements
        /// </summary>
        [MappingName(Name = "NbMouvements")]
        [DataMember]
        public int NbMouvements { get; set; }

        /// <summary>
        /// PresenceEcrituresNonValidees
        /// </summary>
        [MappingName(Name = "PresenceEcrituresNonValidees")]
        [DataMember]
        public bool PresenceEcrituresNonValidees { get; set; }

        /// <summary>
        /// PresenceEcrituresSimulation
        /// </summary>
        [MappingName(Name = "PresenceEcrituresSimulation")]
        [DataMember]
        public bool PresenceEcrituresSimulation { get; set; }
        #endregion
    }
}
