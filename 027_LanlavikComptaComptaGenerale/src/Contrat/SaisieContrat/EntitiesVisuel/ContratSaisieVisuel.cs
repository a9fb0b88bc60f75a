/*
 * Editable model of a whole contract on its entry screen. It covers the lease terms, the optional
 * fixed-asset and vehicle data, analytic assignments, and child lists of due dates, depreciation
 * lines and rent payment terms. Most value types are nullable, so an empty field stays null
 * instead of becoming 0 or DateTime.MinValue. The booleans, TypeBien, Provenance and
 * CategorieVehicule are the exceptions. The nested Propriete class turns member names into string
 * constants.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel
{
    public class ContratSaisieVisuel
    {
        /// <summary>
        /// Id is nullable, unlike the consultation view's ContratId, so this model can exist
        /// without an identifier.
        /// </summary>
        [Key]
        public Guid? Id { get; set; }
        public bool Simulation { get; set; }
        public EnumTypeContrat? TypeContrat { get; set; }
        public string OrganismeLoueur { get; set; }
        public string Libelle { get; set; }
        public decimal? MontantOrigine { get; set; }
        public bool TVANonRecuperable { get; set; }
        public decimal? MontantTVA { get; set; }
        public Guid? CompteContratId { get; set; }
        /// <summary>
        /// Non-nullable, so a fresh instance carries the zero value of EnumTypeBienContrat rather
        /// than having no choice.
        /// </summary>
        public EnumTypeBienContrat TypeBien { get; set; }
        public bool PlafonnementDeductabiliteLoyers { get; set; }
        public string Numero { get; set; }
        public DateTime? DateRealisation { get; set; }
        public int? NumeroOrdre { get; set; }
        /// <summary>
        /// The supplier account appears both as the NumeroCompteFournisseur string and as the
        /// nullable CompteFournisseurId Guid; these are separate properties.
        /// </summary>
        public string NumeroCompteBanque { get; set; }
        public string NumeroCompteFournisseur { get; set; }
        public Guid? CompteFournisseurId { get; set; }
        public string Groupe { get; set; }
        /// <summary>
        /// Both are nullable here, while the consultation view holds them as non-nullable, so an
        /// empty period count is null rather than 0.
        /// </summary>
        public EnumPeriodiciteContrat? Periodicite { get; set; }
        public int? NombrePeriodes { get; set; }
        public DateTime? DatePremiereFacture { get; set; }
        public bool AmortirEcheance1DureeTotale { get; set; }
        public DateTime? DateDebutPremierePeriodeLoyer { get; set; }
        public decimal? MontantRachat { get; set; }
        public DateTime? DateRachat { get; set; }
        public DateTime? DateResiliation { get; set; }
        public bool FinPeriodeFinMois { get; set; }
        public string Commentaire { get; set; }
        public string CompteImmobilisation { get; set; }
        public DateTime? DateAcquisition { get; set; }
        public bool EstNonAmortissable { get; set; }
        public decimal? MontantAmortissement { get; set; }
        public DateTime? DateDebutAmortissement { get; set; }
        /// <summary>
        /// Each duration is given as two separate nullable counts, years and months, for both the
        /// full depreciation period and the remaining one.
        /// </summary>
        public int? NombreAnneeAmortissement { get; set; }
        public int? NombreMoisAmortissement { get; set; }
        public decimal? AmortissementsAnterieurs { get; set; }
        public int? NombreAnneeRestantAmortir { get; set; }
        public int? NombreMoisRestantAmortir { get; set; }
        public bool SoumiseTaxeFonciere { get; set; }
        public decimal? MontantValeurLocativeTaxeFonciere { get; set; }
        public DateTime? DatePremiereMiseCirculationVP { get; set; }
        public int? NiveauCO2Emis { get; set; }
        public decimal? PlafondAmortissementRetenuVP { get; set; }
        public bool AssujettiTVTS { get; set; }
        public string Immatriculation { get; set; }
        public DateTime? DateImmatriculation { get; set; }
        public int? PuissanceFiscale { get; set; }
        /// <summary>
        /// The coefficient is nullable and separate from the SIGRetraite flag; this class does not
        /// require one when the other is set.
        /// </summary>
        public bool SIGRetraite { get; set; }
        public decimal? CoefficientSIGRetraite { get; set; }
        public Guid? TVAId { get; set; }
        public List<LigneAffectationAnalytique> Affectations { get; set; }
        public String Etablissement { get; set; }
        /// <summary>
        /// The exercise appears twice, as a Guid reference and as an integer; these are separate
        /// properties that this class does not keep in step.
        /// </summary>
        public Guid? ExerciceId { get; set; }
        public Int32? Exercice { get; set; }
        public EnumProvenanceContrat Provenance { get; set; }
        /// <summary>
        /// The four modification stamps are nullable here, whereas ContratConsultationContratVisuel
        /// holds its similarly named stamps as non-nullable DateTime, so copying a null one across
        /// needs a fallback.
        /// </summary>
        public DateTime? DateModifCriteresEcheancier { get; set; }
        public DateTime? DateModifDescription { get; set; }
        public DateTime? DateModifEcheancier { get; set; }
        public DateTime? DateModifImmobilisation { get; set; }
        public bool ObjetReceptionIntraCommunautaire { get; set; }
        public EnumSourceEnergieVehicule? SourceEnergie { get; set; }
        public Guid? VehiculeRemplaceId { get; set; }
        public Guid? VehiculeRemplacementId { get; set; }
        public string Marque { get; set; }
        public string Genre { get; set; }
        public string TypeCarrosserie { get; set; }
        public string DenominationCommerciale { get; set; }
        /// <summary>
        /// The three child lists start as null, so code that adds to them must assign a list first.
        /// </summary>
        public List<EcheanceContratVisuel> Echeances { get; set; }
        public List<LigneAmortissementContratVisuel> LignesAmortissement { get; set; }
        public List<ModalitePaiementLoyerVisuel> ModalitesPaiementLoyers { get; set; }

        /// <summary>
        /// Non-nullable, unlike SourceEnergie, so an unset category reads as the enum's zero value
        /// rather than null.
        /// </summary>
        public EnumCategorieVehicule CategorieVehicule { get; set; }

        /// <summary>
        /// Noms des propriétés, pour rattacher les violations aux champs de l'écran.
        /// </summary>
        public static class Propriete
        {
            /// <summary>
            /// nameof yields the member name as a compile-time string: AmortissementsAnterieurs
            /// gives "AmortissementsAnterieurs". Renaming a property therefore updates its
            /// constant, and removing the property breaks the build.
            /// </summary>
            public const string AmortissementsAnterieurs = nameof(ContratSaisieVisuel.AmortissementsAnterieurs);
            public const string CoefficientSIGRetraite = nameof(ContratSaisieVisuel.CoefficientSIGRetraite);
            public const string CompteContratId = nameof(ContratSaisieVisuel.CompteContratId);
            public const string DateAcquisition = nameof(ContratSaisieVisuel.DateAcquisition);
            public const string DateDebutAmortissement = nameof(ContratSaisieVisuel.DateDebutAmortissement);
            public const string DateDebutPremierePeriodeLoyer = nameof(ContratSaisieVisuel.DateDebutPremierePeriodeLoyer);
            public const string DateImmatriculation = nameof(ContratSaisieVisuel.DateImmatriculation);
            public const string DatePremiereFacture = nameof(ContratSaisieVisuel.DatePremiereFacture);
            public const string DatePremiereMiseCirculationVP = nameof(ContratSaisieVisuel.DatePremiereMiseCirculationVP);
            public const string DateRachat = nameof(ContratSaisieVisuel.DateRachat);
            public const string DateRealisation = nameof(ContratSaisieVisuel.DateRealisation);
            public const string DateResiliation = nameof(ContratSaisieVisuel.DateResiliation);
            public const string DenominationCommerciale = nameof(ContratSaisieVisuel.DenominationCommerciale);
            public const string Etablissement = nameof(ContratSaisieVisuel.Etablissement);
            public const string Genre = nameof(ContratSaisieVisuel.Genre);
            public const string Groupe = nameof(ContratSaisieVisuel.Groupe);
            public const string Immatriculation = nameof(ContratSaisieVisuel.Immatriculation);
            public const string Libelle = nameof(ContratSaisieVisuel.Libelle);
            public const string Marque = nameof(ContratSaisieVisuel.Marque);
            public const string ModalitesPaiementLoyers = nameof(ContratSaisieVisuel.ModalitesPaiementLoyers);
            public const string MontantAmortissement = nameof(ContratSaisieVisuel.MontantAmortissement);
            public const string MontantOrigine = nameof(ContratSaisieVisuel.MontantOrigine);
            /// <summary>
            /// Unlike its neighbours, this constant is a literal rather than nameof and names no
            /// property of ContratSaisieVisuel, so the compiler does not check it against any
            /// member.
            /// </summary>
            public const string MontantOrigineOngletFinancement = "MontantOrigineOngletFinancement";
            public const string MontantRachat = nameof(ContratSaisieVisuel.MontantRachat);
            public const string MontantTVA = nameof(ContratSaisieVisuel.MontantTVA);
            public const string MontantValeurLocativeTaxeFonciere = nameof(ContratSaisieVisuel.MontantValeurLocativeTaxeFonciere);
            public const string NiveauCO2Emis = nameof(ContratSaisieVisuel.NiveauCO2Emis);
            public const string NombreAnneeAmortissement = nameof(ContratSaisieVisuel.NombreAnneeAmortissement);
            public const string NombreMoisAmortissement = nameof(ContratSaisieVisuel.NombreMoisAmortissement);
            public const string NombrePeriodes = nameof(ContratSaisieVisuel.NombrePeriodes);
            public const string Numero = nameof(ContratSaisieVisuel.Numero);
            public const string NumeroOrdre = nameof(ContratSaisieVisuel.NumeroOrdre);
            public const string OrganismeLoueur = nameof(ContratSaisieVisuel.OrganismeLoueur);
            public const string Periodicite = nameof(ContratSaisieVisuel.Periodicite);
            public const string PlafondAmortissementRetenuVP = nameof(ContratSaisieVisuel.PlafondAmortissementRetenuVP);
            public const string PuissanceFiscale = nameof(ContratSaisieVisuel.PuissanceFiscale);
            public const string SourceEnergie = nameof(ContratSaisieVisuel.SourceEnergie);
            public const string TypeBien = nameof(ContratSaisieVisuel.TypeBien);
            public const string TypeCarrosserie = nameof(ContratSaisieVisuel.TypeCarrosserie);
            /// <summary>
            /// The constants cover only some properties; Simulation, TVAId and Commentaire, for
            /// instance, have no constant here to attach a violation to.
            /// </summary>
            public const string TypeContrat = nameof(ContratSaisieVisuel.TypeContrat);
        }
    }
}
