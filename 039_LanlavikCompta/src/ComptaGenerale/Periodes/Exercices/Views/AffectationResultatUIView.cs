using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik;
using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.ServiceModel;
using Lanlavik.Rights;


namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views
{
	/// <summary>
	/// View for <see cref="Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AffectationResultatUI"/>.
	/// </summary>
	
	public class AffectationResultatUIView : EntityViewBase<AffectationResultatUI>
	{
		/// <summary>
		/// Instantiate a <see cref="AffectationResultatUIView"/>.
		/// </summary>
		public AffectationResultatUIView()
		{
			AffectationResultatUIViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<AffectationResultatUI, AffectationResultatUIView>>(AffectationResultatUIViewInstance_Initialized);
			UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[CodeJournalResultatFiscalProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<JournalLookupParams>>(AffectationResultatUIView_JournalResultatFiscal_Initialize);
			UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[CodeJournalResultatGestionProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<JournalLookupParams>>(AffectationResultatUIView_JournalResultaGestion_Initialize);
			UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[CodeJournalResultatMixteProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<JournalLookupParams>>(AffectationResultatUIView_JournalResultatMixte_Initialize);
		}

		private void AffectationResultatUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<AffectationResultatUI, AffectationResultatUIView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
				return;

			BusinessResult<bool> result = ServiceProviderHelper<IClotureService>.Instance.ResultatNecessiteFiscalGestion
				(this.DossierId, this.ExerciceId);

			if (this.CheckBusinessResult(result))
				this.ResultatNecessiteFiscalGestion = result.Value;
		}

		void AffectationResultatUIView_JournalResultatMixte_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
		{
			e.Params.Filtres.ExerciceId = this.ExerciceListeJournalId;
			e.Params.Filtres.DossierId = this.DossierId;
			e.Params.ActiverGestionEtalon = true;
			e.Params.AutoriseCreationAutomatique = true;
			e.Params.AutoriseSaisieInexistant = false;
			e.Params.EstFiltreTypeJournalNonBloquant = true;
			e.Params.EstFiltreClasseJournalNonBloquant = false;

			e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture> { ClasseEcriture.Mixte };
			e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal> { TypeJournal.OD };
		}

		void AffectationResultatUIView_JournalResultaGestion_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
		{
			e.Params.Filtres.ExerciceId = this.ExerciceListeJournalId;
			e.Params.Filtres.DossierId = this.DossierId;
			e.Params.ActiverGestionEtalon = true;
			e.Params.AutoriseCreationAutomatique = true;
			e.Params.AutoriseSaisieInexistant = false;
			e.Params.EstFiltreTypeJournalNonBloquant = true;
			e.Params.EstFiltreClasseJournalNonBloquant = false;

			e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture> { ClasseEcriture.Gestion };
			e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal> { TypeJournal.OD };

		}

		void AffectationResultatUIView_JournalResultatFiscal_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
		{
			e.Params.Filtres.ExerciceId = this.ExerciceListeJournalId;
			e.Params.Filtres.DossierId = this.DossierId;
			e.Params.ActiverGestionEtalon = true;
			e.Params.AutoriseCreationAutomatique = true;
			e.Params.AutoriseSaisieInexistant = false;
			e.Params.EstFiltreTypeJournalNonBloquant = true;
			e.Params.EstFiltreClasseJournalNonBloquant = false;

			e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture> { ClasseEcriture.Fiscale };
			e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal> { TypeJournal.OD };
		}

		/// <summary>
		/// ResultatNecessiteFiscalGestion
		/// </summary>
		public bool ResultatNecessiteFiscalGestion
		{
			get { return GetValue<bool>(ResultatNecessiteFiscalGestionProperty); }
			set { SetValue(ResultatNecessiteFiscalGestionProperty, value); }
		}


		/// <summary>
		/// Visibilité droit de saisie sur les journaux mixtes
		/// </summary>
		[DependOn("EstAffectationResultat")]
		[DependOn("ResultatNecessiteFiscalGestion")]
		public Visibility VisibiliteDroitSaisieJournalMixte
		{
			get
			{
				if (this.EstAffectationResultat.HasValue)
				{
					if (this.EstAffectationResultat.Value == true && !ResultatNecessiteFiscalGestion)
						return Visibility.Visible;
				}
				return Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Visibilité droit de saisie sur les journaux fiscal et gestion
		/// </summary>
		[DependOn("EstAffectationResultat")]
		[DependOn("ResultatNecessiteFiscalGestion")]
		public Visibility VisibiliteDroitSaisieJournalFiscalGestion
		{
			get
			{
				if (this.EstAffectationResultat.HasValue)
				{
					if (this.EstAffectationResultat.Value == true && ResultatNecessiteFiscalGestion)
						return Visibility.Visible;
				}
				return Visibility.Collapsed;
			}
		}


		/// <summary>
		/// Restriction de la visibilité des informations de saisie des journaux
		/// <returns>Visibilité des informations</returns>
		/// </summary>
		[DependOn("EstAffectationResultat")]
		public Visibility VisibiliteSaisieJournaux
		{
			get
			{
				if (this.EstAffectationResultat.HasValue)
				{
					if (this.EstAffectationResultat.Value == true)
						return Visibility.Visible;
				}
				return Visibility.Collapsed;
			}
		}


		/// <summary>
		/// Retourne le libelle du journal.
		/// </summary>
		[DependOn("CodeJournalResultatGestion")]
		public string LibelleJournalGestionVVP
		{
			get
			{
				BusinessResult<Journal> journalConsulte = Module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description)
					.ChargerJournal(this.DossierId, this.ExerciceListeJournalId, this.CodeJournalResultatGestion);

				if (journalConsulte.IsSuccess && journalConsulte.Value != null)
				{
					return journalConsulte.Value.Libelle;
				}
				return string.Empty;
			}
			set
			{
				SetValue(LibelleJournalGestionVVPProperty, value);
			}
		}


		/// <summary>
		/// Retourne le libelle du journal.
		/// </summary>
		[DependOn("CodeJournalResultatFiscal")]
		public string LibelleJournalFiscalVVP
		{
			get
			{
				BusinessResult<Journal> journalConsulte = Module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description)
					.ChargerJournal(this.DossierId, this.ExerciceListeJournalId, this.CodeJournalResultatFiscal);

				if (journalConsulte.IsSuccess && journalConsulte.Value != null)
				{
					return journalConsulte.Value.Libelle;
				}
				return string.Empty;
			}
			set
			{
				SetValue(LibelleJournalFiscalVVPProperty, value);
			}
		}


		/// <summary>
		/// Retourne le libelle du journal.
		/// </summary>
		[DependOn("CodeJournalResultatMixte")]
		public string LibelleJournalMixteVVP
		{
			get
			{
				BusinessResult<Journal> journalConsulte = Module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description)
					.ChargerJournal(this.DossierId, this.ExerciceListeJournalId, this.CodeJournalResultatMixte);

				if (journalConsulte.IsSuccess && journalConsulte.Value != null)
				{
					return journalConsulte.Value.Libelle;
				}
				return string.Empty;
			}
			set
			{
				SetValue(LibelleJournalMixteVVPProperty, value);
			}
		}


		/// <summary>
		/// Valeur virtuelle permettant de vérifier les droits d'accès à la ce module
		/// </summary>
		public RightType EstAccessibleAffectationResultatsVVP
		{
			get { return GetValue<RightType>(EstAccessibleAffectationResultatsVVPProperty); }
			set { SetValue(EstAccessibleAffectationResultatsVVPProperty, value); }
		}



		/// <summary>
		/// Property <see cref="EstAffectationResultat"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstAffectationResultat { get { return GetValue<bool?>(EstAffectationResultatProperty); } set { SetValue(EstAffectationResultatProperty, value); } }

		/// <summary>
		/// Property <see cref="CodeJournalResultatMixte"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeJournalResultatMixte { get { return GetValue<string>(CodeJournalResultatMixteProperty); } set { SetValue(CodeJournalResultatMixteProperty, value); } }

		/// <summary>
		/// Property <see cref="CodeJournalResultatFiscal"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeJournalResultatFiscal { get { return GetValue<string>(CodeJournalResultatFiscalProperty); } set { SetValue(CodeJournalResultatFiscalProperty, value); } }

		/// <summary>
		/// Property <see cref="CodeJournalResultatGestion"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeJournalResultatGestion { get { return GetValue<string>(CodeJournalResultatGestionProperty); } set { SetValue(CodeJournalResultatGestionProperty, value); } }

		/// <summary>
		/// Property <see cref="ExerciceId"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceId { get { return GetValue<Guid>(ExerciceIdProperty); } set { SetValue(ExerciceIdProperty, value); } }

		/// <summary>
		/// Property <see cref="DossierId"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId { get { return GetValue<Guid>(DossierIdProperty); } set { SetValue(DossierIdProperty, value); } }

		/// <summary>
		/// Property <see cref="ExerciceListeJournalId"/>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ExerciceListeJournalId { get { return GetValue<Guid>(ExerciceListeJournalIdProperty); } set { SetValue(ExerciceListeJournalIdProperty, value); } }


		/// <summary>
		/// ResultatNecessiteFiscalGestion <see cref="T:Lanlavik.Windows.Data.Internal.ViewBase`1.ViewValueProperty`2"/>.
		/// </summary>
		public static readonly ViewBase<AffectationResultatUI>.ViewValueProperty<AffectationResultatUIView, bool> ResultatNecessiteFiscalGestionProperty =
			new ViewBase<AffectationResultatUI>.ViewValueProperty<AffectationResultatUIView, bool>("ResultatNecessiteFiscalGestion");

		/// <summary>
		/// LibelleJournalGestion. <see cref="T:Lanlavik.Windows.Data.Internal.ViewBase`1.ViewValueProperty`2"/>.
		/// </summary>
		public static readonly ViewBase<AffectationResultatUI>.ViewValueProperty<AffectationResultatUIView, string> LibelleJournalGestionVVPProperty =
			new ViewBase<AffectationResultatUI>.ViewValueProperty<AffectationResultatUIView, string>("LibelleJournalGestionVVP");


		/// <summary>
		/// LibelleJournalFiscal. <see cref="T:Lanlavik.Windows.Data.Internal.ViewBase`1.ViewValueProperty`2"/>.
		/// </summary>
		public static readonly ViewBase<AffectationResultatUI>.ViewValueProperty<AffectationResultatUIView, string> LibelleJournalFiscalVVPProperty =
			new ViewBase<AffectationResultatUI>.ViewValueProperty<AffectationResultatUIView, string>("LibelleJournalFiscalVVP");

		/// <summary>
		/// LibelleJournalMixte. <see cref="T:Lanlavik.Windows.Data.Internal.ViewBase`1.ViewValueProperty`2"/>.
		/// </summary>
		public static readonly ViewBase<AffectationResultatUI>.ViewValueProperty<AffectationResultatUIView, string> LibelleJournalMixteVVPProperty =
			new ViewBase<AffectationResultatUI>.ViewValueProperty<AffectationResultatUIView, string>("LibelleJournalMixteVVP");

		/// <summary>
		/// EstAccessibleAffectationResultatsVVP. <see cref="T:Lanlavik.Windows.Data.Internal.ViewBase`1.ViewValueProperty`2"/>.
		/// </summary>
		public static readonly ViewBase<AffectationResultatUI>.ViewValueProperty<AffectationResultatUIView, RightType> EstAccessibleAffectationResultatsVVPProperty =
			new ViewBase<AffectationResultatUI>.ViewValueProperty<AffectationResultatUIView, RightType>("EstAccessibleAffectationResultatsVVP");



		/// <summary>
		/// EstAffectationResultatProperty <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity, TEntityView, TPropertyType}"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, bool?> EstAffectationResultatProperty =
			new EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, bool?>("EstAffectationResultat");

		/// <summary>
		/// CodeJournalResultatMixteProperty <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity, TEntityView, TPropertyType}"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, string> CodeJournalResultatMixteProperty =
			new EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, string>("CodeJournalResultatMixte");

		/// <summary>
		/// CodeJournalResultatFiscalProperty <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity, TEntityView, TPropertyType}"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, string> CodeJournalResultatFiscalProperty =
			new EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, string>("CodeJournalResultatFiscal");

		/// <summary>
		/// CodeJournalResultatGestionProperty <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity, TEntityView, TPropertyType}"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, string> CodeJournalResultatGestionProperty =
			new EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, string>("CodeJournalResultatGestion");

		/// <summary>
		/// ExerciceIdProperty <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity, TEntityView, TPropertyType}"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, Guid> ExerciceIdProperty =
			new EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, Guid>("ExerciceId");

		/// <summary>
		/// DossierIdProperty <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity, TEntityView, TPropertyType}"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, Guid> DossierIdProperty =
			new EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, Guid>("DossierId");

		/// <summary>
		/// ExerciceListeJournalIdProperty <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty{TEntity, TEntityView, TPropertyType}"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, Guid> ExerciceListeJournalIdProperty =
			new EntityValueProperty<AffectationResultatUI, AffectationResultatUIView, Guid>("ExerciceListeJournalId");

		/// <summary>
		/// AffectationResultatUIViewInstance <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty{TEntity, TEntityView, TPropertyType}"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<AffectationResultatUI, AffectationResultatUIView> AffectationResultatUIViewInstance =
			new EntityInstanceProperty<AffectationResultatUI, AffectationResultatUIView>();
	}
}
