/*
 * Declares the per-instance fields and static property descriptors of a view over a
 * ContratSaisieVisuel entity; this part of the partial class holds no methods. The view derives
 * from EntityViewBase<ContratSaisieVisuel> and implements IGedInterop. The descriptors come in
 * several kinds from Lanlavik.Windows.Data: one EntityInstanceProperty, EntityValueProperty and
 * EntityListProperty fields matching the entity's values and child lists, and ViewValueProperty
 * fields plus one UIContextValueProperty. Each descriptor takes ContratSaisieVisuel and this view
 * type as its first two type arguments. Instance fields start at their language defaults: false, 0
 * or null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.MoteurComptable.Contrat;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
	public partial class ContratSaisieVisuelView : EntityViewBase<ContratSaisieVisuel>, IGedInterop
	{
		#region Variables locales

		/// <summary>
		/// Per-view flag that starts false on every new view; because it is an instance field, two
		/// open views never share it.
		/// </summary>
		private bool _isTabChanging;
		/// <summary>
		/// Per-view counter that starts at 0 on each new view.
		/// </summary>
		private int _compteurRafraichissementEcheancier;

		#endregion

		#region Propriétés spécifiques

		/// <summary>
		/// Unlike the other static descriptors it is neither public nor readonly, so code in any
		/// partial part of this class can reassign it. Because it is static, a reassignment is seen
		/// by every instance at once.
		/// </summary>
		private static UIContextValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EntreeComptaUIContext> ContexteEntreeComptaProperty;

		/// <summary>
		/// As a static readonly field it can be assigned only by a field initializer or the static
		/// constructor of this class, in any partial part. One descriptor object then serves all
		/// view instances.
		/// </summary>
		public static readonly ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> GestionImmoProperty;

		/// <summary>
		/// Holds a TVA reference per view, null until something assigns it.
		/// </summary>
		private TVA _entiteTVA;

		/// <summary>
		/// Nullable decimal, so null means no amount, which differs from 0. It is declared as a
		/// ViewValueProperty, unlike the EntityValueProperty MontantOrigineProperty further down.
		/// </summary>
		public static readonly ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> MontantOrigineOngletFinancementProperty;

		public static readonly ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> VisaPoseProperty;

		/// <summary>
		/// Holds a VisaEntite reference per view, null until assigned.
		/// </summary>
		private VisaEntite _dernierVisaEntite;

		/// <summary>
		/// This descriptor and the two that follow share one shape, a bool ViewValueProperty. Each
		/// value is therefore always true or false and never unset.
		/// </summary>
		public static readonly ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> EstEtapeIdentificationValideProperty;

		public static readonly ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> EstEtapeFinancementsValideProperty;

		public static readonly ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> EstEtapeAmortissementsValideProperty;

		/// <summary>
		/// The value type is a non-nullable int, so the value is always a number, with 0 as the
		/// type's default.
		/// </summary>
		public static readonly ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int> IndexOngletActifProperty;

		/// <summary>
		/// Holds an Exercice reference per view, null until assigned.
		/// </summary>
		private Exercice _exerciceCreation;

		public static readonly ViewValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> ChangementGEDProperty;

		/// <summary>
		/// Its type comes from the same Interop.Ged namespace that supplies the IGedInterop
		/// interface this view implements.
		/// </summary>
		private GedInteropEntityCollectionContainer _gedDocuments;

		#endregion

		#region Propriétés générées

		/// <summary>
		/// This is the only descriptor with just two type arguments. It refers to the
		/// ContratSaisieVisuel instance as a whole rather than to one value or list.
		/// </summary>
		public static readonly EntityInstanceProperty<ContratSaisieVisuel, ContratSaisieVisuelView> ContratSaisieVisuelViewInstance;
		/// <summary>
		/// Each EntityValueProperty pairs the entity with one value type. Nullable types such as
		/// Guid?, decimal?, DateTime? and int? can hold null for a value not set, while bool and
		/// non-nullable enum values always carry a value.
		/// </summary>
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?> IdProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> SimulationProperty;
		/// <summary>
		/// The nullable enum lets the contract type stay null, unlike TypeBienProperty below.
		/// </summary>
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumTypeContrat?> TypeContratProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> OrganismeLoueurProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> LibelleProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> MontantOrigineProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> TVANonRecuperableProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> MontantTVAProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?> CompteContratIdProperty;
		/// <summary>
		/// EnumTypeBienContrat is not nullable, so the value always holds some member; for a fresh
		/// default it is the member whose underlying value is 0.
		/// </summary>
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumTypeBienContrat> TypeBienProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> PlafonnementDeductabiliteLoyersProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> NumeroProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> DateRealisationProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?> NumeroOrdreProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> NumeroCompteBanqueProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> NumeroCompteFournisseurProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?> CompteFournisseurIdProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> GroupeProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumPeriodiciteContrat?> PeriodiciteProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?> NombrePeriodesProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> DatePremiereFactureProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> AmortirEcheance1DureeTotaleProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> DateDebutPremierePeriodeLoyerProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> MontantRachatProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> DateRachatProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> DateResiliationProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> FinPeriodeFinMoisProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> CommentaireProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> CompteImmobilisationProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> DateAcquisitionProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> EstNonAmortissableProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> MontantAmortissementProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> DateDebutAmortissementProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?> NombreAnneeAmortissementProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?> NombreMoisAmortissementProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> AmortissementsAnterieursProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> SoumiseTaxeFonciereProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> MontantValeurLocativeTaxeFonciereProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> DatePremiereMiseCirculationVPProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?> NiveauCO2EmisProperty;
		/// <summary>
		/// The vehicle category is a non-nullable enum and is never null, while
		/// SourceEnergieProperty at the end of the list is nullable.
		/// </summary>
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumCategorieVehicule> CategorieVehiculeProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> PlafondAmortissementRetenuVPProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> AssujettiTVTSProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> ImmatriculationProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, DateTime?> DateImmatriculationProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?> PuissanceFiscaleProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> SIGRetraiteProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, decimal?> CoefficientSIGRetraiteProperty;
		/// <summary>
		/// Each EntityListProperty takes an item entity type and a matching item view type. For
		/// example, EcheanceContratVisuel items go with EcheanceContratVisuelView.
		/// </summary>
		public static readonly EntityListProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EcheanceContratVisuel, EcheanceContratVisuelView> EcheancesProperty;
		public static readonly EntityListProperty<ContratSaisieVisuel, ContratSaisieVisuelView, LigneAmortissementContratVisuel, LigneAmortissementContratVisuelView> LignesAmortissementProperty;
		public static readonly EntityListProperty<ContratSaisieVisuel, ContratSaisieVisuelView, ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView> ModalitesPaiementLoyersProperty;
		/// <summary>
		/// Unlike the three lists above, whose item types come from the EntitiesVisuel namespace,
		/// this list's item types come from the Analytiques and Analytiques.Views namespaces.
		/// </summary>
		public static readonly EntityListProperty<ContratSaisieVisuel, ContratSaisieVisuelView, LigneAffectationAnalytique, LigneAffectationAnalytiqueView> AffectationsProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> EtablissementProperty;
		/// <summary>
		/// Two descriptors cover the exercise: this one is a Guid?, and the next one is an int?.
		/// Either can be null on its own.
		/// </summary>
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?> ExerciceIdProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, int?> ExerciceProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumProvenanceContrat?> ProvenanceProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?> TVAIdProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> MarqueProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> GenreProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> TypeCarrosserieProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, string> DenominationCommercialeProperty;
		/// <summary>
		/// Two separate Guid? descriptors, so each of the two vehicle links can be set or left null
		/// independently.
		/// </summary>
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?> VehiculeRemplaceIdProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, Guid?> VehiculeRemplacementIdProperty;
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, bool> ObjetReceptionIntraCommunautaireProperty;
		/// <summary>
		/// A nullable enum, so the energy source can stay unset, unlike CategorieVehiculeProperty.
		/// </summary>
		public static readonly EntityValueProperty<ContratSaisieVisuel, ContratSaisieVisuelView, EnumSourceEnergieVehicule?> SourceEnergieProperty;

		#endregion
	}
}
