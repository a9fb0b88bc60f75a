using System;
using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Lookups.Internal;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissance
{
	public class LibelleAutomatiqueView : EntityViewBase<LibelleAutomatique>
	{
		public LibelleAutomatiqueView()
		{
			LibelleAutomatiqueViewInstance.SetDefaultValues += LibelleAutomatiqueViewInstance_SetDefaultValues;
			LibelleComplementaireView.LibelleComplementaireViewInstance.SetDefaultValues += LibelleComplementaireViewInstance_SetDefaultValues;
			UILookupModuleBase<CompteIntervalleLookupModule, Comptes.Compte, Comptes.Views.CompteView, string, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[CodeCptTresorerieProperty].Initialize += LibelleAutomatiqueView_Initialize;
			UILookupModuleBase<CompteIntervalleLookupModule, Comptes.Compte, Comptes.Views.CompteView, string, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[CodeCompteEngagementProperty].Initialize += LibelleAutomatiqueView_Initialize;
			UILookupModuleBase<CompteIntervalleLookupModule, Comptes.Compte, Comptes.Views.CompteView, string, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[CodeCptAutresJournauxProperty].Initialize += LibelleAutomatiqueView_Initialize;
			UILookupModuleBase<JournalIntervalleLookupModule, Journaux.Journal, Journaux.Views.JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[CodeJournalProperty].Initialize += LibelleAutomatiqueView_Initialize;
			LibellePieceProperty.MaxLength = 30;
			CodeOperationProperty.MaxLength = 3;
            CodeOperationSEPAProperty.MaxLength = 3;
			LibelleMouvementProperty.MaxLength = 30;
			NumeroMouvementProperty.MaxLength = 8;
			CodeCptAutresJournauxProperty.MaxLength = 12;
			CodeCptTresorerieProperty.MaxLength = 12;
			CodeCompteEngagementProperty.MaxLength = 12;
			CodeJournalProperty.MaxLength = 5;
			LibelleReconnaissanceProperty.MaxLength = 80;
            NumeroOperationProperty.MaxLength = 80;
            CodeEtablissementProperty.MaxLength = 80;

			MontantMiniProperty.FixedInteger = true;
			MontantMiniProperty.FixedDecimal = true;
			MontantMaxiProperty.FixedInteger = true;
			MontantMaxiProperty.FixedDecimal = true;

			short nombreDecimalesArrondiMontant = ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant;
			string formatTextAvecDecimales = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, nombreDecimalesArrondiMontant);

			MontantMiniProperty.FormatText = formatTextAvecDecimales;
			MontantMaxiProperty.FormatText = formatTextAvecDecimales;

            if (nombreDecimalesArrondiMontant > 0)
            {
                MontantMiniProperty.IncrementStep = 1 / System.Math.Pow(10, nombreDecimalesArrondiMontant);
                MontantMaxiProperty.IncrementStep = 1 / System.Math.Pow(10, nombreDecimalesArrondiMontant);
            }
            else
            {
                MontantMiniProperty.IncrementStep = 1;
                MontantMaxiProperty.IncrementStep = 1;
            }

			CategorieAlimenteeIdProperty.Changed += CategorieAlimenteeIdProperty_Changed;
			CategorieDetecteeIdProperty.Changed += CategorieDetecteeIdProperty_Changed;

		}

		private static void CategorieAlimenteeIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LibelleAutomatique, LibelleAutomatiqueView, Guid?> e)
		{
			if (e.CurrentValue.HasValue)
			{
				if (!e.EntityView.CategorieDetecteeId.HasValue)
				{
					e.EntityView.CategorieDetecteeId = e.CurrentValue;
				}
			}
		}
		private static void CategorieDetecteeIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LibelleAutomatique, LibelleAutomatiqueView, Guid?> e)
		{
			if (e.CurrentValue.HasValue)
			{
				if (!e.EntityView.CategorieAlimenteeId.HasValue)
				{
					e.EntityView.CategorieAlimenteeId = e.CurrentValue;
				}
			}
		}

		private void LibelleAutomatiqueViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LibelleAutomatique, LibelleAutomatiqueView> e)
		{
            if (e.NewEntity.Id.IsNullOrEmpty())
                e.NewEntity.Id = Guid.NewGuid();
			e.NewEntity.SensSaisie = TypeSoldeLibAuto.Neutre;
			e.NewEntity.TypeLibelle = TypeLibelleAuto.Mouvement;
		}

		private void LibelleComplementaireViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LibelleComplementaire, LibelleComplementaireView> e)
		{
			e.NewEntity.LibelleAutomatiqueId = Id;
		}

		private void LibelleAutomatiqueView_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<CompteLookupParams> e)
		{
			e.Params.AutoriseSaisieInexistant = true;
			e.Params.AutoriseCreationManuelle = true;
			e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
			e.Params.EstCompteObligatoire = false;

			e.Params.Filtres.FiltreCompte.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
			e.Params.Filtres.FiltreCompte.ExerciceId = ((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
		}

		private void LibelleAutomatiqueView_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<JournalLookupParams> e)
		{
			e.Params.ActiverGestionEtalon = true;
			e.Params.Filtres.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
			e.Params.Filtres.ExerciceId = ((IObjectProvider)Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
			e.Params.AutoriseCreationAutomatique = true;
			e.Params.AutoriseSaisieInexistant = true;
		}

		[DependOn("LibellesComplementaires.Count")]
		public bool ExisteLibelleCompl
		{
			get
			{
				return LibellesComplementaires != null && LibellesComplementaires.Count > 0;
			}
		}
		public bool EstEtalon
		{
			// Le domaine ou le dossier est different de ceux du module en cours
			get
			{
				if (this.Module != null &&
						(DomaineId != UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).IdDomaine || !UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).DossierId.IsEqual(DossierId)))
					return true;
				else
					return false;
			}
		}

		public string IconeOrigine
		{
			get
			{
				if (EstEtalon)
				{
					return "IconeParamLiensEtalon";
				}
				else
				{
					return string.Empty;
				}
			}
		}

		[DependOn("EstEtalon")]
		public Lanlavik.Rights.RightType DroitLibelleAuto
		{
			get
			{
				return EstEtalon ? Rights.RightType.ReadOnly : Rights.RightType.Update;
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? DomaineId
		{
			get { return GetValue<int?>(DomaineIdProperty); }
			set { SetValue<int?>(DomaineIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get { return GetValue<Guid>(DossierIdProperty); }
			set { SetValue<Guid>(DossierIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return GetValue<Guid>(IdProperty); }
			set { SetValue<Guid>(IdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NoOrdre
		{
			get { return GetValue<int?>(NoOrdreProperty); }
			set { SetValue<int?>(NoOrdreProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibellePiece
		{
			get { return GetValue<string>(LibellePieceProperty); }
			set { SetValue<string>(LibellePieceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeCptTresorerie
		{
			get { return GetValue<string>(CodeCptTresorerieProperty); }
			set { SetValue<string>(CodeCptTresorerieProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeCptAutresJournaux
		{
			get { return GetValue<string>(CodeCptAutresJournauxProperty); }
			set { SetValue<string>(CodeCptAutresJournauxProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleMouvement
		{
			get { return GetValue<string>(LibelleMouvementProperty); }
			set { SetValue<string>(LibelleMouvementProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroMouvement
		{
			get { return GetValue<string>(NumeroMouvementProperty); }
			set { SetValue<string>(NumeroMouvementProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? AlimentationCommentaireEcri
		{
			get { return GetValue<bool?>(AlimentationCommentaireEcriProperty); }
			set { SetValue<bool?>(AlimentationCommentaireEcriProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleReconnaissance
		{
			get { return GetValue<string>(LibelleReconnaissanceProperty); }
			set { SetValue<string>(LibelleReconnaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeOperation
		{
			get { return GetValue<string>(CodeOperationProperty); }
			set { SetValue<string>(CodeOperationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroOperation
		{
			get { return GetValue<string>(NumeroOperationProperty); }
			set { SetValue<string>(NumeroOperationProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeEtablissement
		{
			get { return GetValue<string>(CodeEtablissementProperty); }
			set { SetValue<string>(CodeEtablissementProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeSoldeLibAuto? SensSaisie
		{
			get { return GetValue<TypeSoldeLibAuto?>(SensSaisieProperty); }
			set { SetValue<TypeSoldeLibAuto?>(SensSaisieProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantMini
		{
			get { return GetValue<decimal?>(MontantMiniProperty); }
			set { SetValue<decimal?>(MontantMiniProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public decimal? MontantMaxi
		{
			get { return GetValue<decimal?>(MontantMaxiProperty); }
			set { SetValue<decimal?>(MontantMaxiProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeJournal
		{
			get { return GetValue<string>(CodeJournalProperty); }
			set { SetValue<string>(CodeJournalProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeLibelleAuto? TypeLibelle
		{
			get { return GetValue<TypeLibelleAuto?>(TypeLibelleProperty); }
			set { SetValue<TypeLibelleAuto?>(TypeLibelleProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<LibelleComplementaireView> LibellesComplementaires
		{
			get { return GetValue<Lanlavik.Windows.Data.ListView<LibelleComplementaireView>>(LibellesComplementairesProperty); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstCritereReconnaissance
		{
			get { return GetValue<bool?>(EstCritereReconnaissanceProperty); }
			set { SetValue<bool?>(EstCritereReconnaissanceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstLibelleSaisie
		{
			get { return GetValue<bool?>(EstLibelleSaisieProperty); }
			set { SetValue<bool?>(EstLibelleSaisieProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? CategorieDetecteeId
		{
			get { return GetValue<Guid?>(CategorieDetecteeIdProperty); }
			set { SetValue<Guid?>(CategorieDetecteeIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? CategorieAlimenteeId
		{
			get { return GetValue<Guid?>(CategorieAlimenteeIdProperty); }
			set { SetValue<Guid?>(CategorieAlimenteeIdProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeCompteEngagement
		{
			get { return GetValue<string>(CodeCompteEngagementProperty); }
			set { SetValue<string>(CodeCompteEngagementProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeOperationSEPA
		{
			get { return GetValue<string>(CodeOperationSEPAProperty); }
			set { SetValue<string>(CodeOperationSEPAProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<LibelleAutomatique, LibelleAutomatiqueView> LibelleAutomatiqueViewInstance = new EntityInstanceProperty<LibelleAutomatique, LibelleAutomatiqueView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, int?> DomaineIdProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, int?>("DomaineId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, Guid> DossierIdProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, Guid>("DossierId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, Guid> IdProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, Guid>("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, int?> NoOrdreProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, int?>("NoOrdre");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> LibellePieceProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("LibellePiece");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> CodeCptTresorerieProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("CodeCptTresorerie");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> CodeCptAutresJournauxProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("CodeCptAutresJournaux");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> LibelleMouvementProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("LibelleMouvement");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> NumeroMouvementProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("NumeroMouvement");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, bool?> AlimentationCommentaireEcriProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, bool?>("AlimentationCommentaireEcri");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> LibelleReconnaissanceProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("LibelleReconnaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> CodeOperationProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("CodeOperation");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> NumeroOperationProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("NumeroOperation");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> CodeEtablissementProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("CodeEtablissement");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, TypeSoldeLibAuto?> SensSaisieProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, TypeSoldeLibAuto?>("SensSaisie");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, decimal?> MontantMiniProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, decimal?>("MontantMini");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, decimal?> MontantMaxiProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, decimal?>("MontantMaxi");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> CodeJournalProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("CodeJournal");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, TypeLibelleAuto?> TypeLibelleProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, TypeLibelleAuto?>("TypeLibelle");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<LibelleAutomatique, LibelleAutomatiqueView, LibelleComplementaire, LibelleComplementaireView> LibellesComplementairesProperty = new EntityListProperty<LibelleAutomatique, LibelleAutomatiqueView, LibelleComplementaire, LibelleComplementaireView>("LibellesComplementaires");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, bool?> EstCritereReconnaissanceProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, bool?>("EstCritereReconnaissance");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, bool?> EstLibelleSaisieProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, bool?>("EstLibelleSaisie");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, Guid?> CategorieDetecteeIdProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, Guid?>("CategorieDetecteeId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, Guid?> CategorieAlimenteeIdProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, Guid?>("CategorieAlimenteeId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> CodeCompteEngagementProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("CodeCompteEngagement");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string> CodeOperationSEPAProperty = new EntityValueProperty<LibelleAutomatique, LibelleAutomatiqueView, string>("CodeOperationSEPA");
	}
}
