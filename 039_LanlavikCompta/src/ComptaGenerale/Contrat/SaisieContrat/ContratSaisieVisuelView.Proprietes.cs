using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    /// <summary>
    /// Contract view of the ContratSaisieVisuel entity used to display and edit data.
    /// </summary>
    public partial class ContratSaisieVisuelView : EntityViewBase<ContratSaisieVisuel>, IGedInterop
    {
        #region Properties
        /// <summary>
        /// Gets or sets the NombreMoisAmortissement property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public int? NombreMoisAmortissement
        {
            get { return GetValue(NombreMoisAmortissementProperty); }
            // Every setter goes through SetValue with its property descriptor instead of a backing
            // field, so the base view sees each change. Keep the descriptor paired with the
            // matching property when adding or renaming fields.
            set { SetValue(NombreMoisAmortissementProperty, value); }
        }

        /// <summary>
        /// Gets or sets the AmortissementsAnterieurs property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public decimal? AmortissementsAnterieurs
        {
            get { return GetValue(AmortissementsAnterieursProperty); }
            // A null value means no prior depreciation has been entered, which is distinct from an
            // explicit zero.
            set { SetValue(AmortissementsAnterieursProperty, value); }
        }

        /// <summary>
        /// Gets or sets the SoumiseTaxeFonciere property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public bool SoumiseTaxeFonciere
        {
            get { return GetValue(SoumiseTaxeFonciereProperty); }
            // This flag is a plain bool and has no unset state, so a new entry reads false until
            // it is set.
            set { SetValue(SoumiseTaxeFonciereProperty, value); }
        }

        /// <summary>
        /// Gets or sets the MontantValeurLocativeTaxeFonciere property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public decimal? MontantValeurLocativeTaxeFonciere
        {
            get { return GetValue(MontantValeurLocativeTaxeFonciereProperty); }
            // The rental value is nullable and can remain null even when SoumiseTaxeFonciere is
            // true. Nothing in this view ties the two fields together.
            set { SetValue(MontantValeurLocativeTaxeFonciereProperty, value); }
        }

        /// <summary>
        /// Gets or sets the DatePremiereMiseCirculationVP property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public DateTime? DatePremiereMiseCirculationVP
        {
            get { return GetValue(DatePremiereMiseCirculationVPProperty); }
            set { SetValue(DatePremiereMiseCirculationVPProperty, value); }
        }

        /// <summary>
        /// Gets or sets the NiveauCO2Emis property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public int? NiveauCO2Emis
        {
            get { return GetValue(NiveauCO2EmisProperty); }
            set { SetValue(NiveauCO2EmisProperty, value); }
        }

        /// <summary>
        /// Gets or sets the CategorieVehicule property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public EnumCategorieVehicule CategorieVehicule
        {
            get { return GetValue(CategorieVehiculeProperty); }
            // The vehicle category is not nullable, so it always holds an enum member. An unset
            // entry holds the enum's default value.
            set { SetValue(CategorieVehiculeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the PlafondAmortissementRetenuVP property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public decimal? PlafondAmortissementRetenuVP
        {
            get { return GetValue(PlafondAmortissementRetenuVPProperty); }
            // The retained depreciation ceiling is nullable, and null means no ceiling has been
            // entered.
            set { SetValue(PlafondAmortissementRetenuVPProperty, value); }
        }

        /// <summary>
        /// Gets or sets the AssujettiTVTS property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public bool AssujettiTVTS
        {
            get { return GetValue(AssujettiTVTSProperty); }
            // AssujettiTVTS is a plain bool with no unset state, so it reads false by default.
            set { SetValue(AssujettiTVTSProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Immatriculation property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public string Immatriculation
        {
            get { return GetValue(ImmatriculationProperty); }
            set { SetValue(ImmatriculationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the DateImmatriculation property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public DateTime? DateImmatriculation
        {
            get { return GetValue(DateImmatriculationProperty); }
            set { SetValue(DateImmatriculationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the PuissanceFiscale property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public int? PuissanceFiscale
        {
            get { return GetValue(PuissanceFiscaleProperty); }
            set { SetValue(PuissanceFiscaleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the SIGRetraite property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public bool SIGRetraite
        {
            get { return GetValue(SIGRetraiteProperty); }
            // SIGRetraite is a plain bool, and the coefficient below is stored separately as a
            // nullable decimal. This view does not enforce any rule linking the two.
            set { SetValue(SIGRetraiteProperty, value); }
        }

        /// <summary>
        /// Gets or sets the CoefficientSIGRetraite property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public decimal? CoefficientSIGRetraite
        {
            get { return GetValue(CoefficientSIGRetraiteProperty); }
            set { SetValue(CoefficientSIGRetraiteProperty, value); }
        }

        /// <summary>
        /// Gets the Echeances property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public ListView<EcheanceContratVisuelView> Echeances
        {
            // There is no setter, so the schedule list instance cannot be replaced through this
            // view; callers add, remove or edit the lines it contains, and bindings keep pointing
            // at the same list.
            get { return GetValue(EcheancesProperty); }
        }

        /// <summary>
        /// Gets the LignesAmortissement property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public ListView<LigneAmortissementContratVisuelView> LignesAmortissement
        {
            // The depreciation lines follow the same rule as Echeances: the list is read-only as a
            // reference and is changed only through its contents.
            get { return GetValue(LignesAmortissementProperty); }
        }

        /// <summary>
        /// Gets the ModalitesPaiementLoyers property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public ListView<ModalitePaiementLoyerVisuelView> ModalitesPaiementLoyers
        {
            // The rent payment terms list is get-only, so a new set of terms must be loaded into
            // this instance rather than assigned.
            get { return GetValue(ModalitesPaiementLoyersProperty); }
        }

        /// <summary>
        /// Gets the Affectations property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public ListView<LigneAffectationAnalytiqueView> Affectations
        {
            // The analytic allocations list is get-only, like the other collections here, so any
            // code that rebuilds allocations must fill the existing list.
            get { return GetValue(AffectationsProperty); }
        }

        /// <summary>
        /// Gets or sets the Etablissement property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public string Etablissement
        {
            get { return GetValue(EtablissementProperty); }
            set { SetValue(EtablissementProperty, value); }
        }

        /// <summary>
        /// Gets or sets the ExerciceId property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public Guid? ExerciceId
        {
            get { return GetValue(ExerciceIdProperty); }
            // ExerciceId and Exercice are stored as two independent values. Setting one does not
            // update the other here, so callers must keep them consistent.
            set { SetValue(ExerciceIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Exercice property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public int? Exercice
        {
            get { return GetValue(ExerciceProperty); }
            set { SetValue(ExerciceProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Provenance property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public EnumProvenanceContrat? Provenance
        {
            get { return GetValue(ProvenanceProperty); }
            // The origin is nullable, unlike CategorieVehicule, so an entry can carry no origin at
            // all.
            set { SetValue(ProvenanceProperty, value); }
        }

        /// <summary>
        /// Gets or sets the TVAId property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public Guid? TVAId
        {
            get { return GetValue(TVAIdProperty); }
            set { SetValue(TVAIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Marque property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public string Marque
        {
            get { return GetValue(MarqueProperty); }
            set { SetValue(MarqueProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Genre property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public string Genre
        {
            get { return GetValue(GenreProperty); }
            set { SetValue(GenreProperty, value); }
        }

        /// <summary>
        /// Gets or sets the TypeCarrosserie property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public string TypeCarrosserie
        {
            get { return GetValue(TypeCarrosserieProperty); }
            set { SetValue(TypeCarrosserieProperty, value); }
        }

        /// <summary>
        /// Gets or sets the DenominationCommerciale property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public string DenominationCommerciale
        {
            get { return GetValue(DenominationCommercialeProperty); }
            set { SetValue(DenominationCommercialeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the VehiculeRemplaceId property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public Guid? VehiculeRemplaceId
        {
            get { return GetValue(VehiculeRemplaceIdProperty); }
            // VehiculeRemplaceId and VehiculeRemplacementId are separate nullable references.
            // Either one, both or neither may be set.
            set { SetValue(VehiculeRemplaceIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the VehiculeRemplacementId property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public Guid? VehiculeRemplacementId
        {
            get { return GetValue(VehiculeRemplacementIdProperty); }
            set { SetValue(VehiculeRemplacementIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the ObjetReceptionIntraCommunautaire property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public bool ObjetReceptionIntraCommunautaire
        {
            get { return GetValue(ObjetReceptionIntraCommunautaireProperty); }
            // This flag is a plain bool with no unset state, so it reads false by default.
            set { SetValue(ObjetReceptionIntraCommunautaireProperty, value); }
        }

        /// <summary>
        /// Gets or sets the SourceEnergie property value for the ContratSaisieVisuel contract entity.
        /// </summary>
        public EnumSourceEnergieVehicule? SourceEnergie
        {
            get { return GetValue(SourceEnergieProperty); }
            // The energy source is nullable, so null means no source has been chosen, which is
            // distinct from any enum member.
            set { SetValue(SourceEnergieProperty, value); }
        }
        #endregion Properties
    }
}
