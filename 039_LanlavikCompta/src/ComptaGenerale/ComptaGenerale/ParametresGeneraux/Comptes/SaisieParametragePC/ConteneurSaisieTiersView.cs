namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
	using global::Lanlavik.CFGIP.General.Tiers;
	using global::Lanlavik.CFGIP.General.Parametres.Tiers;
	using global::Lanlavik.Windows.Data;
	using global::Lanlavik.Windows.Data.PropertyDescription;

	public class ConteneurSaisieTiersView : EntityViewBase<ConteneurSaisieTiers>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView> ConteneurSaisieTiersViewInstance;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView> ClientProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Parametres.Tiers.ContactSaisieTiers, ContactSaisieTiersView> ContactProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.Cooperateur, CooperateurView> CooperateurProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.Entreprise, EntrepriseView> EntrepriseProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView> EtablissementProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView> FournisseurProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.PersonnePhysique, PersonnePhysiqueView> PersonnePhysiqueProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.Salarie, SalarieView> SalarieProperty;

		static ConteneurSaisieTiersView()
		{
			ConteneurSaisieTiersViewInstance = new EntityInstanceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView>();
			ClientProperty = new EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView>("Client");
			ContactProperty = new EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Parametres.Tiers.ContactSaisieTiers, ContactSaisieTiersView>("Contact");
			CooperateurProperty = new EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.Cooperateur, CooperateurView>("Cooperateur");
			EntrepriseProperty = new EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.Entreprise, EntrepriseView>("Entreprise");
			EtablissementProperty = new EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView>("Etablissement");
			FournisseurProperty = new EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView>("Fournisseur");
			PersonnePhysiqueProperty = new EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.PersonnePhysique, PersonnePhysiqueView>("PersonnePhysique");
			SalarieProperty = new EntityReferenceProperty<global::Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, global::Lanlavik.CFGIP.General.Tiers.Salarie, SalarieView>("Salarie");
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ClientCFGIPView Client
		{
			get
			{
				return base.GetValue<ClientCFGIPView>(ClientProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ContactSaisieTiersView Contact
		{
			get
			{
				return base.GetValue<ContactSaisieTiersView>(ContactProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public CooperateurView Cooperateur
		{
			get
			{
				return base.GetValue<CooperateurView>(CooperateurProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EntrepriseView Entreprise
		{
			get
			{
				return base.GetValue<EntrepriseView>(EntrepriseProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtablissementSaisieTiersView Etablissement
		{
			get
			{
				return base.GetValue<EtablissementSaisieTiersView>(EtablissementProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FournisseurCFGIPView Fournisseur
		{
			get
			{
				return base.GetValue<FournisseurCFGIPView>(FournisseurProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public PersonnePhysiqueView PersonnePhysique
		{
			get
			{
				return base.GetValue<PersonnePhysiqueView>(PersonnePhysiqueProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public SalarieView Salarie
		{
			get
			{
				return base.GetValue<SalarieView>(SalarieProperty);
			}
		}
	}
}
