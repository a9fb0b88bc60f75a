using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon
{
	/// <summary>
	/// <see cref="M:Lanlavik.Windows.Data.EntityViewBase'1.IsNew" /> sur métadonnée inutilisable pour le contexte de l'étalon. 
	/// Volontairement on garde une certaine symétrie avec <see cref="T:Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.SaisieProprietesDossier.DossierUIView" />
	/// </summary>
	/// <remarks>
	/// Les méthodes suffixées par ...RightType sont des proxys de <see cref="T:Lanlavik.Rights.EntityViewRights" />. 
	/// Ils permettent un codage direct dans l'UI.
	/// </remarks>
	public class ProprietesDossierEtalonUIView : EntityViewBase<ProprietesDossierEtalonUI>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView> ProprietesDossierEtalonUIViewInstance;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> AutoriseCreationClasseStockProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> AutoriseCreationCodeTVAProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> AutoriseCreationJnlProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> AutoriseCtrlSaisieActiProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> AutoriseCtrlSaisieCptActiProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> AutoriseModifClasseStockProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> AutoriseModifCodeTVAProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> AutoriseModifJnlProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Guid> DossierIdProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, TypePerimetre> PerimetreDossierProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, String> LibelleProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> PossedeRoleAnalytiqueProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> PossedeRoleComptesProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> PossedeRoleEmpruntsContratsProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> PossedeRoleImmobilisationsProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> PossedeRoleJournauxProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> PossedeRoleLibellesAutomatiquesProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> PossedeRoleModelesEcrituresProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> PossedeRoleParametresGenerauxProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> PossedeRoleStocksProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> AutoriseCtrlSaisieCptProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> PossedeRoleTVAProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, TypeDossier> TypeDossierProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> CpteblocageSaisieSiCreationImpossibleProperty;

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> PossedeRoleCaisseProperty;

		static ProprietesDossierEtalonUIView()
		{
			ProprietesDossierEtalonUIViewInstance = new EntityInstanceProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView>();

			AutoriseCreationClasseStockProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("AutoriseCreationClasseStock");

			AutoriseCreationCodeTVAProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("AutoriseCreationCodeTVA");

			AutoriseCreationJnlProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("AutoriseCreationJnl");

			AutoriseCtrlSaisieActiProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("AutoriseCtrlSaisieActi");

			AutoriseCtrlSaisieCptActiProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("AutoriseCtrlSaisieCptActi");

			AutoriseModifClasseStockProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("AutoriseModifClasseStock");

			AutoriseModifCodeTVAProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("AutoriseModifCodeTVA");

			AutoriseModifJnlProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("AutoriseModifJnl");

			DossierIdProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Guid>("DossierId");

			PerimetreDossierProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, TypePerimetre>("PerimetreDossier");

			LibelleProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, String>("Libelle");

			PossedeRoleAnalytiqueProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("PossedeRoleAnalytique");

			PossedeRoleComptesProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("PossedeRoleComptes");

			PossedeRoleEmpruntsContratsProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("PossedeRoleEmpruntsContrats");

			PossedeRoleImmobilisationsProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("PossedeRoleImmobilisations");

			PossedeRoleJournauxProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("PossedeRoleJournaux");

			PossedeRoleLibellesAutomatiquesProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("PossedeRoleLibellesAutomatiques");

			PossedeRoleModelesEcrituresProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("PossedeRoleModelesEcritures");

			PossedeRoleParametresGenerauxProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("PossedeRoleParametresGeneraux");

			PossedeRoleStocksProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("PossedeRoleStocks");

			AutoriseCtrlSaisieCptProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("AutoriseCtrlSaisieCpt");

			PossedeRoleTVAProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("PossedeRoleTVA");

			TypeDossierProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, TypeDossier>("TypeDossier");

			CpteblocageSaisieSiCreationImpossibleProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("CpteblocageSaisieSiCreationImpossible");

			PossedeRoleCaisseProperty = new EntityValueProperty<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>("PossedeRoleCaisse");

			((ValuePropertyDescriptor<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, String>) LibelleProperty).MaxLength = 30;
			((UpdatablePropertyDescriptor<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, TypePerimetre>) PerimetreDossierProperty).Changed += PerimetreDossierProperty_Changed;
			((UpdatablePropertyDescriptor<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>) PossedeRoleComptesProperty).Changed += PossedeRoleComptesProperty_Changed;
			((UpdatablePropertyDescriptor<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>) PossedeRoleAnalytiqueProperty).Changed += PossedeRoleAnalytiqueProperty_Changed;
			((UpdatablePropertyDescriptor<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>) PossedeRoleTVAProperty).Changed += PossedeRoleTVAProperty_Changed;
			((UpdatablePropertyDescriptor<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>) PossedeRoleJournauxProperty).Changed += PossedeRoleJournauxProperty_Changed;
			((UpdatablePropertyDescriptor<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>>) PossedeRoleStocksProperty).Changed += PossedeRoleStocksProperty_Changed;

			ProprietesDossierEtalonUIViewInstance.Validating += ProprietesDossierEtalonUIViewInstance_Validating;
		}

		private static void ProprietesDossierEtalonUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView> e)
		{
			var lLibelle = e.EntityView.Libelle;
			var lBusinessResult = DossierEtalonRules.VerifierLibelleEtalon(lLibelle);
			if (lBusinessResult.HasViolations())
			{
				var lBusinessResultTemp = new BusinessResult();
				BusinessResultHelperCompta.MergeViolations(ref lBusinessResultTemp, lBusinessResult, e.EntityView.Entity, LibelleProperty.Name, false);
				e.BusinessResult.Merge(lBusinessResultTemp);
			}
		}

		private static void PossedeRoleStocksProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> e)
		{
			if (!e.EntityView.PossedeRoleStocks.Value)
			{
				e.EntityView.SetValue(AutoriseCreationClasseStockProperty, false);
				e.EntityView.SetValue(AutoriseModifClasseStockProperty, false);
			}
		}

		private static void PossedeRoleJournauxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> e)
		{
			if (!e.EntityView.PossedeRoleJournaux.Value)
			{
				e.EntityView.SetValue(AutoriseCreationJnlProperty, false);
				e.EntityView.SetValue(AutoriseModifJnlProperty, false);
			}
		}

		private static void PossedeRoleTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> e)
		{
			if (!e.EntityView.PossedeRoleTVA.Value)
			{
				e.EntityView.SetValue(AutoriseCreationCodeTVAProperty, false);
				e.EntityView.SetValue(AutoriseModifCodeTVAProperty, false);
			}
		}

		private static void PossedeRoleAnalytiqueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> e)
		{
			if (!e.EntityView.PossedeRoleAnalytique.Value)
			{
				e.EntityView.SetValue(AutoriseCtrlSaisieCptActiProperty, false);
				e.EntityView.SetValue(AutoriseCtrlSaisieActiProperty, false);
			}
		}

		private static void PossedeRoleComptesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, Nullable<Boolean>> e)
		{
			if (!e.EntityView.PossedeRoleComptes.Value)
			{
				e.EntityView.SetValue(AutoriseCtrlSaisieCptActiProperty, false);
				e.EntityView.SetValue(AutoriseCtrlSaisieCptProperty, false);
				e.EntityView.SetValue(CpteblocageSaisieSiCreationImpossibleProperty, false);
			}
		}

		private static void PerimetreDossierProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProprietesDossierEtalonUI, ProprietesDossierEtalonUIView, TypePerimetre> e)
		{
			if (e.EntityView.PerimetreDossier == TypePerimetre.Standard)
				e.EntityView.SetValue(PossedeRoleParametresGenerauxProperty, true);
		}

		/// <summary>
		/// Obtient le type de droit à appliquer au rôle "Paramètres généraux", le rôle étant forcé à vrai si <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PerimetreDossier" /> est égal à <see cref="F:Lanlavik.CFGIP.Common.TypePerimetre.Standard" />.
		/// </summary>
		/// <value>
		/// <para>La valeur de <see cref="P:Lanlavik.Rights.EntityViewRights.ParametresGenerauxRightType" />.</para>
		/// <para>Permet un codage direct dans l'UI.</para>
		/// </value>
		[DependOn("PerimetreDossier")]
		public RightType ParametresGenerauxRightType
		{
			get
			{
				if (this.PerimetreDossier == TypePerimetre.Standard)
					return RightType.ReadOnly;
				return RightType.Update;
			}
		}

		/// <summary>
		/// Obtient le droit à appliquer sur la case à cocher de contrôle de saisie de compte en fonction du droit du dossier à gérer des comptes et de celui de gérer les plans analytiques.
		/// </summary>
		/// <value>
		/// <para>La valeur de <see cref="P:Lanlavik.Rights.EntityViewRights.CtrlSaisieCptActiRightType" />.</para>
		/// <para>Permet un codage direct dans l'UI.</para>
		/// </value>
		[DependOn("PossedeRoleComptes")]
		[DependOn("PossedeRoleAnalytique")]
		public RightType CtrlSaisieCptActiRightType
		{
			get
			{
				if (!this.PossedeRoleComptes.Value || !this.PossedeRoleAnalytique.Value)
					return RightType.ReadOnly;
				return RightType.Update;
			}
		}

		/// <summary>
		/// Obtient le droit à appliquer sur la case à cocher de contrôle de saisie de compte des journaux en fonction du droit du dossier à gérer des comptes.
		/// </summary>
		/// <value>
		/// <para>La valeur de <see cref="P:Lanlavik.Rights.EntityViewRights.CtrlSaisieCptJournRightType" />.</para>
		/// <para>Permet un codage direct dans l'UI.</para>
		/// </value>
		[DependOn("PossedeRoleComptes")]
		public RightType CtrlSaisieCptJournRightType
		{
			get
			{
				if (!this.PossedeRoleComptes.Value)
					return RightType.ReadOnly;
				return RightType.Update;
			}
		}

		/// <summary>
		/// Obtient le droit à appliquer sur la case à cocher de contrôle de saisie des activités en fonction du droit du dossier à gérer les plans analytiques.
		/// </summary>
		/// <value>
		/// <para>La valeur de <see cref="P:Lanlavik.Rights.EntityViewRights.CtrlSaisieActiRightType" />.</para>
		/// <para>Permet un codage direct dans l'UI.</para>
		/// </value>
		[DependOn("PossedeRoleAnalytique")]
		public RightType CtrlSaisieActiRightType
		{
			get
			{
				if (!this.PossedeRoleAnalytique.Value)
					return RightType.ReadOnly;
				return RightType.Update;
			}
		}

		/// <summary>
		/// Obtient le droit à appliquer sur la case à cocher de blocage de la saisie si la création du compte est impossible en fonction du droit du dossier à gérer des comptes.
		/// </summary>
		/// <value>
		/// <para>La valeur de <see cref="P:Lanlavik.Rights.EntityViewRights.CpteblocageSaisieSiCreationImpossibleRightType" />.</para>
		/// <para>Permet un codage direct dans l'UI.</para>
		/// </value>
		[DependOn("PossedeRoleComptes")]
		public RightType CpteblocageSaisieSiCreationImpossibleRightType
		{
			get
			{
				if (!this.PossedeRoleComptes.Value)
					return RightType.ReadOnly;
				return RightType.Update;
			}
		}

		/// <summary>
		/// Obtient le droit à appliquer sur les informations TVA en fonction du droit du dossier à gérer la TVA.
		/// </summary>
		/// <value>
		/// <para>La valeur de <see cref="P:Lanlavik.Rights.EntityViewRights.TVARightType" />.</para>
		/// <para>Permet un codage direct dans l'UI.</para>
		/// </value>
		[DependOn("PossedeRoleTVA")]
		public RightType TVARightType
		{
			get
			{
				if (!this.PossedeRoleTVA.Value)
					return RightType.ReadOnly;
				return RightType.Update;
			}
		}

		/// <summary>
		/// Obtient le droit à appliquer sur les informations "Journaux" en fonction du droit du dossier à gérer des journaux.
		/// </summary>
		/// <value>
		/// <para>La valeur de <see cref="P:Lanlavik.Rights.EntityViewRights.JournauxRightType" />.</para>
		/// <para>Permet un codage direct dans l'UI.</para>
		/// </value>
		[DependOn("PossedeRoleJournaux")]
		public RightType JournauxRightType
		{
			get
			{
				if (!this.PossedeRoleJournaux.Value)
					return RightType.ReadOnly;
				return RightType.Update;
			}
		}

		/// <summary>
		/// Obtient le droit à appliquer sur les informations "Stocks" en fonction du droit du dossier à gérer des stocks.
		/// </summary>
		/// <value>
		/// <para>La valeur de <see cref="P:Lanlavik.Rights.EntityViewRights.StocksRightType" />.</para>
		/// <para>Permet un codage direct dans l'UI.</para>
		/// </value>
		[DependOn("PossedeRoleStocks")]
		public RightType StocksRightType
		{
			get
			{
				if (!this.PossedeRoleStocks.Value)
					return RightType.ReadOnly;
				return RightType.Update;
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Autorise la création de classe de stock dans le dossier" (<c>AutoriseCreationClasseStock</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Autorise la création de classe de stock dans le dossier" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.AutoriseCreationClasseStockProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(AutoriseCreationClasseStockProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.AutoriseCreationClasseStock" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> AutoriseCreationClasseStock
		{
			get
			{
				return this.GetValue(AutoriseCreationClasseStockProperty);
			}
			set
			{
				this.SetValue(AutoriseCreationClasseStockProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Autorise la création des codes TVA dans le dossier" (<c>AutoriseCreationCodeTVA</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Autorise la création des codes TVA dans le dossier" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.AutoriseCreationCodeTVAProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(AutoriseCreationCodeTVAProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.AutoriseCreationCodeTVA" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> AutoriseCreationCodeTVA
		{
			get
			{
				return this.GetValue(AutoriseCreationCodeTVAProperty);
			}
			set
			{
				this.SetValue(AutoriseCreationCodeTVAProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Autorise la création des journaux dans le dossier" (<c>AutoriseCreationJnl</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Autorise la création des journaux dans le dossier" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.AutoriseCreationJnlProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(AutoriseCreationJnlProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.AutoriseCreationJnl" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> AutoriseCreationJnl
		{
			get
			{
				return this.GetValue(AutoriseCreationJnlProperty);
			}
			set
			{
				this.SetValue(AutoriseCreationJnlProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Autorise le contrôle de la saisie des activités dans le dossier" (<c>AutoriseCtrlSaisieActi</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Autorise le contrôle de la saisie des activités dans le dossier" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.AutoriseCtrlSaisieActiProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(AutoriseCtrlSaisieActiProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.AutoriseCtrlSaisieActi" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> AutoriseCtrlSaisieActi
		{
			get
			{
				return this.GetValue(AutoriseCtrlSaisieActiProperty);
			}
			set
			{
				this.SetValue(AutoriseCtrlSaisieActiProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Autorise le contrôle de la saisie des comptes d'activités dans le dossier" (<c>AutoriseCtrlSaisieCptActi</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Autorise le contrôle de la saisie des comptes d'activités dans le dossier" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.AutoriseCtrlSaisieCptActiProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(AutoriseCtrlSaisieCptActiProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.AutoriseCtrlSaisieCptActi" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> AutoriseCtrlSaisieCptActi
		{
			get
			{
				return this.GetValue(AutoriseCtrlSaisieCptActiProperty);
			}
			set
			{
				this.SetValue(AutoriseCtrlSaisieCptActiProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Autorise la modification de classe de stock dans le dossier" (<c>AutoriseModifClasseStock</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Autorise la modification de classe de stock dans le dossier" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.AutoriseModifClasseStockProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(AutoriseModifClasseStockProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.AutoriseModifClasseStock" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> AutoriseModifClasseStock
		{
			get
			{
				return this.GetValue(AutoriseModifClasseStockProperty);
			}
			set
			{
				this.SetValue(AutoriseModifClasseStockProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Autorise la modification des codes TVA dans le dossier" (<c>AutoriseModifCodeTVA</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Autorise la modification des codes TVA dans le dossier" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.AutoriseModifCodeTVAProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(AutoriseModifCodeTVAProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.AutoriseModifCodeTVA" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> AutoriseModifCodeTVA
		{
			get
			{
				return this.GetValue(AutoriseModifCodeTVAProperty);
			}
			set
			{
				this.SetValue(AutoriseModifCodeTVAProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Autorise la modification des journaux dans le dossier" (<c>AutoriseModifJnl</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Autorise la modification des journaux dans le dossier" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.AutoriseModifJnlProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(AutoriseModifJnlProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.AutoriseModifJnl" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> AutoriseModifJnl
		{
			get
			{
				return this.GetValue(AutoriseModifJnlProperty);
			}
			set
			{
				this.SetValue(AutoriseModifJnlProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Dossier ID" (<c>DossierId</c>) de type <see cref="T:Guid" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Dossier ID" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.DossierIdProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(DossierIdProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.DossierId" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid DossierId
		{
			get
			{
				return this.GetValue(DossierIdProperty);
			}
			set
			{
				this.SetValue(DossierIdProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Périmètre de dossier" (<c>PerimetreDossier</c>) de type <see cref="T:TypePerimetre" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Périmètre de dossier" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PerimetreDossierProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PerimetreDossierProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PerimetreDossier" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypePerimetre PerimetreDossier
		{
			get
			{
				return this.GetValue(PerimetreDossierProperty);
			}
			set
			{
				this.SetValue(PerimetreDossierProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Libellé" (<c>Libelle</c>) de type <see cref="T:String" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>30</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Libellé" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.LibelleProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(LibelleProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.Libelle" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Libelle
		{
			get
			{
				return this.GetValue(LibelleProperty);
			}
			set
			{
				this.SetValue(LibelleProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Rôle Analytique" (<c>PossedeRoleAnalytique</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Rôle Analytique" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PossedeRoleAnalytiqueProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PossedeRoleAnalytiqueProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PossedeRoleAnalytique" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> PossedeRoleAnalytique
		{
			get
			{
				return this.GetValue(PossedeRoleAnalytiqueProperty);
			}
			set
			{
				this.SetValue(PossedeRoleAnalytiqueProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Rôle Comptes" (<c>PossedeRoleComptes</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Rôle Comptes" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PossedeRoleComptesProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PossedeRoleComptesProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PossedeRoleComptes" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> PossedeRoleComptes
		{
			get
			{
				return this.GetValue(PossedeRoleComptesProperty);
			}
			set
			{
				this.SetValue(PossedeRoleComptesProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Rôle Emprunts et contrats" (<c>PossedeRoleEmpruntsContrats</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Rôle Emprunts et contrats" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PossedeRoleEmpruntsContratsProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PossedeRoleEmpruntsContratsProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PossedeRoleEmpruntsContrats" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> PossedeRoleEmpruntsContrats
		{
			get
			{
				return this.GetValue(PossedeRoleEmpruntsContratsProperty);
			}
			set
			{
				this.SetValue(PossedeRoleEmpruntsContratsProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Rôle Immobilisations" (<c>PossedeRoleImmobilisations</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Rôle Immobilisations" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PossedeRoleImmobilisationsProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PossedeRoleImmobilisationsProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PossedeRoleImmobilisations" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> PossedeRoleImmobilisations
		{
			get
			{
				return this.GetValue(PossedeRoleImmobilisationsProperty);
			}
			set
			{
				this.SetValue(PossedeRoleImmobilisationsProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Rôle Journaux" (<c>PossedeRoleJournaux</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Rôle Journaux" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PossedeRoleJournauxProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PossedeRoleJournauxProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PossedeRoleJournaux" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> PossedeRoleJournaux
		{
			get
			{
				return this.GetValue(PossedeRoleJournauxProperty);
			}
			set
			{
				this.SetValue(PossedeRoleJournauxProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Rôle Libellés automatiques" (<c>PossedeRoleLibellesAutomatiques</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Rôle Libellés automatiques" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PossedeRoleLibellesAutomatiquesProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PossedeRoleLibellesAutomatiquesProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PossedeRoleLibellesAutomatiques" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> PossedeRoleLibellesAutomatiques
		{
			get
			{
				return this.GetValue(PossedeRoleLibellesAutomatiquesProperty);
			}
			set
			{
				this.SetValue(PossedeRoleLibellesAutomatiquesProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Rôle Modèles d'écritures" (<c>PossedeRoleModelesEcritures</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Rôle Modèles d'écritures" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PossedeRoleModelesEcrituresProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PossedeRoleModelesEcrituresProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PossedeRoleModelesEcritures" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> PossedeRoleModelesEcritures
		{
			get
			{
				return this.GetValue(PossedeRoleModelesEcrituresProperty);
			}
			set
			{
				this.SetValue(PossedeRoleModelesEcrituresProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Rôle Paramètres généraux" (<c>PossedeRoleParametresGeneraux</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Rôle Paramètres généraux" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PossedeRoleParametresGenerauxProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PossedeRoleParametresGenerauxProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PossedeRoleParametresGeneraux" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> PossedeRoleParametresGeneraux
		{
			get
			{
				return this.GetValue(PossedeRoleParametresGenerauxProperty);
			}
			set
			{
				this.SetValue(PossedeRoleParametresGenerauxProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Rôle Stocks" (<c>PossedeRoleStocks</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Rôle Stocks" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PossedeRoleStocksProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PossedeRoleStocksProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PossedeRoleStocks" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> PossedeRoleStocks
		{
			get
			{
				return this.GetValue(PossedeRoleStocksProperty);
			}
			set
			{
				this.SetValue(PossedeRoleStocksProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Autorise le Contrôle de la saisie des comptes dans le dossier" (<c>AutoriseCtrlSaisieCpt</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Autorise le Contrôle de la saisie des comptes dans le dossier" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.AutoriseCtrlSaisieCptProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(AutoriseCtrlSaisieCptProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.AutoriseCtrlSaisieCpt" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> AutoriseCtrlSaisieCpt
		{
			get
			{
				return this.GetValue(AutoriseCtrlSaisieCptProperty);
			}
			set
			{
				this.SetValue(AutoriseCtrlSaisieCptProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Rôle TVA" (<c>PossedeRoleTVA</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Rôle TVA" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PossedeRoleTVAProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PossedeRoleTVAProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PossedeRoleTVA" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> PossedeRoleTVA
		{
			get
			{
				return this.GetValue(PossedeRoleTVAProperty);
			}
			set
			{
				this.SetValue(PossedeRoleTVAProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Type de dossier" (<c>TypeDossier</c>) de type <see cref="T:TypeDossier" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Type de dossier" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.TypeDossierProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(TypeDossierProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.TypeDossier" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeDossier TypeDossier
		{
			get
			{
				return this.GetValue(TypeDossierProperty);
			}
			set
			{
				this.SetValue(TypeDossierProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Blocage de la saisie si création impossible" (<c>CpteblocageSaisieSiCreationImpossible</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Blocage de la saisie si création impossible" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.CpteblocageSaisieSiCreationImpossibleProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(CpteblocageSaisieSiCreationImpossibleProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.CpteblocageSaisieSiCreationImpossible" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> CpteblocageSaisieSiCreationImpossible
		{
			get
			{
				return this.GetValue(CpteblocageSaisieSiCreationImpossibleProperty);
			}
			set
			{
				this.SetValue(CpteblocageSaisieSiCreationImpossibleProperty, value);
			}
		}

		/// <summary>
		/// Propriété de valeur manipulable
		/// <para><strong>Propriété "Rôle Caisse" (<c>PossedeRoleCaisse</c>) de type <see cref="T:Nullable`1" /> avec<br />
		/// <list type="bullet">
		/// <item><c>MaxLength</c> = <c>2147483647</c></item>
		/// </list></strong>
		/// </para>
		/// </summary>
		/// <value>
		/// <para><strong>Valeur de la propriété "Rôle Caisse" (<see cref="F:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUIView.PossedeRoleCaisseProperty" />)</strong>
		/// </para>
		/// <para>Cette valeur provient de l'appel de la méthode GetValue(PossedeRoleCaisseProperty) sur le pseudo-constructeur de la propriété.
		/// Elle alimente la propriété <see cref="P:Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieProprietesEtalon.ProprietesDossierEtalonUI.PossedeRoleCaisse" /> de l'entité UI.</para>
		/// </value>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> PossedeRoleCaisse
		{
			get
			{
				return this.GetValue(PossedeRoleCaisseProperty);
			}
			set
			{
				this.SetValue(PossedeRoleCaisseProperty, value);
			}
		}
	}
}
