namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;

public class ScenarioActualisationAxeUIView : EntityViewBase<ScenarioActualisationAxeUI>
{
	private const string GeneratorName = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
	private const string GeneratorVersion = "12.33.0.0";

	/// <summary>
	/// Id de la propriété de la commande AfficherListeActivitesCommand.
	/// </summary>
	public static readonly ViewCommandProperty<ScenarioActualisationAxeUIView> AfficherListeActivitesCommandProperty;

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public static readonly EntityInstanceProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView> ScenarioActualisationAxeUIViewInstance;

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public static readonly EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, string> CodeProperty;

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public static readonly EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, string> LibelleProperty;

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public static readonly EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, int?> OrdreProperty;

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public static readonly EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, bool?> EstMajActiviteProperty;

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public static readonly EntityListPrimitiveProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, string> ListeScenarioActualisationActiviteCodeProperty;

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public static readonly EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, Guid> IdProperty;

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public static readonly EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, Guid> DossierEtalonIdProperty;

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public static readonly EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, int?> DomaineEtalonIdProperty;

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public static readonly EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, Guid> ExerciceEtalonIdProperty;

	static ScenarioActualisationAxeUIView()
	{
		AfficherListeActivitesCommandProperty = new ViewCommandProperty<ScenarioActualisationAxeUIView>("AfficherListeActivitesCommand", AfficherListeActivitesCommandProperty_Execute, Array.Empty<IExtendedInputGesture>());
		ScenarioActualisationAxeUIViewInstance = new EntityInstanceProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView>();
		CodeProperty = new EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, string>("Code");
		LibelleProperty = new EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, string>("Libelle");
		OrdreProperty = new EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, int?>("Ordre");
		EstMajActiviteProperty = new EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, bool?>("EstMajActivite");
		ListeScenarioActualisationActiviteCodeProperty = new EntityListPrimitiveProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, string>("ListeScenarioActualisationActiviteCode");
		IdProperty = new EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, Guid>("Id");
		DossierEtalonIdProperty = new EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, Guid>("DossierEtalonId");
		DomaineEtalonIdProperty = new EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, int?>("DomaineEtalonId");
		ExerciceEtalonIdProperty = new EntityValueProperty<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, Guid>("ExerciceEtalonId");
		EstMajActiviteProperty.Changed += EstMajActiviteProperty_Changed;
	}

	public ScenarioActualisationAxeUIView()
	{
	}

	/// <summary>
	/// Commande demandant l'affichage d'une lookup des activités associées à l'axe.
	/// </summary>
	public ViewCommand AfficherListeActivitesCommand => GetValue(AfficherListeActivitesCommandProperty);
	private static void AfficherListeActivitesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ScenarioActualisationAxeUIView> e)
	{
		e.EntityView.AfficherListeActivites();
	}

	/// <summary>
	/// Affiche la lookup des activités.
	/// </summary>
	private void AfficherListeActivites()
	{
		var lookupItemsListActivites = ListeScenarioActualisationActiviteCode.Select(code => code).ToList();

		var helper = LookupHelper.CreateHelper(Module);
		helper.KindId = "CO.ComptaGenerale.Analytiques.Liste.ActiviteLibreLookupKind";
		helper.IsMultiSelection = true;
		helper.SelectedKeys = lookupItemsListActivites;
		ActiviteLookupLibreModule.LookupEvents[helper].Initialize += ScenarioActualisationAxeUIView_Initialize;

		IList<string> newlookupItemsListActivites = (List<string>)helper.Show();

		if (lookupItemsListActivites.Count != newlookupItemsListActivites.Count
			|| !lookupItemsListActivites.All(d => newlookupItemsListActivites.Contains(d)))
		{
			ListeScenarioActualisationActiviteCode.Clear();
			ListeScenarioActualisationActiviteCode.AddRange(newlookupItemsListActivites);
		}
	}

	private void ScenarioActualisationAxeUIView_Initialize(object sender, InitializeLookupModuleEventArgs<ActiviteLookupParams> e)
	{
		e.Params.AxeAnalytiqueId = Id;
		e.Params.DomaineId = DomaineEtalonId;
		e.Params.DossierId = DossierEtalonId;
		e.Params.ExerciceId = ExerciceEtalonId;
	}

	/// <summary>
	/// Vide la liste des activités lorsque la mise à jour des activités est désactivée.
	/// </summary>
	private static void EstMajActiviteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ScenarioActualisationAxeUI, ScenarioActualisationAxeUIView, bool?> e)
	{
		if (e.CurrentValue.HasValue && !e.CurrentValue.Value)
		{
			e.EntityView.ListeScenarioActualisationActiviteCode.Clear();
		}
	}

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public string Code
	{
		get { return GetValue(CodeProperty); }
		set { SetValue(CodeProperty, value); }
	}

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public string Libelle
	{
		get { return GetValue(LibelleProperty); }
		set { SetValue(LibelleProperty, value); }
	}

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public int? Ordre
	{
		get { return GetValue(OrdreProperty); }
		set { SetValue(OrdreProperty, value); }
	}

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public bool? EstMajActivite
	{
		get { return GetValue(EstMajActiviteProperty); }
		set { SetValue(EstMajActiviteProperty, value); }
	}

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public IList<string> ListeScenarioActualisationActiviteCode
	{
		get { return GetValue(ListeScenarioActualisationActiviteCodeProperty); }
		set { SetValue(ListeScenarioActualisationActiviteCodeProperty, value); }
	}

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public Guid Id
	{
		get { return GetValue(IdProperty); }
		set { SetValue(IdProperty, value); }
	}

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public Guid DossierEtalonId
	{
		get { return GetValue(DossierEtalonIdProperty); }
		set { SetValue(DossierEtalonIdProperty, value); }
	}

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public int? DomaineEtalonId
	{
		get { return GetValue(DomaineEtalonIdProperty); }
		set { SetValue(DomaineEtalonIdProperty, value); }
	}

	[GeneratedCode(GeneratorName, GeneratorVersion)]
	public Guid ExerciceEtalonId
	{
		get { return GetValue(ExerciceEtalonIdProperty); }
		set { SetValue(ExerciceEtalonIdProperty, value); }
	}
}
