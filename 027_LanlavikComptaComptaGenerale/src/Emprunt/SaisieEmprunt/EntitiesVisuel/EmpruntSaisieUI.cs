/*
 * Defines the data shapes used when entering a loan, with EmpruntSaisieVisuel as the root record.
 * That record keeps scalar settings and flags, and holds lists of the smaller row types:
 * instalments, interest and extended rates, steps and capital releases. The many Id/Libelle
 * classes pair an enum or Guid with a label, so the root record can store only the enum value or
 * identifier. Most entry values are nullable, so an empty input stays distinct from zero. The
 * other classes are parameter objects and small date or amount carriers used alongside the root
 * record. No type here has behaviour, so list properties start null and must be created before
 * rows are added.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel
{
    /// <summary>
    /// Lookup row with a Guid key and short code; EmpruntSaisieVisuel.Associe is a nullable Guid,
    /// so a loan may have no associate.
    /// </summary>
    public class AssocieSaisieVisuel
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
    }

    /// <summary>
    /// Pairs an enum value with its label; CategorieSaisieVisuel, ModeAmortissementSaisieVisuel,
    /// PeriodiciteSaisieVisuel and the other Id/Libelle classes below follow this same shape for
    /// their own enums.
    /// </summary>
    public class BaseCalculSaisieVisuel
    {
        public EnumBaseCalculEmprunt Id { get; set; }
        public string Libelle { get; set; }
    }

    public class CategorieSaisieVisuel
    {
        public EnumCategorieEmprunt Id { get; set; }
        public string Libelle { get; set; }
    }

    public class CompteGeneralSaisieVisuel
    {
        public Guid Id { get; set; }
        public string Compte { get; set; }
        public string Libelle { get; set; }
    }

    /// <summary>
    /// Both values are nullable, so a release row can exist with a missing date or amount, and code
    /// summing Montant must skip or reject nulls.
    /// </summary>
    public class DeblocageCapitalSaisieVisuel
    {
        public Guid Id { get; set; }
        public DateTime? Date { get; set; }
        public decimal? Montant { get; set; }
    }

    /// <summary>
    /// One instalment row: every date and amount is nullable, while Statut and Verrouillage are
    /// not, so an unset Statut is the enum's default member and Verrouillage is false.
    /// </summary>
    public class EcheanceSaisieVisuel
    {
        public Guid Id { get; set; }
        public DateTime? DateOrigine { get; set; }
        public int? NumeroOrdre { get; set; }
        public DateTime? DateEcheance { get; set; }
        public decimal? Taux { get; set; }
        public decimal? MontantCapitalInitial { get; set; }
        public decimal? MontantVersementConstant { get; set; }
        public decimal? MontantCapital { get; set; }
        public decimal? MontantInterets { get; set; }
        public decimal? MontantAssurance { get; set; }
        public decimal? MontantAutresFrais { get; set; }
        public decimal? MontantCapitalVerse { get; set; }
        public decimal? MontantInteretsCapitalises { get; set; }
        public EnumStatutEcheanceEmprunt Statut { get; set; }
        public bool Verrouillage { get; set; }
    }

    /// <summary>
    /// Root record for one loan; the scalar flags and enums sit beside six child lists, and nothing
    /// here links a Gestion flag to the list it concerns.
    /// </summary>
    public class EmpruntSaisieVisuel
    {
        public Guid? Associe { get; set; }
        /// <summary>
        /// These two calculation bases are non-nullable enums, so they always carry a member even
        /// before the user chooses one.
        /// </summary>
        public EnumBaseCalculEmprunt BaseCalculAssurance { get; set; }
        public EnumBaseCalculEmprunt BaseCalculAutresFrais { get; set; }
        public bool CapitalisationFinDiffere { get; set; }
        public EnumCategorieEmprunt Categorie { get; set; }
        public string Commentaires { get; set; }
        /// <summary>
        /// Compte holds only an account identifier, while CptAttente and CptBanque below hold whole
        /// account objects; nothing here keeps them in step.
        /// </summary>
        public Guid? Compte { get; set; }
        public bool CompteAttenteIndividualise { get; set; }
        public decimal? CumulInitialInterets { get; set; }
        public DateTime? Date1ereEcheanceAssurance { get; set; }
        public DateTime? Date1ereEcheanceAutresFrais { get; set; }
        public DateTime? Date1ereEcheanceCapital { get; set; }
        public DateTime? Date1ereEcheanceInterets { get; set; }
        public DateTime? DateFinDernierExerciceClos { get; set; }
        public DateTime? DateModifAnalytique { get; set; }
        public DateTime? DateModifCriteresEcheancier { get; set; }
        public DateTime? DateModifDescription { get; set; }
        public DateTime? DateModifEcheancier { get; set; }
        public DateTime? DateRealisation { get; set; }
        public DateTime? DateReferenceVisaEmprunt { get; set; }
        public DateTime? DateReferenceVisaModuleEmprunt { get; set; }
        /// <summary>
        /// EntiteObjet carries a full ObjetEmprunt while Objet holds only a nullable Guid, so the
        /// two can disagree unless the filling code sets both.
        /// </summary>
        public ObjetEmprunt EntiteObjet { get; set; }
        public Guid ExerciceId { get; set; }
        public decimal? FraisDossier { get; set; }
        public bool GestionAssurances { get; set; }
        public bool GestionAutresFrais { get; set; }
        public bool GestionDeblocagesCapital { get; set; }
        public bool GestionDetailsInterets { get; set; }
        public bool GestionDiffere { get; set; }
        public bool GestionEngagements { get; set; }
        public bool GestionInteretsMultiples { get; set; }
        public bool GestionPaliers { get; set; }
        public string Groupe { get; set; }
        /// <summary>
        /// Marks Id as the record's key.
        /// </summary>
        [Key]
        public Guid Id { get; set; }
        public bool InclusionAssuranceVersementConstant { get; set; }
        public bool InclusionAutresFraisVersementConstant { get; set; }
        public bool InteretsNonDeductibles { get; set; }
        public int? JourPaiementAssurance { get; set; }
        public int? JourPaiementAutresFrais { get; set; }
        public string Libelle { get; set; }
        public EnumModeAmortissementEmprunt ModeAmortissement { get; set; }
        public EnumModeRemboursementEmprunt ModeRemboursement { get; set; }
        public decimal? MontantEmprunte { get; set; }
        public decimal? MontantVersementForce { get; set; }
        public int? NombrePeriodes { get; set; }
        public int? NombrePeriodesDiffere { get; set; }
        public List<LigneAffectationAnalytique> Affectations { get; set; }
        public string Numero { get; set; }
        public int? NumeroOrdre { get; set; }
        public Guid? Objet { get; set; }
        public string OrganismePreteur { get; set; }
        public bool PaiementFinMois { get; set; }
        /// <summary>
        /// The three periodicities are nullable enums, unlike the non-nullable enums around them,
        /// so "not chosen" is expressible here.
        /// </summary>
        public EnumPeriodiciteEmprunt? Periodicite { get; set; }
        public EnumPeriodiciteEmprunt? PeriodiciteAssurance { get; set; }
        public EnumPeriodiciteEmprunt? PeriodiciteAutresFrais { get; set; }
        public decimal? PourcentageDeductibilite { get; set; }
        public bool PropPourForcerCancelEtSave { get; set; }
        public EnumProvenanceEmprunt Provenance { get; set; }
        public bool Simulation { get; set; }
        public string TypeAutresFrais { get; set; }
        public EnumTypeDiffereEmprunt TypeDiffere { get; set; }
        public EnumTypePaiementEmprunt TypePaiementAssurance { get; set; }
        public EnumTypePaiementEmprunt TypePaiementAutresFrais { get; set; }
        public EnumTypePaiementEmprunt TypePaiementInterets { get; set; }
        public EnumTypeTauxEmprunt TypeTaux { get; set; }
        /// <summary>
        /// Nullable, unlike the other flags, so it has three states: null, true or false.
        /// </summary>
        public bool? VersementForce { get; set; }
        /// <summary>
        /// Instalment rows use EcheanceSaisieVisuel; insurance and other-fees rates share
        /// TauxEtenduSaisieVisuel, which adds a Montant to the plain rate shape used by
        /// TauxInterets.
        /// </summary>
        public List<EcheanceSaisieVisuel> Echeancier { get; set; }
        public List<TauxEtenduSaisieVisuel> TauxAssurances { get; set; }
        public List<PalierSaisieVisuel> Paliers { get; set; }
        public List<TauxSaisieVisuel> TauxInterets { get; set; }
        public List<DeblocageCapitalSaisieVisuel> DeblocagesCapital { get; set; }
        public List<TauxEtenduSaisieVisuel> TauxAutresFrais { get; set; }
        public CptGeneralVisuel CptAttente { get; set; }
        public CptGeneralVisuel CptBanque { get; set; }


    }

    public class GroupeSaisieVisuel
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Libelle { get; set; }
    }

    public class ModeAmortissementSaisieVisuel
    {
        public EnumModeAmortissementEmprunt Id { get; set; }
        public string Libelle { get; set; }
    }

    public class ModeRemboursementSaisieVisuel
    {
        public EnumModeRemboursementEmprunt Id { get; set; }
        public string Libelle { get; set; }
    }

    /// <summary>
    /// Opts into data-contract serialization, so only the two members marked DataMember are
    /// written; it is the only class in this file that does so.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ObjetEmpruntSaisieVisuel
    {
        /// <summary>
        /// Id is a nullable Guid here, matching the type of EmpruntSaisieVisuel.Objet rather than
        /// the non-nullable keys of the other lookups.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [Key]
        public Guid? Id { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Libelle { get; set; }
    }

    /// <summary>
    /// The loan record stores its lender as a plain string, not as this Guid, so a link to a row
    /// here goes through Code or Libelle.
    /// </summary>
    public class OrganismePreteurSaisieVisuel
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Libelle { get; set; }
    }

    /// <summary>
    /// Same date-and-amount shape as DeblocageCapitalSaisieVisuel, with both values nullable.
    /// </summary>
    public class PalierSaisieVisuel
    {
        public Guid Id { get; set; }
        public DateTime? Date { get; set; }
        public decimal? Montant { get; set; }
    }

    /// <summary>
    /// Bundles a loan entity with its visa records and exercise identifiers, plus three change
    /// flags that default to false until a caller sets them.
    /// </summary>
    public class ParametreModificationEmpruntPourFenetreRemboursement
    {
        /// <summary>
        /// The consultation exercise is given by a nullable integer code, while the analytical
        /// exercise is given by a Guid.
        /// </summary>
        public int? CodeExerciceConsultation { get; set; }
        public bool EmpruntHorsEcheancierEstModifie { get; set; }
        public bool CompteEmpruntEstModifie { get; set; }
        public bool EcheancierEstModifie { get; set; }
        public Emprunt Emprunt { get; set; }
        public VisaEntite VisaEmprunt { get; set; }
        public VisaModule VisaModule { get; set; }
        public Guid ExerciceAnalytiqueId { get; set; }
    }

    /// <summary>
    /// Compte is a string here but a nullable Guid in EmpruntSaisieVisuel, so values passing
    /// between the two need a lookup; SuccesEnregistrement stays false unless set.
    /// </summary>
    public class ParametresSaisieEmprunt
    {
        public bool SaisieGroupee { get; set; }
        public string OrganismePreteur { get; set; }
        public string Libelle { get; set; }
        public string Numero { get; set; }
        public string Compte { get; set; }
        public DateTime? DateRealisation { get; set; }
        public decimal? MontantEmprunte { get; set; }
        public bool SimulationEstCochee { get; set; }
        public bool SimulationEstModifiable { get; set; }
        public bool SuccesEnregistrement { get; set; }
    }

    public class PeriodiciteSaisieVisuel
    {
        public EnumPeriodiciteEmprunt Id { get; set; }
        public string Libelle { get; set; }
    }

    /// <summary>
    /// Holds engine-side EcheanceEmprunt entities rather than EcheanceSaisieVisuel rows, under one
    /// non-nullable date.
    /// </summary>
    public class RecalculEcheancierSaisieVisuel
    {
        public DateTime Date { get; set; }
        public List<EcheanceEmprunt> Echeances { get; set; }
    }

    public class RemboursementParAnticipationSaisieVisuel
    {
        public DateTime DateEcheance { get; set; }
        public decimal Solde { get; set; }
    }

    /// <summary>
    /// DateEcheance is required while DatePrelevement is nullable, so a row may have no separate
    /// collection date.
    /// </summary>
    public class ReportEcheanceSaisieVisuel
    {
        public DateTime DateEcheance { get; set; }
        public DateTime? DatePrelevement { get; set; }
    }

    public class StatutEcheanceSaisieVisuel
    {
        public EnumStatutEcheanceEmprunt Id { get; set; }
        public string Libelle { get; set; }
    }

    public class TauxEtenduSaisieVisuel
    {
        public Guid Id { get; set; }
        public DateTime? Date { get; set; }
        public decimal? Taux { get; set; }
        public decimal? Montant { get; set; }
    }

    public class TauxSaisieVisuel
    {
        public Guid Id { get; set; }
        public DateTime? Date { get; set; }
        public decimal? Taux { get; set; }
    }

    public class TypeDiffereSaisieVisuel
    {
        public EnumTypeDiffereEmprunt Id { get; set; }
        public string Libelle { get; set; }
    }

    public class TypePaiementSaisieVisuel
    {
        public EnumTypePaiementEmprunt Id { get; set; }
        public string Libelle { get; set; }
    }

    public class TypeTauxSaisieVisuel
    {
        public EnumTypeTauxEmprunt Id { get; set; }
        public string Libelle { get; set; }
    }
}
