namespace Lanlavik.Compta.ComptaGenerale.Editions.Journaux
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq.Expressions;
	using System.Text.RegularExpressions;
	using System.Windows;
	using System.Windows.Controls;
	using Lanlavik;
	using Lanlavik.ComponentModel;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale;
	using Lanlavik.Compta.ComptaGenerale.Editions;
	using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Editions.Views;
	using Lanlavik.Compta.ComptaGenerale.Periodes;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
	using Lanlavik.Data;
	using Lanlavik.Rights;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data.PropertyDescription;

#line default
#line hidden

	#pragma warning disable 1591

	[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public class CriteresEditionJournauxView: CriteresEditionBaseView<CriteresEditionJournaux> {
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<CriteresEditionJournaux, CriteresEditionJournauxView> CriteresEditionJournauxViewInstance = new EntityInstanceProperty<CriteresEditionJournaux, CriteresEditionJournauxView>();
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, String> CodeJournalDebutProperty = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, String>("CodeJournalDebut");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, String> CodeJournalFinProperty = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, String>("CodeJournalFin");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<EnumCriteresTriJournal>> CriteresTri1Property = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<EnumCriteresTriJournal>>("CriteresTri1");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<EnumCriteresTriJournal>> CriteresTri2Property = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<EnumCriteresTriJournal>>("CriteresTri2");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<DateTime>> DateDebutCreationProperty = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<DateTime>>("DateDebutCreation");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<DateTime>> DateDebutModificationProperty = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<DateTime>>("DateDebutModification");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<DateTime>> DateFinCreationProperty = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<DateTime>>("DateFinCreation");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<DateTime>> DateFinModificationProperty = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<DateTime>>("DateFinModification");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListPrimitiveProperty<CriteresEditionJournaux, CriteresEditionJournauxView, String> JournauxProperty = new EntityListPrimitiveProperty<CriteresEditionJournaux, CriteresEditionJournauxView, String>("Journaux");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<bool>> TriDescendantProperty = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<bool>>("TriDescendant");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, CriteresEditionTypeSelectionJx> TypeSelectionJournauxProperty = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, CriteresEditionTypeSelectionJx>("TypeSelectionJournaux");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<bool>> UniquementEcrituresAvecCommentairesProperty = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<bool>>("UniquementEcrituresAvecCommentaires");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<bool>> UnSeulJournalParPageProperty = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<bool>>("UnSeulJournalParPage");
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<Guid>> EcritureIdProperty = new EntityValueProperty<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<Guid>>("EcritureId");
		
		private static Lanlavik.ComponentModel.ObjectContext _contexte;
		
		private Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider _exerciceDataProvider;
		
		public CriteresEditionJournauxView() {
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.JournalIntervalleLookupModule.LookupEvents[JournauxProperty].Initialize += new EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.JournalLookupParams>>(this.LookupEvents_JournauxProperty_Initialize);
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.JournalIntervalleLookupModule.LookupEvents[CodeJournalDebutProperty].Initialize += new EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.JournalLookupParams>>(this.LookupEvents_JournauxProperty_Initialize);
			Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.JournalIntervalleLookupModule.LookupEvents[CodeJournalFinProperty].Initialize += new EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.JournalLookupParams>>(this.LookupEvents_JournauxProperty_Initialize);
		}
		
		[DependOn(nameof(CriteresTri1))]
		public RightType Tri2RightType {
			get {
				return this.CriteresTri1.HasValue ? RightType.None : RightType.ReadOnly;
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String CodeJournalDebut {
			get {
				return this.GetValue(CodeJournalDebutProperty);
			}
			set {
				this.SetValue(CodeJournalDebutProperty, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String CodeJournalFin {
			get {
				return this.GetValue(CodeJournalFinProperty);
			}
			set {
				this.SetValue(CodeJournalFinProperty, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.EnumCriteresTriJournal> CriteresTri1 {
			get {
				return this.GetValue(CriteresTri1Property);
			}
			set {
				this.SetValue(CriteresTri1Property, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.EnumCriteresTriJournal> CriteresTri2 {
			get {
				return this.GetValue(CriteresTri2Property);
			}
			set {
				this.SetValue(CriteresTri2Property, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.DateTime> DateDebutCreation {
			get {
				return this.GetValue(DateDebutCreationProperty);
			}
			set {
				this.SetValue(DateDebutCreationProperty, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.DateTime> DateDebutModification {
			get {
				return this.GetValue(DateDebutModificationProperty);
			}
			set {
				this.SetValue(DateDebutModificationProperty, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.DateTime> DateFinCreation {
			get {
				return this.GetValue(DateFinCreationProperty);
			}
			set {
				this.SetValue(DateFinCreationProperty, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.DateTime> DateFinModification {
			get {
				return this.GetValue(DateFinModificationProperty);
			}
			set {
				this.SetValue(DateFinModificationProperty, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public IList<String> Journaux {
			get {
				return this.GetValue(JournauxProperty);
			}
			set {
				this.SetValue(JournauxProperty, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> TriDescendant {
			get {
				return this.GetValue(TriDescendantProperty);
			}
			set {
				this.SetValue(TriDescendantProperty, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CriteresEditionTypeSelectionJx TypeSelectionJournaux {
			get {
				return this.GetValue(TypeSelectionJournauxProperty);
			}
			set {
				this.SetValue(TypeSelectionJournauxProperty, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> UniquementEcrituresAvecCommentaires {
			get {
				return this.GetValue(UniquementEcrituresAvecCommentairesProperty);
			}
			set {
				this.SetValue(UniquementEcrituresAvecCommentairesProperty, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> UnSeulJournalParPage {
			get {
				return this.GetValue(UnSeulJournalParPageProperty);
			}
			set {
				this.SetValue(UnSeulJournalParPageProperty, value);
			}
		}
		
		[GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Guid> EcritureId {
			get {
				return this.GetValue(EcritureIdProperty);
			}
			set {
				this.SetValue(EcritureIdProperty, value);
			}
		}
		
		private static Guid DossierId {
			get;
			set;
		}

		private static int DomaineId {
			get;
			set;
		}

		private static DateTime DateDebutN {
			get;
			set;
		}

		private static Lanlavik.ComponentModel.ObjectContext ContexteInstance {
			get {
				if ((_contexte is null))
				{
					_contexte = new Lanlavik.ComponentModel.ObjectContext(null);
				}

#line 240
				return _contexte;
			}
		}

		private Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider ExerciceDataProvider {
			get {
				if ((this._exerciceDataProvider is null))
				{
					this._exerciceDataProvider = this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description);
				}

#line 252
				return this._exerciceDataProvider;
			}
		}

		static CriteresEditionJournauxView()
		{
			CodeJournalDebutProperty.FilterChar = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.CaracteresAlphaNumeriques;
			CodeJournalDebutProperty.FilterCharMode = default(Lanlavik.Windows.Controls.FilterCharMode);
			CodeJournalDebutProperty.CharacterCasing = CharacterCasing.Upper;
			CodeJournalDebutProperty.MaxLength = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.CodeLongueurMaximale;

			CodeJournalFinProperty.FilterChar = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.CaracteresAlphaNumeriques;
			CodeJournalFinProperty.FilterCharMode = default(Lanlavik.Windows.Controls.FilterCharMode);
			CodeJournalFinProperty.CharacterCasing = CharacterCasing.Upper;
			CodeJournalFinProperty.MaxLength = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.CodeLongueurMaximale;
			CriteresTri1Property.Changing += CriteresTri1Property_Changing;

			ContexteInstance.InstanceFor(FiltresCriteresEditionsUINotifier.Description).Notified += CriteresEditionJournauxView_Notified;
		}

		private static void CriteresEditionJournauxView_Notified(Object sender, FiltresCriteresEditionsEventArgs e)
		{
			DossierId = e.Filtres.DossierId;
			DomaineId = e.Filtres.DomaineId;
			DateDebutN = e.Filtres.DateDebutN;
		}

		private void LookupEvents_JournauxProperty_Initialize(Object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.JournalLookupParams> e)
		{
			e.Params.Filtres.DossierId = CriteresEditionRules.ObtenirDossierIdPourLookupParams(DossierId, EntreeComptaUIContext.DefaultContext.DossierId);

			BusinessResult<System.Guid> exerciceLookupParamsResult = CriteresEditionRules.ObtenirExerciceIdLookupParams(DossierId, DateDebutN, this.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).IdentifiantExerciceParDefaut, this.ExerciceDataProvider);
			this.CheckBusinessResult(exerciceLookupParamsResult);
			e.Params.Filtres.ExerciceId = exerciceLookupParamsResult.Value;
            e.Params.Filtres.DomaineId = CriteresEditionRules.ObtenirDomaineIdLookupParams(DomaineId, EntreeComptaUIContext.DefaultContext.IdDomaine);

			e.Params.AutoriseSaisieInexistant = true;
		}

		private static void CriteresTri1Property_Changing(Object sender, UpdatablePropertyChangingEventArgs<CriteresEditionJournaux, CriteresEditionJournauxView, Nullable<EnumCriteresTriJournal>> e)
		{
			if ((e.ProposedValue is null))
			{
				e.EntityView.CriteresTri2 = null;
			}
		}

		protected override bool ValidateInternal(CultureInfo cultureInfo) {
			#pragma warning disable IDE1005
			var criteres = this.Entity;

#line default
			#pragma warning restore IDE1005

			if ((this.TypeSelectionJournaux == CriteresEditionTypeSelectionJx.PlusieursJx) && ((this.Journaux is null) || this.Journaux.Count == 0))
			{
				this.CheckBusinessError(() => criteres.Journaux, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Editions.Journaux.CriteresAvancesEditionJournalUIControl.ErreurCodeJournalAbsent");
			}

#line 276
			if ((this.TypeSelectionJournaux != CriteresEditionTypeSelectionJx.PlusieursJx) && (string.IsNullOrEmpty(this.CodeJournalDebut)))
			{
				this.CheckBusinessError(() => criteres.CodeJournalDebut, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Editions.Journaux.CriteresAvancesEditionJournalUIControl.ErreurCodeJournalAbsent");
			}

#line 279
			if ((this.TypeSelectionJournaux != CriteresEditionTypeSelectionJx.PlusieursJx) && (string.IsNullOrEmpty(this.CodeJournalFin)))
			{
				this.CheckBusinessError(() => criteres.CodeJournalFin, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Editions.Journaux.CriteresAvancesEditionJournalUIControl.ErreurCodeJournalAbsent");
			}

#line 283
			var validCode = true;

#line 285
			if ((!string.IsNullOrEmpty(this.CodeJournalDebut) && !string.IsNullOrEmpty(this.CodeJournalFin)))
			{

#line 287
				if ((!Regex.IsMatch(this.CodeJournalDebut, "^[" + Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.CaracteresAlphaNumeriques + "]{1," + Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.CodeLongueurMaximale + "}$")))
				{
					this.CheckBusinessError(() => criteres.CodeJournalDebut, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.Journaux.CriteresAvancesEditionJournalUIControl.ErreurCodeJournal");

					validCode = false;
				}

#line 292
				if ((!Regex.IsMatch(this.CodeJournalFin, "^[" + Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.CaracteresAlphaNumeriques + "]{1," + Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.CodeLongueurMaximale + "}$")))
				{
					this.CheckBusinessError(() => criteres.CodeJournalFin, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.Journaux.CriteresAvancesEditionJournalUIControl.ErreurCodeJournal");

					validCode = false;
				}

#line 297
				if ((validCode && (string.Compare(this.CodeJournalDebut, this.CodeJournalFin, StringComparison.OrdinalIgnoreCase) > 0)))
				{
					this.CheckBusinessError(() => criteres.CodeJournalDebut, COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, "ComptaGenerale.Editions.Journaux.CriteresAvancesEditionJournalUIControl.ErreurOrdreCodesJournaux");
				}

#line 300
			}

#line default

			if (this.DateDebutCreation.HasValue && this.DateFinCreation.HasValue && !DateHelper.IsLessThanOrEqualTo(this.DateDebutCreation.Value, this.DateFinCreation.Value, DateComparisonType.DateOnly))
			{
				this.CheckBusinessError(() => criteres.DateDebutCreation, COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, "ComptaGenerale.Editions.Journaux.CriteresAvancesEditionJournalUIControl.ErreurOrdreDate");
				
				#line 304
			}
			else if (this.DateDebutModification.HasValue && this.DateFinModification.HasValue && !DateHelper.IsLessThanOrEqualTo(this.DateDebutModification.Value, this.DateFinModification.Value, DateComparisonType.DateOnly))
			{
				this.CheckBusinessError(() => criteres.DateDebutModification, COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, "ComptaGenerale.Editions.Journaux.CriteresAvancesEditionJournalUIControl.ErreurOrdreDate");
				
				#line 306
			}

#line 308
			if ((this.CriteresTri1 == this.CriteresTri2 && this.CriteresTri1.HasValue))
			{
				this.CheckBusinessError(() => criteres.CriteresTri2, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Editions.Journaux.CriteresAvancesEditionJournalUIControl.ErreurTri");
			}

#line 310
			return base.ValidateInternal(cultureInfo);
		}
	}

#line default
}
