using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Import
{
    /// <summary>
    /// Classe représentant un contrat à de l'immobilisation.
    /// </summary>
    [DataContract]
    public class ContratImport
    {
        /// <summary>
        /// Compte associé au contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 1, IsObligatoire = true, MaxLength = 12)]
        public string CompteContratCpt { get; set; }

        /// <summary>
        /// Libellé ou intitulé du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 2, IsObligatoire = false, MaxLength = 30)]        
        public string Libelle { get; set; }

        /// <summary>
        /// Le numéro unique du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 3, IsObligatoire = false, MaxLength = 15)]
		public string Numero { get; set; }

        /// <summary>
        /// Montant total de base hors taxe du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 4, IsObligatoire = false)]
		public decimal? MontantOrigine { get; set; }

        /// <summary>
        /// Montant total de taxe du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 5, IsObligatoire = false)]
		public decimal? MontantTVA { get; set; }

        /// <summary>
        /// Périodicité choisie pour la facturation du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 6, IsObligatoire = true)]
		public EnumPeriodiciteContrat PeriodiciteContrat { get; set; }

        /// <summary>
        /// Le nombre de période totale du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 7, IsObligatoire = true)]
		public int NbPeriode { get; set; }

        /// <summary>
        /// La date de réalisation du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 8, IsObligatoire = true)]
		public DateTime DateRealisation { get; set; }

        /// <summary>
        /// La date de la première période de facturation du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 9, IsObligatoire = true)]
		public DateTime DateDebut1erePeriodeLoyer { get; set; }

        /// <summary>
        /// La date de la première facture à générer.
        /// </summary>
        [DataMember]
        [Import(Order = 10, IsObligatoire = true)]
		public DateTime Date1ereFacture { get; set; }

        /// <summary>
        /// La date de résiliation dans le cas d'un contrat résilié.
        /// </summary>
        [DataMember]
        [Import(Order = 11, IsObligatoire = false)]
		public DateTime? DateResiliation { get; set; }

        /// <summary>
        /// La date de rachat dans le cas d'un contrat racheté.
        /// </summary>
        [DataMember]
        [Import(Order = 12, IsObligatoire = false)]
		public DateTime? DateRachat { get; set; }

        /// <summary>
        /// Montant à payer dans le cas d'un rachat.
        /// </summary>
        [DataMember]
        [Import(Order = 13, IsObligatoire = false)]
		public decimal? MontantRachat { get; set; }

        /// <summary>
        /// 1 pour amortir l'intégralité des loyers en cours sur le premier loyer.
        /// 0 sinon.
        /// </summary>
        [DataMember]
        [Import(Order = 14, IsObligatoire = false, Default = "0")]
		public bool? AmortirEcheance1DureeTotale { get; set; }

        ///<summary>
        /// Type de bien concerné par le contrat.
        ///</summary>
        [DataMember]
        [Import(Order = 15, IsObligatoire = true, Default = "0")]
		public EnumTypeBienContrat TypeBienContrat { get; set; }

        /// <summary>
        /// Type du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 16, IsObligatoire = false)]
        public EnumTypeContrat? TypeContrat { get; set; } 

        /// <summary>
        /// Code de la fiche compte fournisseur.
        /// </summary>
        [DataMember]
        [Import(Order = 17, IsObligatoire = false, MaxLength = 12)]
		public string CompteFournisseurCode { get; set; }

        /// <summary>
        /// L'organisme loueur.
        /// </summary>
        [DataMember]
        [Import(Order = 18, IsObligatoire = false, MaxLength = 30)]
		public string OrganismeLoueur { get; set; }

        /// <summary>
        /// Code TVA du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 19, IsObligatoire = false, MaxLength = 2)]
		public string TvaCode { get; set; }

        /// <summary>
        /// Commentaire saisi par l'utilisateur à propos du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 20, IsObligatoire = false, MaxLength =255)]
		public string Commentaire { get; set; }

        /// <summary>
        /// Date de la fin d'exercice.
        /// </summary>
        [DataMember]
        [Import(Order = 21, IsObligatoire = false)]
		public DateTime? DateFinExercice { get; set; }

        /// <summary>
        /// Regroupement pour les contrats de type crédit bail.
        /// </summary>
        [DataMember]
        [Import(Order = 22, IsObligatoire = false, MaxLength = 30)]
        public string Groupe { get; set; }

        /// <summary>
        /// Numéro d'ordre du contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 23, IsObligatoire = false)]
		public int? NumeroOrdre { get; set; }

        /// <summary>
        /// Permet de savoir si le contrat est soumis au plafonnement des loyers (locations VP)
        /// </summary>
        [DataMember]
        [Import(Order = 24, IsObligatoire = false, Default = "0")]
		public bool? PlafonnementDeductLoyers { get; set; }

        /// <summary>
        /// Pourcentage des loyers à passer en compte d'amortissement.
        /// </summary>
        [DataMember]
        [Import(Order = 25, IsObligatoire = false)]
		public decimal? PourcentageLoyerPasserEnAmort { get; set; }

        /// <summary>
        /// Optional column 26 of the contract import, declared with Default "0". The Import Order
        /// sets the column position, so renumbering it shifts every later column of existing import
        /// files. The property stays nullable, so a row can still carry no value.
        /// </summary>
        [DataMember]
        [Import(Order = 26, IsObligatoire = false, Default = "0")]
		public bool? Simulation { get; set; }

        /// <summary>
        /// Permet de savoir si le contrat a une TVA non récupérable (locations VP)
        /// </summary>
        [DataMember]
        [Import(Order = 27, IsObligatoire = false, Default = "0")]
		public bool? TVANonRecuperable { get; set; }

        /// <summary>
        /// Permet de fixer volontairement la date de factu au dernier jour du mois 
        /// (sinon la date de fin de période est le dernier jour du mois du jour de la date de début de chaque période)
        /// </summary>
        [DataMember]
        [Import(Order = 28, IsObligatoire = false, Default = "0")]
		public bool? FinPeriodeFinMois { get; set; }

        /// <summary>
        /// Optional column 29, also declared with Default "0". Orders 26 to 29 run in sequence with
        /// nothing between them, so a new column must take the next free number rather than reuse
        /// one of these.
        /// </summary>
        [DataMember]
        [Import(Order = 29, IsObligatoire = false, Default = "0")]
		public bool? CoefficientSIG { get; set; }

        /// <summary>
        /// Clé de répartition de l'établissement associé au contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 30, IsObligatoire = false, MaxLength = 30)]
		public string Etablissement { get; set; }

        /// <summary>
        /// Clé de répartition de l'activité associé au contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 31, IsObligatoire = false, MaxLength = 6)]
		public string Activite { get; set; }

        /// <summary>
        /// Clé de répartition de la découpe associé au contrat.
        /// </summary>
        [DataMember]
        [Import(Order = 32, IsObligatoire = false, MaxLength = 2)]
		public string Decoupe { get; set; }

        /// <summary>        
        /// Montant de la valeur locative pour le calcul de la taxe foncière
        /// </summary>
        [DataMember]
        [Import(Order = 33, IsObligatoire = false)]
		public decimal? MontantValeurLocative { get; set; }

        /// <summary>        
        /// Indique si le contrat doit être soumis à la taxe foncière.
        /// </summary>
        [DataMember]
        [Import(Order = 34, IsObligatoire = false)]
		public bool? SoumisTaxeFonciere { get; set; }

        /// <summary>
        /// Date de paiement des acomptes sur les contrats.
        /// </summary>
        [DataMember]
        [Import(Order = 35, IsObligatoire = false)]
        public DateTime? DatePaiement { get; set; }

        /// <summary>
        /// Montant des acomptes sur les loyers pour les contrats.
        /// </summary>
        [DataMember]
        [Import(Order = 36, IsObligatoire = false)]
        public decimal? MontantLoyer { get; set; }

        /// <summary>
        /// Montant des acomptes sur les assurances pour les contrats.
        /// </summary>
        [DataMember]
        [Import(Order = 37, IsObligatoire = false)]
        public decimal? MontantAssurance { get; set; }

        /// <summary>
        /// Montant des acomptes sur les prestations annexes pour les contrats.
        /// </summary>
        [DataMember]
        [Import(Order = 38, IsObligatoire = false)]
        public decimal? MontantPrestationAnnexe { get; set; }

        /// <summary>
        /// Liste des modalités de paiement des contrats
        /// </summary>
        [DataMember]
        public List<ModalitePaiementContratImport> Modalites { get; set; }

        /// <summary>
        /// Liste des échéances des contrats
        /// </summary>
        [DataMember]
        public List<EcheanceContratImport> Echeances { get; set; }

        /// <summary>
        /// Les informations du véhicule particulier pour le contrat
        /// </summary>
        [DataMember]
        public VehiculeParticulierContratImport VehiculeParticulier { get; set; }

        /// <summary>
        /// Les informations sur les immobilisations crée à partir des contrats. 
        /// </summary>
        [DataMember]
        public ImmoContratImport ImmoContrat { get; set; }

        /// <summary>
        /// Les informations résiduelle en charges constatées d'avance en début de contrats.
        /// </summary>
        [DataMember]
        public ChargesDebutContratImport ChargeDebut { get; set; }

        /// <summary>
        /// Les informations analytiques sur les contrats.
        /// </summary>
        [DataMember]
        public List<AnalytiqueImport> Analytiques { get; set; }

        /// <summary>
        /// Les informations sur les pièces jointes des contrats.
        /// </summary>
        [DataMember]
        public List<PieceJointeImport> PiecesJointes { get; set; }
    }
}
