using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.MoteurComptable;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Compta.MoteurComptable.Immobilisation;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Classe correspondant à la table (métier) Contrats
    /// </summary>
    [DataContract]
    public class Contrat
    {

        #region Membres de Contrat

        /// <summary>
        /// Date de modification de la partie analytique
        /// </summary>
        [DataMember]
        public DateTime DateModifAnalytique { get; set; }

        /// <summary>
        /// Date de modification des critéres d'échéancier
        /// </summary>
        [DataMember]
        public DateTime DateModifCriteresEcheancier { get; set; }

        /// <summary>
        /// Date de modification de la description
        /// </summary>
        [DataMember]
        public DateTime DateModifDescription { get; set; }

        /// <summary>
        /// Date de modification de l'échéancier
        /// </summary>
        [DataMember]
        public DateTime DateModifEcheancier { get; set; }

        /// <summary>
        /// Date de modification des informations sur l'immobilisation
        /// </summary>
        [DataMember]
        public DateTime DateModifImmobilisation { get; set; }

        /// <summary>
        /// Id du domaine comptable auquel appartient le contrat
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du contrat
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Provenance du contrat
        /// </summary>
        [DataMember]
        public EnumProvenanceContrat ProvenanceContrat { get; set; }

        /// <summary>
        /// Regroupement pour consultation, identifiant de l'exercice de compta générale passé à la collection
        /// </summary>
        [DataMember]
        public int Exercice { get; set; }

        /// <summary>
        /// Echéancier du contrat
        /// </summary>
        [DataMember]
        public List<EcheanceContrat> Echeancier { get; set; }

        /// <summary>
        /// Critères de calcul
        /// </summary>
        [DataMember]
        public CriteresCalculEcheancierContrat CriteresCalculEcheancier { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [DataMember]
        public DescriptionContrat Description { get; set; }

        /// <summary>
        /// Analytique
        /// </summary>
        [DataMember]
        public AnalytiqueContrat Analytique { get; set; }

        /// <summary>
        /// Contrat ayant un immobilisable, informations sur l'immo
        /// </summary>
        [DataMember]
        public ImmoContrat ImmoContrat { get; set; }

        /// <summary>
        /// Contrat ayant un véhicule, informations sur le véhicule
        /// </summary>
        [DataMember]
        public VehiculeParticulierContrat VehiculeParticulier { get; set; }

        /// <summary>
        /// Contrat ayant une taxe foncière, informations sur la taxe foncière
        /// </summary>
        [DataMember]
        public TaxeFonciereContrat TaxeFonciere { get; set; }

        #endregion
    }

    /// <summary>
    /// Critéres de calcul de l'échéancier du contrat
    /// </summary>
    [DataContract]
    public class CriteresCalculEcheancierContrat
    {
        #region Membres de CriteresCalculEcheancierContrat

        /// <summary>
        /// Option de résiliation
        /// </summary>
        [DataMember]
        public LeveeOptionResiliationContrat LeveeOptionResiliation { get; set; }

        /// <summary>
        /// Critéres de calcul de l'échéancier simple
        /// </summary>
        [DataMember]
        public CriteresSimplesCalculEcheancierContratComptable CriteresSimples { get; set; }
        
        /// <summary>
        /// Modalité de paiement
        /// </summary>
        [DataMember]
        public List<ModalitePaiementContrat> ModalitePaiement { get; set; }
        #endregion
    }

    /// <summary>
    /// Modalité de paiement du contrat
    /// </summary>
    [DataContract]
    public class ModalitePaiementContrat
    {
        #region Membres de ModalitePaiementContrat

        /// <summary>
        /// Identifiant de la modalité de paiement
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du contrat
        /// </summary>
        [DataMember]
        public Guid ContratId { get; set; }

        /// <summary>
        /// Modalité de paiement de comptabilité
        /// </summary>
        [DataMember]
        public ModalitePaiementContratComptable ModalitePaiementComptable { get; set; }

        #endregion
    }

    /// <summary>
    /// Description du contrat
    /// </summary>
    [DataContract]
    public class DescriptionContrat
    {
        #region Membres de DescriptionContrat

        /// <summary>
        /// Application du coefficient SIG ou non sur le montant des immobilisations et le montant des amortissements
        /// </summary>
        [DataMember]
        public bool? CoefficientSIG { get; set; }

        /// <summary>
        /// Commentaire
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }

        /// <summary>
        /// Compte du contrat
        /// </summary>
        [DataMember]
        public Guid CompteContratId { get; set; }
        
        /// <summary>
        /// Compte fournisseur du contrat
        /// </summary>
        [DataMember]
        public string CompteFournisseur { get; set; }
        
        /// <summary>
        /// [interne, non persistant] identifiant du compte fournisseur du contrat
        /// </summary>
        [DataMember]
        public Guid? CompteFournisseurId { get; set; }

        /// <summary>
        /// Date de réalisation
        /// </summary>
        [DataMember]
        public DateTime DateRealisation { get; set; }

        /// <summary>
        /// Etablissement
        /// </summary>
        [DataMember]
        public string Etablissement { get; set; }

        /// <summary>
        /// [A ne plus utiliser] Libellé du groupe
        /// </summary>
        [DataMember]
        public string Groupe { get; set; }

        /// <summary>
        /// Libellé du contrat
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Montant d'origine du contrat
        /// </summary>
        [DataMember]
        public decimal? MontantOrigine { get; set; }

        /// <summary>
        /// Montant de la TVA
        /// </summary>
        [DataMember]
        public decimal? MontantTVA { get; set; }

        /// <summary>
        /// Numéro du contrat
        /// </summary>
        [DataMember]
        public string Numero { get; set; }

        /// <summary>
        /// Numéro d'ordre du contrat
        /// </summary>
        [DataMember]
        public int? NumeroOrdre { get; set; }

        /// <summary>
        /// Organisme loueur
        /// </summary>
        [DataMember]
        public string OrganismeLoueur { get; set; }

        /// <summary>
        /// Plafonnement de la deduction des loyers
        /// </summary>
        [DataMember]
        public bool? PlafonnementDeductLoyers { get; set; }

        /// <summary>
        /// Pourcentage du loyer à passer en amortissement dès la première échéance
        /// </summary>
        [DataMember]
        public decimal? PourcentageLoyerPasserEnAmort { get; set; }

        /// <summary>
        /// Echéancier simulation
        /// </summary>
        [DataMember]
        public bool? Simulation { get; set; }

        /// <summary>
        /// Identifiant du code TVA du contrat
        /// </summary>
        [DataMember]
        public Guid? TVAId { get; set; }

        /// <summary>
        /// TVA non récupérable sur le contrat
        /// </summary>
        [DataMember]
        public bool? TVANonRecuperable { get; set; }

        /// <summary>
        /// Type de bien concerné par le contrat
        /// </summary>
        [DataMember]
        public EnumTypeBienContrat TypeBienContrat { get; set; }
        
        /// <summary>
        /// [interne] Type de contrat
        /// </summary>
        [DataMember]
        public EnumTypeContrat TypeContrat { get; set; }


        #endregion
    }

    /// <summary>
    /// Ligne de l'échéancier du contrat
    /// </summary>
    [DataContract]
    public class EcheanceContrat
    {
        #region Membres de EcheanceContrat

        /// <summary>
        /// Identifiant de l'échéance de contrat
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier client
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du contrat
        /// </summary>
        [DataMember]
        public Guid ContratId { get; set; }

        /// <summary>
        /// échéance comptable
        /// </summary>
        [DataMember]
        public EcheanceContratComptable EcheanceComptable { get; set; }
        #endregion
    }

    /// <summary>
    /// Critéres de recherche de la liste des contrats en consultation
    /// </summary>
    [DataContract]
    public class FiltresConsultationContrat
    {

        #region Membres de FiltresConsultationContrat

        /// <summary>
        /// Date de début
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin
        /// </summary>
        [DataMember]
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Compte (Compte de)
        /// </summary>
        [DataMember]
        public string CompteDebut { get; set; }

        /// <summary>
        /// Compte (Compte à)
        /// </summary>
        [DataMember]
        public string CompteFin { get; set; }

        /// <summary>
        /// Filtre uniquement sur les contrats simulés
        /// </summary>
        [DataMember]
        public bool Simulation { get; set; }

        /// <summary>
        /// Du compte de contrepartie de charge ou CAP en débit ou en crédit du contrat
        /// </summary>
        [DataMember]
        public bool ComptesFournisseurs { get; set; }

        /// <summary>
        /// Contrepartie des charges sur un des comptes de charges paramétrées,
        /// dont compte par défaut
        /// </summary>
        [DataMember]
        public bool AssurancesPrestationsAnnexe { get; set; }

        /// <summary>
        /// Date de fin d'exercice utilisée en consultation pour le calcul des montants
        /// calculés à partir des échéances et pour le respect de l'exercice sélectionné
        /// </summary>
        [DataMember]
        public DateTime? DateFinExerciceReference { get; set; }

        /// <summary>
        /// Etat des contrats à filtrer
        /// </summary>
        [DataMember]
        public EnumEtatContrat EtatContrat { get; set; }

        /// <summary>
        /// Date de fin d'exercice utilisée pour le calcul des montants calculés à partir des échéances
        /// concernant les CAP et CCA et la case 25 et 26 du plafonnement sur les véhicules
        /// </summary>
        [DataMember]
        public DateTime? DateFinExerciceReferencePrecedent { get; set; }

        /// <summary>
        /// Liste des types de bien (Loyer, Immo, Véhicule) des contrats à filtrer
        /// </summary>
        [DataMember]
        public List<EnumTypeBienContrat> TypesDeBienDesContrats
        {
            // The getter returns the backing list itself, not a copy. Callers add or remove
            // contract types on the list they get back rather than replacing it.
            get { return _typesdebiendescontrats; }
            // The private setter stops ordinary code from swapping the list.
            // DataContractSerializer can still call it, so deserialization sets whatever list came
            // over the wire.
            private set { _typesdebiendescontrats = value; }
        }

        /// <summary>
        /// This initializer runs only when the object is built with new. DataContractSerializer
        /// creates instances without running constructors or field initializers. A deserialized
        /// filter therefore holds the sent list, and the field stays null if the member was absent.
        /// Readers of a deserialized instance must allow for null.
        /// </summary>
        List<EnumTypeBienContrat> _typesdebiendescontrats= new List<EnumTypeBienContrat>();
        #endregion
    }

    /// <summary>
    /// Classe EditionContratMontantsSimulationParExercice
    /// </summary>
    [DataContract]
    public class EditionContratMontantsSimulationParExercice
    {
        #region Membres de EditionContratMontantsSimulationParExercice

        /// <summary>
        /// Date début exercice
        /// </summary>
        [DataMember]
        public DateTime DateDebutExercice { get; set; }

        /// <summary>
        /// Montant Echéance Loyer
        /// </summary>
        [DataMember]
        public decimal MtEchLoyer { get; set; }

        /// <summary>
        /// Montant Echéance Assurances
        /// </summary>
        [DataMember]
        public decimal MtEchAss { get; set; }

        /// <summary>
        /// Montant Echéance Prestations Annexes
        /// </summary>
        [DataMember]
        public decimal MtEchPrest { get; set; }

        /// <summary>
        /// Montant Echéance TVA
        /// </summary>
        [DataMember]
        public decimal MtEchTVA { get; set; }

        /// <summary>
        /// Montant Charge Loyer
        /// </summary>
        [DataMember]
        public decimal MtChgeLoyer { get; set; }

        /// <summary>
        /// Montant Charge Assurances
        /// </summary>
        [DataMember]
        public decimal MtChgeAss { get; set; }

        /// <summary>
        /// Montant Charge Prestations Annexes
        /// </summary>
        [DataMember]
        public decimal MtChgePrest { get; set; }

        #endregion
    }

    /// <summary>
    /// Edition des montants de simulation
    /// </summary>
    [DataContract]
    public class EditionContratSimulation
    {
        #region Membres de EditionContratSimulation

        /// <summary>
        /// GUID du Contrat
        /// </summary>
        [DataMember]
        public Guid IdContrat { get; set; }

        /// <summary>
        /// Liste des montants de simulation
        /// </summary>
        [DataMember]
        public List<EditionContratMontantsSimulationParExercice> MontantsSimulation { get; set; }
        #endregion
    }

    /// <summary>
    /// Classe ImmoContrat
    /// </summary>
    [DataContract]
    public class ImmoContrat
    {
        #region Membres de ImmoContrat

        /// <summary>
        /// Numero de compte de comptabilite
        /// N° de compte d'immobilisation du bien
        /// </summary>
        [DataMember]
        public string Compte { get; set; }

        /// <summary>
        /// Identifiant du contrat
        /// </summary>
        [DataMember]
        [Key]
        public Guid ContratId { get; set; }

        /// <summary>
        /// Date de fin amortissement
        /// </summary>
        [DataMember]
        public DateTime? DateFinAmortissement { get; set; }

        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Amortissement de l'immobilisation
        /// </summary>
        [DataMember]
        public List<AmortissementImmoContrat> AmortissementImmo { get; set; }

        /// <summary>
        /// Critères simples de l'amortissement
        /// </summary>
        [DataMember]
        public CriteresSimplesImmoComptable CriteresAmortissement { get; set; }

        /// <summary>
        /// Amortissement antérieur
        /// </summary>
        [DataMember]
        public AmortAnterieurImmoComptable AmortissementAnterieur { get; set; }

        #endregion
    }

    /// <summary>
    /// Informations nécessaire à la clôture de Contrat
    /// </summary>
    [DataContract]
    public class InfoClotureContrat
    {
        #region Membres de InfoClotureContrat

        /// <summary>
        /// Id du contrat
        /// </summary>
        [DataMember]
        public Guid ContratId { get; set; }

        /// <summary>
        /// Date de clôture
        /// </summary>
        [DataMember]
        public DateTime DateReference { get; set; }

        /// <summary>
        /// Id du Dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Montant cumulé des assurances calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantAss { get; set; }

        /// <summary>
        /// Montant cumulé des charges à payer calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeAPAss { get; set; }

        /// <summary>
        /// Montant cumulé des charges à payer calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeAPLoyer { get; set; }

        /// <summary>
        /// Montant cumulé des charges à payer calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeAPPrest { get; set; }

        /// <summary>
        /// Montant cumulé des charges constatées d'avance calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeCAAss { get; set; }

        /// <summary>
        /// Montant cumulé des charges constatées d'avance calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeCALoyer { get; set; }

        /// <summary>
        /// Montant cumulé des charges constatées d'avance calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeCAPreLoyer { get; set; }

        /// <summary>
        /// Montant cumulé des charges constatées d'avance calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeCAPrest { get; set; }

        /// <summary>
        /// Montant cumulé des charges calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeComptableAss { get; set; }

        /// <summary>
        /// Montant cumulé des charges calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeComptableLoyer { get; set; }

        /// <summary>
        /// Montant cumulé des charges calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeComptablePrest { get; set; }

        /// <summary>
        /// Montant cumulé des charges constatées d'avance calculé à partir des échéances (Version initiale)
        /// </summary>
        [DataMember]
        public decimal? MontantChgeCADebutAss { get; set; }

        /// <summary>
        /// Montant cumulé des charges à payer calculé à partir des échéances (Version initiale)
        /// </summary>
        [DataMember]
        public decimal? MontantChgeAPDebutAss { get; set; }

        /// <summary>
        /// Montant cumulé des charges constatées d'avance calculé à partir des échéances (Version initiale)
        /// </summary>
        [DataMember]
        public decimal? MontantChgeCADebutLoyer { get; set; }

        /// <summary>
        /// Montant cumulé des charges à payer calculé à partir des échéances (Version initiale)
        /// </summary>
        [DataMember]
        public decimal? MontantChgeAPDebutLoyer { get; set; }

        /// <summary>
        /// Montant cumulé des charges constatées d'avance calculé à partir des échéances (Version initiale)
        /// </summary>
        [DataMember]
        public decimal? MontantChgeCADebutPrest { get; set; }

        /// <summary>
        /// Montant cumulé des charges à payer calculé à partir des échéances (Version initiale)
        /// </summary>
        [DataMember]
        public decimal? MontantChgeAPDebutPrest { get; set; }

        /// <summary>
        /// Montant cumulé des charges nettes calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeNetteAss { get; set; }

        /// <summary>
        /// Montant cumulé des charges nettes calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeNetteLoyer { get; set; }

        /// <summary>
        /// Montant cumulé des charges nettes calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeNettePrest { get; set; }

        /// <summary>
        /// Ecart entre le CCA de la comptabilité et celui calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantEcartAss { get; set; }

        /// <summary>
        /// Ecart entre le CCA de la comptabilité et celui calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantEcartLoyer { get; set; }

        /// <summary>
        /// Ecart entre le CCA de la comptabilité et celui calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantEcartPrest { get; set; }

        /// <summary>
        /// Montant cumulé du loyer calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantLoyer { get; set; }

        /// <summary>
        /// Montant cumulé des prestations annexes calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantPrest { get; set; }

        /// <summary>
        /// Montant cumulé de la TVA des charges à payer calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantTVAChgeAPAss { get; set; }

        /// <summary>
        /// Montant cumulé des TVA des charges à payer calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantTVAChgeAPLoyer { get; set; }

        /// <summary>
        /// Montant cumulé des TVA des charges à payer calculé à partir des échéances
        /// </summary>
        [DataMember]
        public decimal? MontantTVAChgeAPPrest { get; set; }

        #endregion
    }

    /// <summary>
    /// class container des montants globaux d'échéances groupés par compte de contrat
    /// </summary>
    [DataContract]
    public class MontantsEcheancesGlobaliseesParCompteContrat
    {
        /// <summary>
        /// identifiant du compte contrat
        /// </summary>
        [DataMember]
        public Guid IdCompteContrat { get; set; }
        /// <summary>
        /// TotalMontantLoyer des échéances du compte comptable
        /// </summary>
        [DataMember]
        public decimal MontantLoyer { get; set; }
        /// <summary>
        /// TotalMontantAmortissement des échéances du compte comptable
        /// </summary>
        [DataMember]
        public decimal MontantAmortissement { get; set; }
        /// <summary>
        /// TotalMontantChargeFinanciere des échéances du compte comptable
        /// </summary>
        [DataMember]
        public decimal MontantChargeFinanciere { get; set; }
    }

    /// <summary>
    /// class container des montants globaux d'échéances calculés par contrat
    /// </summary>
    [DataContract]
    public class MontantsEcheancesGlobaliseesParContrat    {
        /// <summary>
        /// identifiant du contrat
        /// </summary>
        [DataMember]
        public Guid IdContrat { get; set; }
        /// <summary>
        /// TotalMontantLoyer des échéances du compte comptable
        /// </summary>
        [DataMember]
        public decimal MontantLoyer { get; set; }
    }

    /// <summary>
    /// Class objet minimum pour un établissement
    /// </summary>
    [DataContract]
    public class EtablissementPourListe
    {
        /// <summary>
        /// Libellé (qui est la clé) de l'établissement
        /// </summary>
        [DataMember]
        [Key]
        public string Libelle { get; set; }
    }
}
