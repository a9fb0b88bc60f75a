using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
///<summary>
/// Classe permettant de représenter la classe [ConteneurSaisieTiers] sous la forme d'un '<see cref="Lanlavik.Windows.Data.EntityViewBase{T}"/>'.
/// </summary>
    public class ConteneurSaisieTiersView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>
    {
								/// <summary>
		/// Représente la propriété [ConteneurSaisieTiersViewInstance].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView> ConteneurSaisieTiersViewInstance;
		
		/// <summary>
		/// Représente la propriété [Client].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView> ClientProperty;
		
		/// <summary>
		/// Représente la propriété [Contact].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Parametres.Tiers.ContactSaisieTiers, ContactSaisieTiersView> ContactProperty;
		
		/// <summary>
		/// Représente la propriété [Cooperateur].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.Cooperateur, CooperateurView> CooperateurProperty;
		
		/// <summary>
		/// Représente la propriété [Entreprise].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.Entreprise, EntrepriseView> EntrepriseProperty;
		
		/// <summary>
		/// Représente la propriété [Etablissement].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView> EtablissementProperty;
		
		/// <summary>
		/// Représente la propriété [Fournisseur].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView> FournisseurProperty;
		
		/// <summary>
		/// Représente la propriété [PersonnePhysique].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.PersonnePhysique, PersonnePhysiqueView> PersonnePhysiqueProperty;
		
		/// <summary>
		/// Représente la propriété [Salarie].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.Salarie, SalarieView> SalarieProperty;
		
		static ConteneurSaisieTiersView()
		{
			ConteneurSaisieTiersView.ConteneurSaisieTiersViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView>();
			ConteneurSaisieTiersView.ClientProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.ClientCFGIP, ClientCFGIPView>("Client");
			ConteneurSaisieTiersView.ContactProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Parametres.Tiers.ContactSaisieTiers, ContactSaisieTiersView>("Contact");
			ConteneurSaisieTiersView.CooperateurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.Cooperateur, CooperateurView>("Cooperateur");
			ConteneurSaisieTiersView.EntrepriseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.Entreprise, EntrepriseView>("Entreprise");
			ConteneurSaisieTiersView.EtablissementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Parametres.Tiers.EtablissementSaisieTiers, EtablissementSaisieTiersView>("Etablissement");
			ConteneurSaisieTiersView.FournisseurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView>("Fournisseur");
			ConteneurSaisieTiersView.PersonnePhysiqueProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.PersonnePhysique, PersonnePhysiqueView>("PersonnePhysique");
			ConteneurSaisieTiersView.SalarieProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers, ConteneurSaisieTiersView, Lanlavik.CFGIP.General.Tiers.Salarie, SalarieView>("Salarie");
		}
		
				/// <summary>
		/// Obtient la propriété [Client] de la classe [<see cref="ConteneurSaisieTiersView"/>].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public ClientCFGIPView Client
		{
			get
			{
				return GetValue<ClientCFGIPView>(ClientProperty);
			}
		}

		/// <summary>
		/// Obtient la propriété [Contact] de la classe [<see cref="ConteneurSaisieTiersView"/>].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public ContactSaisieTiersView Contact
		{
			get
			{
				return GetValue<ContactSaisieTiersView>(ContactProperty);
			}
		}

		/// <summary>
		/// Obtient la propriété [Cooperateur] de la classe [<see cref="ConteneurSaisieTiersView"/>].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public CooperateurView Cooperateur
		{
			get
			{
				return GetValue<CooperateurView>(CooperateurProperty);
			}
		}

		/// <summary>
		/// Obtient la propriété [Entreprise] de la classe [<see cref="ConteneurSaisieTiersView"/>].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public EntrepriseView Entreprise
		{
			get
			{
				return GetValue<EntrepriseView>(EntrepriseProperty);
			}
		}

		/// <summary>
		/// Obtient la propriété [Etablissement] de la classe [<see cref="ConteneurSaisieTiersView"/>].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public EtablissementSaisieTiersView Etablissement
		{
			get
			{
				return GetValue<EtablissementSaisieTiersView>(EtablissementProperty);
			}
		}

		/// <summary>
		/// Obtient la propriété [Fournisseur] de la classe [<see cref="ConteneurSaisieTiersView"/>].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public FournisseurCFGIPView Fournisseur
		{
			get
			{
				return GetValue<FournisseurCFGIPView>(FournisseurProperty);
			}
		}

		/// <summary>
		/// Obtient la propriété [PersonnePhysique] de la classe [<see cref="ConteneurSaisieTiersView"/>].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public PersonnePhysiqueView PersonnePhysique
		{
			get
			{
				return GetValue<PersonnePhysiqueView>(PersonnePhysiqueProperty);
			}
		}

		/// <summary>
		/// Obtient la propriété [Salarie] de la classe [<see cref="ConteneurSaisieTiersView"/>].
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator","12.33.0.0")]
		public SalarieView Salarie
		{
			get
			{
				return GetValue<SalarieView>(SalarieProperty);
			}
		}

    }
}
