using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.IO;
using System.Windows;
using System.Windows.Media; 

namespace Lanlavik.CFGIP.Common.MigrationBase.SaisieMigrationDeBases
{
	/// <summary>
	/// Vue de Dossier de migation
	/// </summary>
	public class BaseMigrationView : EntityViewBase<BaseMigration>
	{
		/// <summary>
		/// Directory argument dossier à migrer.
		/// </summary>
		private DirectoryInfo _di;

		/// <summary>
		/// Action à réaliser sur la base
		/// </summary>
		public static readonly ViewValueProperty<BaseMigrationView, ActionBaseMigration> ActionSurLaBaseProperty;

		/// <summary>
		/// Informations sur le domaine
		/// </summary>
		public static readonly ViewValueProperty<BaseMigrationView, DomainInitializationInfo> DomaineInitialisationInfoProperty;

		/// <summary>
		/// Constructeur de vue
		/// </summary>
		static BaseMigrationView()
		{
			// Initialisation : ActionSurLaBaseProperty
			ActionSurLaBaseProperty = new ViewValueProperty<BaseMigrationView, ActionBaseMigration>(
					"ActionSurLaBase",
					ViewPropertyOptions.None);
          
			// Initialisation : DomaineInitialisationInfoProperty          
			DomaineInitialisationInfoProperty = new ViewValueProperty<BaseMigrationView, DomainInitializationInfo>(
					"DomaineInitialisationInfo");
          
			BaseMigrationViewInstance.Initialized += new System.EventHandler<EntityInstancePropertyInitializedEventArgs<BaseMigration, BaseMigrationView>>(BaseMigrationViewInstance_Initialized);			
			DomaineInitialisationInfoProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<BaseMigration, BaseMigrationView, Lanlavik.Progiciel.Data.Domain.DomainInitializationInfo>>(DomaineInitialisationInfoProperty_Changed);
			
			EtiquetteProperty.MaxLength = 60;
			DomaineNomProperty.MaxLength = 80;
		}

		/// <summary>
		/// Lie à l'événement Initialized de "BaseMigrationViewInstance".
		/// </summary>
		/// <param name="sender">Source de l'événement.</param>
		/// <param name="e">Paramètres passés au gestionnaire de l'événement.</param>
		private static void BaseMigrationViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<BaseMigration, BaseMigrationView> e)
		{
			if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.Load)
            return;			
			
		  if(e.EntityView.DejaConvertie == true)
		  {
				e.EntityView.ActionSurLaBase = ActionBaseMigration.RadicalAvecParam;
			}
			else
			{
				e.EntityView.ActionSurLaBase = ActionBaseMigration.Radical;
			}
			e.EntityView._di = new DirectoryInfo(e.EntityView.Nom);

		}

		/// <summary>
		/// Lie à l'événement Changed de "DomaineInitialisationInfoProperty".
		/// </summary>
		/// <param name="sender">Source de l'événement.</param>
		/// <param name="e">Paramètres passés au gestionnaire de l'événement.</param>
		private static void DomaineInitialisationInfoProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<BaseMigration, BaseMigrationView, DomainInitializationInfo> e)
		{
			if(e.CurrentValue!= null && e.CurrentValue.LicenceInfo!=null && e.CurrentValue.LicenceInfo.Licence!=null
				&& e.CurrentValue.LicenceInfo.Licence.Domain!=null && string.IsNullOrEmpty(e.CurrentValue.LicenceInfo.Licence.Domain.Name) == false)
			{
				e.EntityView.DomaineNom = e.CurrentValue.LicenceInfo.Licence.Domain.Name;
			}
		}
		
		/// <summary>
		/// Représente la valeur de la propriété "ActionSurLaBase".
		/// </summary>
		public ActionBaseMigration ActionSurLaBase 
        {
		    get 
            {
                return GetValue(ActionSurLaBaseProperty);
            }
		    set 
            {
                SetValue(ActionSurLaBaseProperty, value);
            }
		}

		/// <summary>
		/// Représente la valeur de la propriété de vue "DomaineInitialisationInfo".
		/// </summary>
		public DomainInitializationInfo DomaineInitialisationInfo 
        {
		    get 
            {
                return GetValue(DomaineInitialisationInfoProperty);
            }
		    set 
            {
                SetValue(DomaineInitialisationInfoProperty, value);
            }
		}

		/// <summary>
		/// Libellé de la base de migration
		/// </summary>
		public string Libelle
		{
			get
			{
				return _di.Name;
			}
		}

		/// <summary>
		/// Droit d'accès en fonction de la base déjà convertie ou non
		/// </summary>
		[DependOn("DejaConvertie")]
		public Rights.RightType DejaConvertieRightType
		{
			get
			{
				if (DejaConvertie == true)
				{
					return Rights.RightType.Update;
				}
				return Rights.RightType.Hidden;
			}
		}

		/// <summary>
		/// Droit d'accès en fonction de la base déjà convertie ou non
		/// </summary>
		[DependOn("DejaConvertie")]
		public Visibility DejaConvertieVisibility
		{
			get
			{
				if (DejaConvertie == true)
				{
					return Visibility.Visible;
				}
				return Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Droit d'accès en fonction de la base déjà convertie ou non
		/// </summary>
		[DependOn("DejaConvertie")]
		public Visibility NonConvertieVisibility
		{
			get
			{
				if (DejaConvertie == true)
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Propriété d'affichage de la couleur de fond de la base 
		/// </summary>
		[DependOn("DejaConvertie")]
		public Brush CouleurEtatBase
		{
			get
			{
				if (DejaConvertie == true)
				{
					return Brushes.LightGreen;
				}
				return Brushes.Orange;
			}
		}

		/// <summary>
		/// Le libelle de l'état de la base
		/// </summary>
		[DependOn("ActionSurLaBase")]
		public string LibelleEtatConversion
		{
			get
			{
				return ApplicationResources.Instance.GetString(
					EnumHelper.GetResourceId<ActionBaseMigration>(ActionSurLaBase));
			}
		}

		/// <summary>
		/// Controle la saisi sur la liste des base suivant si la base est déjà convertie
		/// </summary>
		[DependOn("DejaConvertie")]
		[DependOn("EtiquetteDejaDefini")]
		public Rights.RightType EtiquetteDejaDefiniRightType
		{
			get
			{
				if (DejaConvertie == true)
				{
					return Rights.RightType.Update;
				}
				if (EtiquetteDejaDefini == true)
				{
					return Rights.RightType.Update;
				}
				return Rights.RightType.Hidden;
			}
		}

		/// <summary>
		/// Libelle du domaine de la license cliente
		/// </summary>
		[DependOn("DomaineNom")]
		public string DomaineNomLibelle
		{
			get
			{
				if (StringHelper.IsNullOrEmpty(DomaineNom)== false)
				{
					return DomaineNom;
				}
				else
				{
					return ApplicationResources.Instance.GetString("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.AideActivationLicence");
				}
			}
		}

  
	    /// <summary>
		/// Libelle du domaine de la license cliente
		/// </summary>
		[DependOn("DomaineNom")]
		public FontStyle NomDomaineFontStyle
		{
			get
			{
				if (StringHelper.IsNullOrEmpty(DomaineNom) == false)
				{
					return FontStyles.Normal;
				}
				else
				{
					return FontStyles.Italic;
				}
			}
		}

		#region Entity
		/// <summary>
		/// Représente la valeur de la propriété "Nom".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Nom 
        {
		    get 
            {
                return GetValue(NomProperty);
            }
		    set 
            {
                SetValue(NomProperty, value);
            }
		}
		/// <summary>
		/// Représente la valeur de la propriété "DomaineNom".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string DomaineNom 
        {
		    get 
            {
                return GetValue(DomaineNomProperty);
            }
		    set 
            {
                SetValue(DomaineNomProperty, value);
            }
		}
		/// <summary>
		/// Représente la valeur de la propriété "Etiquette".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Etiquette 
        {
		    get 
            {
                return GetValue(EtiquetteProperty);
            }
		    set 
            {
                SetValue(EtiquetteProperty, value);
            }
		}
		/// <summary>
		/// Représente la valeur de la propriété "DejaConvertie".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public bool? DejaConvertie 
        {
		    get 
            {
                return GetValue(DejaConvertieProperty);
            }
		    set 
            {
                SetValue(DejaConvertieProperty, value);
            }
		}
		/// <summary>
		/// Représente la valeur de la propriété "EtiquetteDejaDefini".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public bool? EtiquetteDejaDefini 
        {
		    get 
            {
                return GetValue(EtiquetteDejaDefiniProperty);
            }
		    set 
            {
                SetValue(EtiquetteDejaDefiniProperty, value);
            }
		}
		/// <summary>
		/// Représente la valeur de la propriété "InformationsComplementaires".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string InformationsComplementaires 
        {
		    get 
            {
                return GetValue(InformationsComplementairesProperty);
            }
		    set 
            {
                SetValue(InformationsComplementairesProperty, value);
            }
		}
		/// <summary>
		/// Représente l'instance de "BaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<BaseMigration, BaseMigrationView> BaseMigrationViewInstance = new EntityInstanceProperty<BaseMigration, BaseMigrationView>();
		/// <summary>
		/// Représente la propriété de vue sur le champ "Nom" de "BaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<BaseMigration, BaseMigrationView, string> NomProperty = new EntityValueProperty<BaseMigration, BaseMigrationView, string>("Nom");
		/// <summary>
		/// Représente la propriété de vue sur le champ "DomaineNom" de "BaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<BaseMigration, BaseMigrationView, string> DomaineNomProperty = new EntityValueProperty<BaseMigration, BaseMigrationView, string>("DomaineNom");
		/// <summary>
		/// Représente la propriété de vue sur le champ "Etiquette" de "BaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<BaseMigration, BaseMigrationView, string> EtiquetteProperty = new EntityValueProperty<BaseMigration, BaseMigrationView, string>("Etiquette");
		/// <summary>
		/// Représente la propriété de vue sur le champ "DejaConvertie" de "BaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<BaseMigration, BaseMigrationView, bool?> DejaConvertieProperty = new EntityValueProperty<BaseMigration, BaseMigrationView, bool?>("DejaConvertie");
		/// <summary>
		/// Représente la propriété de vue sur le champ "EtiquetteDejaDefini" de "BaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<BaseMigration, BaseMigrationView, bool?> EtiquetteDejaDefiniProperty = new EntityValueProperty<BaseMigration, BaseMigrationView, bool?>("EtiquetteDejaDefini");
		/// <summary>
		/// Représente la propriété de vue sur le champ "InformationsComplementaires" de "BaseMigrationView".
		/// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<BaseMigration, BaseMigrationView, string> InformationsComplementairesProperty = new EntityValueProperty<BaseMigration, BaseMigrationView, string>("InformationsComplementaires");
		#endregion
	}
}
