namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamLocalSynchroReleveBancaire
{
	using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    /// <summary>
    /// Représente la <see cref="IEntityView{TEntity}" /> associée à <see cref="ParamReleveBancaireFrs" />.
    /// </summary>
    public class ParamReleveBancaireFrsView : EntityViewBase<ParamReleveBancaireFrs>
    {
        #region ViewCommands
        /// <summary>
        /// Représente la commande <see cref="SelectionnerRepertoireATraiterCommand" />.
        /// </summary>
        public static readonly ViewCommandProperty<ParamReleveBancaireFrsView> SelectionnerRepertoireATraiterCommandProperty = new ViewCommandProperty<ParamReleveBancaireFrsView>("SelectionnerRepertoireATraiterCommand", SelectionnerRepertoireATraiterCommandProperty_Execute);
        /// <summary>
        /// Représente la commande <see cref="SelectionnerRepertoireArchivageCommand" />.
        /// </summary>
        public static readonly ViewCommandProperty<ParamReleveBancaireFrsView> SelectionnerRepertoireArchivageCommandProperty = new ViewCommandProperty<ParamReleveBancaireFrsView>("SelectionnerRepertoireArchivageCommand", SelectionnerRepertoireArchivageCommandProperty_Execute);
        /// <summary>
        /// Représente la commande <see cref="SelectionnerRepertoireEnErreurCommand" />.
        /// </summary>
        public static readonly ViewCommandProperty<ParamReleveBancaireFrsView> SelectionnerRepertoireEnErreurCommandProperty = new ViewCommandProperty<ParamReleveBancaireFrsView>("SelectionnerRepertoireEnErreurCommand", SelectionnerRepertoireEnErreurCommandProperty_Execute);
        #endregion ViewCommands
        
        #region Properties
        /// <summary>
        /// Représente la propriété <see cref="ParamReleveBancaireFrsView" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView> ParamReleveBancaireFrsViewInstance = new EntityInstanceProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView>();
        
        /// <summary>
        /// Représente la propriété <see cref="EstActif" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, Nullable<Boolean>> EstActifProperty = new EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, Nullable<Boolean>>("EstActif");
        /// <summary>
        /// Représente la propriété <see cref="Id" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, Nullable<Int32>> IdProperty = new EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, Nullable<Int32>>("Id");
        /// <summary>
        /// Représente la propriété <see cref="RepertoireArchivage" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, String> RepertoireArchivageProperty = new EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, String>("RepertoireArchivage");
        /// <summary>
        /// Représente la propriété <see cref="RepertoireATraiter" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, String> RepertoireATraiterProperty = new EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, String>("RepertoireATraiter");
        /// <summary>
        /// Représente la propriété <see cref="TypeFournisseur" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire> TypeFournisseurProperty = new EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire>("TypeFournisseur");
        /// <summary>
        /// Représente la propriété <see cref="ListeLogin" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView> ListeLoginProperty = new EntityListProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView>("ListeLogin");
        /// <summary>
        /// Représente la propriété <see cref="RepertoirePublicationCynebex" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, String> RepertoirePublicationCynebexProperty = new EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, String>("RepertoirePublicationCynebex");
        /// <summary>
        /// Représente la propriété <see cref="RepertoireEnErreur" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, String> RepertoireEnErreurProperty = new EntityValueProperty<ParamReleveBancaireFrs, ParamReleveBancaireFrsView, String>("RepertoireEnErreur");
        
		#endregion Properties
		
        #region Constructors
        
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ParamReleveBancaireFrsView" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static ParamReleveBancaireFrsView()
		{
			ParamReleveBancaireFrsViewInstance.Validating += ParamReleveBancaireFrsViewInstance_Validating;
        }
        
		private static void ParamReleveBancaireFrsViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ParamReleveBancaireFrs, ParamReleveBancaireFrsView> e)
		{
			var businessResult = new BusinessResult();
			string repertoireATraiter = e.EntityView.UpdatingEntity.RepertoireATraiter;
			string repertoireArchivage = e.EntityView.UpdatingEntity.RepertoireArchivage;
			
			// Le répertoire à traiter ET El répertoire d'archivage sont obligatoires:
			if (string.IsNullOrWhiteSpace(repertoireATraiter) || string.IsNullOrWhiteSpace(repertoireArchivage)) 
			{
				businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.RepertoireObligatoire"));
			}
			
			// Ils ne peuvent pas être identiques:
			if (businessResult.IsSuccess && repertoireATraiter.Equals(repertoireArchivage))
			{
				businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.RepertoiresIdentiques"));
			}
			
			// On crée les répertoires si ils n'existent pas:
			if (businessResult.IsSuccess)
			{
				if (!System.IO.Directory.Exists(repertoireATraiter)) 
				{
					businessResult.Merge(Lanlavik.Compta.Common.DirectoryHelper.CreateDirectory(repertoireATraiter));
				}
				if (businessResult.IsSuccess && !System.IO.Directory.Exists(repertoireArchivage)) 
				{
					businessResult.Merge(Lanlavik.Compta.Common.DirectoryHelper.CreateDirectory(repertoireArchivage));
				}
			}
			
			e.EntityView.CheckBusinessResult(businessResult);
		}
        #endregion Constructors
        
		#region Command Handlers
        /// <summary>
        /// Obtient la commande de sélection du répertoire à traiter.
        /// </summary>
		public Lanlavik.Windows.Input.ViewCommand SelectionnerRepertoireATraiterCommand
		{
			get { return GetValue(SelectionnerRepertoireATraiterCommandProperty); }
		}
        /// <summary>
        /// Gère l'exécution de la commande <see cref="SelectionnerRepertoireATraiterCommand" />.
        /// </summary>
		private static void SelectionnerRepertoireATraiterCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ParamReleveBancaireFrsView> e)
		{
			System.Windows.Forms.FolderBrowserDialog oFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			oFolderBrowserDialog.SelectedPath = e.EntityView.RepertoireATraiter;
            
			if (oFolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				e.EntityView.BeginEdit();
                e.EntityView.SetValue(RepertoireATraiterProperty, oFolderBrowserDialog.SelectedPath);
			}
		}
        /// <summary>
        /// Obtient la commande de sélection du répertoire d'archivage.
        /// </summary>
		public Lanlavik.Windows.Input.ViewCommand SelectionnerRepertoireArchivageCommand
		{
			get { return GetValue(SelectionnerRepertoireArchivageCommandProperty); }
		}
        /// <summary>
        /// Gère l'exécution de la commande <see cref="SelectionnerRepertoireArchivageCommand" />.
        /// </summary>
		private static void SelectionnerRepertoireArchivageCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ParamReleveBancaireFrsView> e)
		{
			System.Windows.Forms.FolderBrowserDialog oFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			oFolderBrowserDialog.SelectedPath = e.EntityView.RepertoireArchivage;
            
			if (oFolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				e.EntityView.BeginEdit();
                e.EntityView.SetValue(RepertoireArchivageProperty, oFolderBrowserDialog.SelectedPath);
			}
		}
        /// <summary>
        /// Obtient la commande de sélection du répertoire en erreur.
        /// </summary>
		public Lanlavik.Windows.Input.ViewCommand SelectionnerRepertoireEnErreurCommand
		{
			get { return GetValue(SelectionnerRepertoireEnErreurCommandProperty); }
		}
        /// <summary>
        /// Gère l'exécution de la commande <see cref="SelectionnerRepertoireEnErreurCommand" />.
        /// </summary>
		private static void SelectionnerRepertoireEnErreurCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ParamReleveBancaireFrsView> e)
		{
			System.Windows.Forms.FolderBrowserDialog oFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			oFolderBrowserDialog.SelectedPath = e.EntityView.RepertoireEnErreur;
            
			if (oFolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				e.EntityView.BeginEdit();
                e.EntityView.SetValue(RepertoireEnErreurProperty, oFolderBrowserDialog.SelectedPath);
			}
		}
		#endregion Command Handlers
		
        #region Data Properties
        
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="EstActif" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> EstActif
		{
			get { return GetValue(EstActifProperty); }
			set { SetValue(EstActifProperty, value); }
		}
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="Id" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Int32> Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="RepertoireArchivage" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String RepertoireArchivage
		{
			get { return GetValue(RepertoireArchivageProperty); }
			set { SetValue(RepertoireArchivageProperty, value); }
		}
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="RepertoireATraiter" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String RepertoireATraiter
		{
			get { return GetValue(RepertoireATraiterProperty); }
			set { SetValue(RepertoireATraiterProperty, value); }
		}
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="TypeFournisseur" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations.TypeFournisseurReleveBancaire TypeFournisseur
		{
			get { return GetValue(TypeFournisseurProperty); }
			set { SetValue(TypeFournisseurProperty, value); }
		}
        /// <summary>
        /// Obtient la valeur de la propriété <see cref="ListeLogin" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ParamReleveBancaireFrsLoginView> ListeLogin
		{
			get { return GetValue(ListeLoginProperty); }
		}
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="RepertoirePublicationCynebex" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String RepertoirePublicationCynebex
		{
			get { return GetValue(RepertoirePublicationCynebexProperty); }
			set { SetValue(RepertoirePublicationCynebexProperty, value); }
		}
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="RepertoireEnErreur" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String RepertoireEnErreur
		{
			get { return GetValue(RepertoireEnErreurProperty); }
			set { SetValue(RepertoireEnErreurProperty, value); }
		}
        #endregion Data Properties
	}
}
