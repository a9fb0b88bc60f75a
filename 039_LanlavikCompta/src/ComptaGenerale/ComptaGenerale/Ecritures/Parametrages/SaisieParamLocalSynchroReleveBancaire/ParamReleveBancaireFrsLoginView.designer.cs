namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamLocalSynchroReleveBancaire
{
	using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    /// <summary>
    /// Représente la <see cref="IEntityView{TEntity}" /> associée à <see cref="ParamReleveBancaireFrsLogin" />.
    /// </summary>
    public class ParamReleveBancaireFrsLoginView : EntityViewBase<ParamReleveBancaireFrsLogin>
    {
        #region Properties
        /// <summary>
        /// Représente la propriété <see cref="ParamReleveBancaireFrsLoginView" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView> ParamReleveBancaireFrsLoginViewInstance = new EntityInstanceProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView>();
        
        /// <summary>
        /// Représente la propriété <see cref="Id" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, Guid> IdProperty = new EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, Guid>("Id");
        /// <summary>
        /// Représente la propriété <see cref="Login" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, String> LoginProperty = new EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, String>("Login");
        /// <summary>
        /// Représente la propriété <see cref="Password" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, String> PasswordProperty = new EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, String>("Password");
        /// <summary>
        /// Représente la propriété <see cref="DateDerniereIntegration" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, Nullable<DateTime>> DateDerniereIntegrationProperty = new EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, Nullable<DateTime>>("DateDerniereIntegration");
        /// <summary>
        /// Représente la propriété <see cref="NoAbonnement" />.
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, String> NoAbonnementProperty = new EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, String>("NoAbonnement");
        
		#endregion Properties
		
        #region Constructors
        
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ParamReleveBancaireFrsLoginView" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static ParamReleveBancaireFrsLoginView()
		{
			LoginProperty.MaxLength = 90;
			PasswordProperty.MaxLength = 76;
			NoAbonnementProperty.MaxLength = 60;
        }
        #endregion Constructors
        
        #region Data Properties
        
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="Id" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="Login" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Login
		{
			get { return GetValue(LoginProperty); }
			set { SetValue(LoginProperty, value); }
		}
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="Password" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Password
		{
			get { return GetValue(PasswordProperty); }
			set { SetValue(PasswordProperty, value); }
		}
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="DateDerniereIntegration" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<DateTime> DateDerniereIntegration
		{
			get { return GetValue(DateDerniereIntegrationProperty); }
			set { SetValue(DateDerniereIntegrationProperty, value); }
		}
        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="NoAbonnement" />.
        /// </summary>
        /// <value>
        /// Valeur de la propriété.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String NoAbonnement
		{
			get { return GetValue(NoAbonnementProperty); }
			set { SetValue(NoAbonnementProperty, value); }
		}
        #endregion Data Properties
	}
}
