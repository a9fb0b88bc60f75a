namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
	using System;
	using System.CodeDom.Compiler;
	using System.Windows;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
	using Lanlavik.Windows.Data.PropertyDescription;

	public class ProgTrvPerioBrancheView : Lanlavik.Windows.Data.EntityViewBase<ProgTrvPerioBranche>
	{
		private const string GenerateurNom = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
		private const string GenerateurVersion = "12.33.0.0";

		#region Static Members

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityInstanceProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView> ProgTrvPerioBrancheViewInstance;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, string> CodeAffichageProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, string> CouleurProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, int?> DomaineIdProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid> DossierIdProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?> EstActifCtrlBloquantProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?> EstActifCtrlCoherenceProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?> EstActifInhiberSaisieCommentaireProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?> EstActifPrendreCptOrphelinsProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?> EstActifVisaManuelInterditProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?> EstActifVoirTousCptProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?> EstCorbeilleProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?> EstSpecifiqueDossierProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?> EstSpecifiqueExoProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?> EstSupervisionProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityReferenceProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView> FeuilTrvProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid> IdProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid> IdFonctionnelProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid?> IdFonctionnelChapitreProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid?> IdFonctionnelCycleProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid?> IdFonctionnelParentProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid?> IdFonctionnelPrecedentProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, string> LibelleProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityListProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView> ListeVisaProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid> PeriodeIdProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, ProgTrvBrancheType> TypeBrancheProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityReferenceProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView> ReponseProperty;
		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public static readonly EntityListProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView> ListeIntervCptProperty;

		static ProgTrvPerioBrancheView()
		{
			ProgTrvPerioBrancheViewInstance = new EntityInstanceProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView>();
			CodeAffichageProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, string>("CodeAffichage");
			CouleurProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, string>("Couleur");
			DomaineIdProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, int?>("DomaineId");
			DossierIdProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid>("DossierId");
			EstActifCtrlBloquantProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?>("EstActifCtrlBloquant");
			EstActifCtrlCoherenceProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?>("EstActifCtrlCoherence");
			EstActifInhiberSaisieCommentaireProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?>("EstActifInhiberSaisieCommentaire");
			EstActifPrendreCptOrphelinsProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?>("EstActifPrendreCptOrphelins");
			EstActifVisaManuelInterditProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?>("EstActifVisaManuelInterdit");
			EstActifVoirTousCptProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?>("EstActifVoirTousCpt");
			EstCorbeilleProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?>("EstCorbeille");
			EstSpecifiqueDossierProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?>("EstSpecifiqueDossier");
			EstSpecifiqueExoProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?>("EstSpecifiqueExo");
			EstSupervisionProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, bool?>("EstSupervision");
			FeuilTrvProperty = new EntityReferenceProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, ProgTrvPerioBrancheFeuilTrv, ProgTrvPerioBrancheFeuilTrvView>("FeuilTrv");
			IdProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid>("Id");
			IdFonctionnelProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid>("IdFonctionnel");
			IdFonctionnelChapitreProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid?>("IdFonctionnelChapitre");
			IdFonctionnelCycleProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid?>("IdFonctionnelCycle");
			IdFonctionnelParentProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid?>("IdFonctionnelParent");
			IdFonctionnelPrecedentProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid?>("IdFonctionnelPrecedent");
			LibelleProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, string>("Libelle");
			ListeVisaProperty = new EntityListProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView>("ListeVisa");
			PeriodeIdProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, Guid>("PeriodeId");
			TypeBrancheProperty = new EntityValueProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, ProgTrvBrancheType>("TypeBranche");
			ReponseProperty = new EntityReferenceProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView>("Reponse");
			ListeIntervCptProperty = new EntityListProperty<ProgTrvPerioBranche, ProgTrvPerioBrancheView, ProgTrvPerioBrancheIntervCpt, ProgTrvPerioBrancheIntervCptView>("ListeIntervCpt");
			ProgTrvPerioBrancheViewInstance.Initialized += ProgTrvPerioBrancheViewInstance_Initialized;
		}

		#endregion

		#region Constructors

		public ProgTrvPerioBrancheView()
		{
		}

		#endregion

		#region Event Handlers

		private static void ProgTrvPerioBrancheViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<ProgTrvPerioBranche, ProgTrvPerioBrancheView> e)
		{
			// Si c'est une liste vide
			if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.Load)
				return;

			e.EntityView.StatutBranche = RevisionsRules.ObtenirImageStatutBrancheProgTrvPerio(e.EntityView.Entity);
		}

		#endregion

		#region Properties

		public string StatutBranche { get; set; }

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public string CodeAffichage
		{
			get { return GetValue<string>(CodeAffichageProperty); }
			set { SetValue<string>(CodeAffichageProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public string Couleur
		{
			get { return GetValue<string>(CouleurProperty); }
			set { SetValue<string>(CouleurProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public int? DomaineId
		{
			get { return GetValue<int?>(DomaineIdProperty); }
			set { SetValue<int?>(DomaineIdProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public Guid DossierId
		{
			get { return GetValue<Guid>(DossierIdProperty); }
			set { SetValue<Guid>(DossierIdProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public bool? EstActifCtrlBloquant
		{
			get { return GetValue<bool?>(EstActifCtrlBloquantProperty); }
			set { SetValue<bool?>(EstActifCtrlBloquantProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public bool? EstActifCtrlCoherence
		{
			get { return GetValue<bool?>(EstActifCtrlCoherenceProperty); }
			set { SetValue<bool?>(EstActifCtrlCoherenceProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public bool? EstActifInhiberSaisieCommentaire
		{
			get { return GetValue<bool?>(EstActifInhiberSaisieCommentaireProperty); }
			set { SetValue<bool?>(EstActifInhiberSaisieCommentaireProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public bool? EstActifPrendreCptOrphelins
		{
			get { return GetValue<bool?>(EstActifPrendreCptOrphelinsProperty); }
			set { SetValue<bool?>(EstActifPrendreCptOrphelinsProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public bool? EstActifVisaManuelInterdit
		{
			get { return GetValue<bool?>(EstActifVisaManuelInterditProperty); }
			set { SetValue<bool?>(EstActifVisaManuelInterditProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public bool? EstActifVoirTousCpt
		{
			get { return GetValue<bool?>(EstActifVoirTousCptProperty); }
			set { SetValue<bool?>(EstActifVoirTousCptProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public bool? EstCorbeille
		{
			get { return GetValue<bool?>(EstCorbeilleProperty); }
			set { SetValue<bool?>(EstCorbeilleProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public bool? EstSpecifiqueDossier
		{
			get { return GetValue<bool?>(EstSpecifiqueDossierProperty); }
			set { SetValue<bool?>(EstSpecifiqueDossierProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public bool? EstSpecifiqueExo
		{
			get { return GetValue<bool?>(EstSpecifiqueExoProperty); }
			set { SetValue<bool?>(EstSpecifiqueExoProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public bool? EstSupervision
		{
			get { return GetValue<bool?>(EstSupervisionProperty); }
			set { SetValue<bool?>(EstSupervisionProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public ProgTrvPerioBrancheFeuilTrvView FeuilTrv
		{
			get { return GetValue<ProgTrvPerioBrancheFeuilTrvView>(FeuilTrvProperty); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public Guid Id
		{
			get { return GetValue<Guid>(IdProperty); }
			set { SetValue<Guid>(IdProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public Guid IdFonctionnel
		{
			get { return GetValue<Guid>(IdFonctionnelProperty); }
			set { SetValue<Guid>(IdFonctionnelProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public Guid? IdFonctionnelChapitre
		{
			get { return GetValue<Guid?>(IdFonctionnelChapitreProperty); }
			set { SetValue<Guid?>(IdFonctionnelChapitreProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public Guid? IdFonctionnelCycle
		{
			get { return GetValue<Guid?>(IdFonctionnelCycleProperty); }
			set { SetValue<Guid?>(IdFonctionnelCycleProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public Guid? IdFonctionnelParent
		{
			get { return GetValue<Guid?>(IdFonctionnelParentProperty); }
			set { SetValue<Guid?>(IdFonctionnelParentProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public Guid? IdFonctionnelPrecedent
		{
			get { return GetValue<Guid?>(IdFonctionnelPrecedentProperty); }
			set { SetValue<Guid?>(IdFonctionnelPrecedentProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public string Libelle
		{
			get { return GetValue<string>(LibelleProperty); }
			set { SetValue<string>(LibelleProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public Lanlavik.Windows.Data.ListView<ProgTrvPerioBrancheVisaView> ListeVisa
		{
			get { return GetValue<Lanlavik.Windows.Data.ListView<ProgTrvPerioBrancheVisaView>>(ListeVisaProperty); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public Guid PeriodeId
		{
			get { return GetValue<Guid>(PeriodeIdProperty); }
			set { SetValue<Guid>(PeriodeIdProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public ProgTrvBrancheType TypeBranche
		{
			get { return GetValue<ProgTrvBrancheType>(TypeBrancheProperty); }
			set { SetValue<ProgTrvBrancheType>(TypeBrancheProperty, value); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public ProgTrvPerioBrancheReponseView Reponse
		{
			get { return GetValue<ProgTrvPerioBrancheReponseView>(ReponseProperty); }
		}

		[GeneratedCode(GenerateurNom, GenerateurVersion)]
		public Lanlavik.Windows.Data.ListView<ProgTrvPerioBrancheIntervCptView> ListeIntervCpt
		{
			get { return GetValue<Lanlavik.Windows.Data.ListView<ProgTrvPerioBrancheIntervCptView>>(ListeIntervCptProperty); }
		}

		#endregion
	}
}
