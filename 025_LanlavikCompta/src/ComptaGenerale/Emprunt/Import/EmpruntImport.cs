using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using Lanlavik.Compta.ComptaGenerale.Contrat.Import;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Import {
    /// <summary>
    /// Classe des paramètres en entrée de la méthode d'import des emprunts pour l'emprunt standard
    /// </summary>
    [DataContract]
    public class EmpruntImport {

        /// <summary>
        /// Compte emprunt
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 1, IsObligatoire = true, MaxLength = 12)]
        public string CompteEmprunt { get; set; }
        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 2, IsObligatoire = false, MaxLength = 30)]
        public string Libelle { get; set; }
        /// <summary>
        /// Numéro
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 3, IsObligatoire = false, MaxLength = 15)]
        public string Numero { get; set; }
        /// <summary>
        /// Montant emprunté
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 4, IsObligatoire = true)]
        public decimal MontantEmprunte { get; set; }
        /// <summary>
        /// Date de réalisation
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 5, IsObligatoire = true)]
        public DateTime DateRealisation { get; set; }
        /// <summary>
        /// Périodicité
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 6, IsObligatoire = true)]
        public EnumPeriodiciteEmprunt Periodicite { get; set; }
        /// <summary>
        /// Nombre de périodes
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 7, IsObligatoire = true)]
        public int NbPeriode { get; set; }
        /// <summary>
        /// Mode d'amortissement
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 8, IsObligatoire = true)]
        public EnumModeAmortissementEmprunt ModeAmortissement { get; set; }
        /// <summary>
        /// Type de différé
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 9, IsObligatoire = false, Default = "0")]
        public EnumTypeDiffereEmprunt? TypeDiffere { get; set; }
        /// <summary>
        /// Nombre de périodes de différé
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 10, IsObligatoire = false)]
        public int? NbPeriodeDiffere { get; set; }
        /// <summary>
        /// Capitalisation à la fin du différé
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 11, IsObligatoire = false, Default = "0")]
        public bool CapitalisationFinDiffere { get; set; }
        /// <summary>
        /// Mode de remboursement
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 12, IsObligatoire = false, Default = "0")]
        public EnumModeRemboursementEmprunt ModeRemboursement { get; set; }
        /// <summary>
        /// Date de première échéance de capital
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 13, IsObligatoire = true)]
        public DateTime Date1ereEcheanceCapital { get; set; }
        /// <summary>
        /// Organisme préteur
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 14, IsObligatoire = false, MaxLength = 30)]
        public string OrganismePreteur { get; set; }
        /// <summary>
        /// Compte banque
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 15, IsObligatoire = false, MaxLength = 12)]
        public string CompteBanque { get; set; }
        /// <summary>
        /// Date de première échéance d'intérêt
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 16, IsObligatoire = true)]
        public DateTime Date1ereEcheanceInteret { get; set; }
        /// <summary>
        /// Catégorie
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 17, IsObligatoire = false, Default = "0")]
        public EnumCategorieEmprunt CategorieEmprunt { get; set; }
        /// <summary>
        /// Groupe
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 18, IsObligatoire = false, MaxLength = 30)]
        public string Groupe { get; set; }
        /// <summary>
        /// Commentaire
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 19, IsObligatoire = false)]
        public string Commentaire { get; set; }
        /// <summary>
        /// Analytique activite
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 20, IsObligatoire = false, MaxLength = 6)]
        public string Activite { get; set; }
        /// <summary>
        /// Analytique découpe
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 21, IsObligatoire = false, MaxLength = 2)]
        public string Decoupe { get; set; }
        /// <summary>
        /// Compte attente
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 22, IsObligatoire = false, MaxLength = 12)]
        public string CompteAttente { get; set; }
        /// <summary>
        /// Individualisation compte attente
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 23, IsObligatoire = false, Default = "0")]
        public bool CompteAttenteIndividualise { get; set; }
        /// <summary>
        /// Date de fin d'exercice
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 24, IsObligatoire = false)]
        public DateTime? DateFinExercice { get; set; }
        /// <summary>
        /// Frais de dossier
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 25, IsObligatoire = false)]
        public decimal? FraisDossier { get; set; }
        /// <summary>
        /// Gestion des déblocages
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 26, IsObligatoire = false, Default = "0")]
        public bool GestionDeblocage { get; set; }
        /// <summary>
        /// Gestion du détail des intérêts
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 27, IsObligatoire = false, Default = "0")]
        public bool GestionDetailInteret { get; set; }
        /// <summary>
        /// Gestion du différé
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 28, IsObligatoire = false, Default = "0")]
        public bool GestionDiffere { get; set; }
        /// <summary>
        /// Gestion d'engagement
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 29, IsObligatoire = false, Default = "0")]
        public bool GestionEngagement { get; set; }
        /// <summary>
        /// Gestion des intérêts multiples
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 30, IsObligatoire = false, Default = "0")]
        public bool GestionInteretMultiple { get; set; }
        /// <summary>
        /// Gestion des paliers
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 31, IsObligatoire = false, Default = "0")]
        public bool GestionPalier { get; set; }
        /// <summary>
        /// Montant de versement forcé
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 32, IsObligatoire = false, Default = "0")]
        public decimal MontantVersementForce { get; set; }
        /// <summary>
        /// Numéro d'ordre
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 33, IsObligatoire = false)]
        public int? NumeroOrdre { get; set; }
        /// <summary>
        /// Simulation
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 34, IsObligatoire = false, Default = "0")]
        public bool Simulation { get; set; }
        /// <summary>
        /// Versement forcé
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 35, IsObligatoire = false, Default = "0")]
        public bool VersementForce { get; set; }
        /// <summary>
        /// Type de paiement des intérêts
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 36, IsObligatoire = false, Default = "0")]
        public EnumTypePaiementEmprunt TypePaiementInteret { get; set; }
        /// <summary>
        /// Type des taux
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 37, IsObligatoire = false, Default = "0")]
        public EnumTypeTauxEmprunt? TypeTaux { get; set; }
        /// <summary>
        /// Paiement des intérêts en fin de mois
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 38, IsObligatoire = false, Default = "0")]
        public bool PaiementInteretFinMois { get; set; }
        /// <summary>
        /// Date du taux 1 d'intérêt
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 39, IsObligatoire = false)]
        public DateTime? DateTauxInteret1 { get; set; }
        /// <summary>
        /// Taux 1 d'intérêt
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 40, IsObligatoire = false)]
        public decimal? TauxInteret1 { get; set; }
        /// <summary>
        /// Date du taux 2 d'intérêt
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 41, IsObligatoire = false)]
        public DateTime? DateTauxInteret2 { get; set; }
        /// <summary>
        /// Taux 2 d'interêt
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 42, IsObligatoire = false)]
        public decimal? TauxInteret2 { get; set; }
        /// <summary>
        /// Date du taux 3 d'intérêt
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 43, IsObligatoire = false)]
        public DateTime? DateTauxInteret3 { get; set; }
        /// <summary>
        /// Taux 3 d'intérêt
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 44, IsObligatoire = false)]
        public decimal? TauxInteret3 { get; set; }

        /// <summary>
        /// Gestion des assurances
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 45, IsObligatoire = false, Default = "0")]
        public bool GestionAssurance { get; set; }
        /// <summary>
        /// Date de première échéance d'assurance
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 46, IsObligatoire = false)]
        public DateTime? Date1ereEcheanceAssurance { get; set; }
        /// <summary>
        /// Périodicité des assurances
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 47, IsObligatoire = false)]
        public EnumPeriodiciteEmprunt? PeriodiciteAssurance { get; set; }
        /// <summary>
        /// Assurance incluse dans le versement constant
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 48, IsObligatoire = false, Default = "0")]
        public bool AssuranceCompriseDansVerstConstant { get; set; }
        /// <summary>
        /// Base de calcul de l'assurance
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 49, IsObligatoire = false, Default = "0")]
        public EnumBaseCalculEmprunt BaseCalculAssurance { get; set; }
        /// <summary>
        /// Numéro du jour de paiement des échéance d'assurance
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 50, IsObligatoire = false, Default = "0")]
        public int JourPaiementAssurance { get; set; }
        /// <summary>
        /// Type de paiement des échéances d'assurance
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 51, IsObligatoire = false, Default = "0")]
        public EnumTypePaiementEmprunt? TypePaiementAssurance { get; set; }
        /// <summary>
        /// Date du taux 1 d'assurance
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 52, IsObligatoire = false)]
        public DateTime? DateTauxAssurance1 { get; set; }
        /// <summary>
        /// Taux 1 d'assurance 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 53, IsObligatoire = false)]
        public decimal? TauxAssurance1 { get; set; }
        /// <summary>
        /// Montant 1 d'assurance 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 54, IsObligatoire = false)]
        public decimal? MontantAssurance1 { get; set; }
        /// <summary>
        /// Date du taux 2 d'assurance 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 55, IsObligatoire = false)]
        public DateTime? DateTauxAssurance2 { get; set; }
        /// <summary>
        /// Taux 2 d'assurance 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 56, IsObligatoire = false)]
        public decimal? TauxAssurance2 { get; set; }
        /// <summary>
        /// Montant 2 d'assurance 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 57, IsObligatoire = false)]
        public decimal? MontantAssurance2 { get; set; }
        /// <summary>
        /// Date du taux 3 d'assurance 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 58, IsObligatoire = false)]
        public DateTime? DateTauxAssurance3 { get; set; }
        /// <summary>
        /// Taux 3 d'assurance 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 59, IsObligatoire = false)]
        public decimal? TauxAssurance3 { get; set; }
        /// <summary>
        /// Montant 3 d'assurance 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 60, IsObligatoire = false)]
        public decimal? MontantAssurance3 { get; set; }

        /// <summary>
        /// Gestion des frais
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 61, IsObligatoire = false, Default = "0")]
        public bool GestionFrais { get; set; }
        /// <summary>
        /// Type de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 62, IsObligatoire = false, MaxLength = 30)]
        public string TypeFrais { get; set; }
        /// <summary>
        /// Date de première échéance de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 63, IsObligatoire = false)]
        public DateTime? Date1ereEcheanceFrais { get; set; }
        /// <summary>
        /// Périodicité des frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 64, IsObligatoire = false)]
        public EnumPeriodiciteEmprunt? PeriodiciteFrais { get; set; }
        /// <summary>
        /// Base de calcul des frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 65, IsObligatoire = false, Default = "0")]
        public EnumBaseCalculEmprunt BaseCalculFrais { get; set; }
        /// <summary>
        /// Frais compris dans versement constant 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 66, IsObligatoire = false, Default = "0")]
        public bool FraisComprisDansVerstConstant { get; set; }
        /// <summary>
        /// Type de paiement des frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 67, IsObligatoire = false, Default = "0")]
        public EnumTypePaiementEmprunt? TypePaiementFrais { get; set; }
        /// <summary>
        /// Numéro du jour de paiement des échéances de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 68, IsObligatoire = false, Default = "0")]
        public int JourPaiementFrais { get; set; }
        /// <summary>
        /// Date du taux 1 de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 69, IsObligatoire = false)]
        public DateTime? DateTauxFrais1 { get; set; }
        /// <summary>
        /// Taux 1 de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 70, IsObligatoire = false)]
        public decimal? TauxFrais1 { get; set; }
        /// <summary>
        /// Montant 1 de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 71, IsObligatoire = false)]
        public decimal? MontantFrais1 { get; set; }
        /// <summary>
        /// Date du taux 2 de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 72, IsObligatoire = false)]
        public DateTime? DateTauxFrais2 { get; set; }
        /// <summary>
        /// Taux 2 de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 73, IsObligatoire = false)]
        public decimal? TauxFrais2 { get; set; }
        /// <summary>
        /// Montant 2 de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 74, IsObligatoire = false)]
        public decimal? MontantFrais2 { get; set; }
        /// <summary>
        /// Date du taux 3 de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 75, IsObligatoire = false)]
        public DateTime? DateTauxFrais3 { get; set; }
        /// <summary>
        /// Taux 3 de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 76, IsObligatoire = false)]
        public decimal? TauxFrais3 { get; set; }
        /// <summary>
        /// Montant 3 de frais 
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.ComptaGenerale.Common.Imports.Import(Order = 77, IsObligatoire = false)]
        public decimal? MontantFrais3 { get; set; }

        /// <summary>
        /// Liste des taux de frais
        /// </summary>
        [DataMember]
        public List<TauxFraisEmpruntImport> TauxFrais { get; set; }
        /// <summary>
        /// Liste des taux d'intérêt
        /// </summary>
        [DataMember]
        public List<TauxInteretEmpruntImport> TauxInterets { get; set; }
        /// <summary>
        /// Liste des taux d'assurance
        /// </summary>
        [DataMember]
        public List<TauxAssuranceEmpruntImport> TauxAssurances { get; set; }

        /// <summary>
        /// Liste des échéances
        /// </summary>
        [DataMember]
        public List<EcheanceEmpruntImport> Echeances { get; set; }

        /// <summary>
        /// Liste des déblocages
        /// </summary>
        [DataMember]
        public List<DeblocageEmpruntImport> Deblocages { get; set; }

        /// <summary>
        /// Charges de début
        /// </summary>
        [DataMember]
        public ChargeDebutEmpruntImport ChargesDebut { get; set; }

        /// <summary>
        /// Liste des analytiques
        /// </summary>
        [DataMember]
        public List<AnalytiqueImport> Analytiques { get; set; }

        /// <summary>
        /// Liste des pieces jointes
        /// </summary>
        [DataMember]
        public List<PieceJointeImport> PiecesJointes { get; set; }
    }
}
