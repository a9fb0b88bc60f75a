/*
 * Flat set of settable properties describing one contract for consultation: identity, dates,
 * amounts, visa state, analytic assignments and a breakdown of charges. The class has no
 * behaviour, so whatever fills it decides every value, and nothing here checks that dates or
 * amounts agree with one another. Nullable types mark values that can be absent. Non-nullable
 * DateTime, decimal, bool and enum properties fall back to their language defaults
 * (DateTime.MinValue, 0, false, the zero enum value) when left unset. For those, a reader cannot
 * tell an unset value from a real zero or an early date.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.MoteurComptable.Contrat;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    public class ContratConsultationContratVisuel
    {
        /// <summary>
        /// Nullable bool, so it has three states: true, false, and null when no value was provided;
        /// consumers must handle the null case.
        /// </summary>
        public bool? CoefficientSIG { get; set; }

        public String CollaborateurPoseVisa { get; set; }

        public   string Commentaire { get; set; }

        public CompteContrat Compte { get; set; }

        public String CompteFournisseur { get; set; }

        public Guid? CompteFournisseurId { get; set; }

        public Guid? CompteId { get; set; }

        public Guid ContratId { get; set; }

        public DateTime? DateDebutDerniereEcheance { get; set; }

        public DateTime DateDebutPremiereEcheance { get; set; }

        public DateTime DateDerniereEcheance { get; set; }

        /// <summary>
        /// Date de la dernière échéance payée
        /// </summary>
        public DateTime? DateDernierEcheancePayees { get; set; }

        public DateTime DateModifCritereEcheancier { get; set; }

        public DateTime DateModifDescription { get; set; }

        public DateTime DateModifEcheancier { get; set; }

        public DateTime DateModifImmo { get; set; }

        public DateTime? DatePoseVisa { get; set; }

        public DateTime DatePremiereFacture { get; set; }

        public DateTime? DateRachat { get; set; }

        public DateTime DateRealisation { get; set; }

        public DateTime? DateResiliation { get; set; }

        public DateTime? DateRetraitVisa { get; set; }

        public String Etablissement { get; set; }

        public EnumEtatContrat Etat { get; set; }

        public String Groupe { get; set; }

        public bool IsContratFictif { get; set; }

        public string Libelle { get; set; }

        public Decimal? MontantAssurances { get; set; }

        public Decimal? MontantChargesExercice { get; set; }

        public Decimal? MontantChargesNettes { get; set; }

        /// <summary>
        /// Unlike most amounts here, the three cumulative totals are plain decimals that read 0
        /// when unset; no code in this class computes MontantCumulEcart from the other two.
        /// </summary>
        public Decimal MontantCumulComptabilite { get; set; }

        public Decimal MontantCumulContrat { get; set; }

        public Decimal MontantCumulEcart { get; set; }

        public Decimal? MontantEcheancesTotalite { get; set; }

        public Decimal? MontantLoyersAnterieurs { get; set; }

        public Decimal? MontantLoyersExercice { get; set; }

        public Decimal MontantOrigine { get; set; }

        public Decimal? MontantPreLoyer { get; set; }

        public Decimal? MontantPrestAnnexes { get; set; }

        public Decimal? MontantRachat { get; set; }

        public Decimal? MontantTVA { get; set; }

        public int NombrePeriodes { get; set; }

        public string Numero { get; set; }

        public int? NumeroOrdre { get; set; }

        public string OrganismeLoueur { get; set; }

        public EnumPeriodiciteContrat Periodicite { get; set; }

        public Boolean? PlafonnementDeductLoyers { get; set; }

        public decimal? PourcentageLoyerPasserEnAmort { get; set; }

        public RadicalConsultationContratVisuel Radical { get; set; }

        public string RadicalCode { get; set; }

        public Boolean? Simulation { get; set; }

        public Guid? TVAId { get; set; }

        public Boolean? TVANonRecuperable { get; set; }

        /// <summary>
        /// Null until assigned; an empty list and null are distinct states for any consumer that
        /// iterates it.
        /// </summary>
        public List<LigneAffectationAnalytique> Affectations { get; set; }

        public EnumTypeBienContrat TypeBien { get; set; }
        public Guid? AnalytiqueId { get; set; }

        public EnumTypeContrat TypeContrat { get; set; }
        public String CollaborateurRetraitVisa { get; set; }

        /// <summary>
        /// Stored independently of DatePoseVisa and DateRetraitVisa; this class does not tie the
        /// flag to those dates.
        /// </summary>
        public Boolean IsVisaPose { get; set; }
       
        public CalculContrat Cumul { get; set; }

        public DateTime? EchSuivanteDateFacture { get; set; }

        public DateTime DateModifAnalytique { get; set; }

        public DateTime? DateFactureMaximum { get; set; }

        public bool IsDetailSyntheseCharge { get; set; }

        /// <summary>
        /// Also null until assigned; IsDetailSyntheseCharge is a separate flag that this class does
        /// not keep in step with whether the list holds items.
        /// </summary>
        public List<DetailSynthese> DetailsSynthese { get; set; }
    }
}
