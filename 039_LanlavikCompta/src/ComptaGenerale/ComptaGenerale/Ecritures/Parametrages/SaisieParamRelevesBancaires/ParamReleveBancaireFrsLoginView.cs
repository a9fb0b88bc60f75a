#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires
{
	using System;
	using Lanlavik.Data;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	
	/// <summary>
	/// View for entity <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancaires.ParamReleveBancaireFrsLogin"/>
	/// </summary>
	public class ParamReleveBancaireFrsLoginView : EntityViewBase<ParamReleveBancaireFrsLogin>
	{
		#region GenLib

		/// <summary>
		/// Instance of <see cref="ParamReleveBancaireFrsLoginView"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView> ParamReleveBancaireFrsLoginViewInstance = new EntityInstanceProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView>();

		/// <summary>
		/// Accès to the property 'Id' of type <see cref="System.Guid"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.Guid> IdProperty = new EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.Guid>("Id");

		/// <summary>
		/// Accès to the property 'Login' of type <see cref="System.String"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.String> LoginProperty = new EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.String>("Login");

		/// <summary>
		/// Accès to the property 'Password' of type <see cref="System.String"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.String> PasswordProperty = new EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.String>("Password");

		/// <summary>
		/// Accès to the property 'DateDerniereIntegration' of type <see cref="System.Nullable<System.DateTime>"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.Nullable<System.DateTime>> DateDerniereIntegrationProperty = new EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.Nullable<System.DateTime>>("DateDerniereIntegration");

		/// <summary>
		/// Accès to the property 'NoAbonnement' of type <see cref="System.String"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.String> NoAbonnementProperty = new EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.String>("NoAbonnement");

		#endregion

		#region Constructor

		static ParamReleveBancaireFrsLoginView()
		{
			((ValuePropertyDescriptor<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.String>)LoginProperty).MaxLength = 90;
			((ValuePropertyDescriptor<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.String>)PasswordProperty).MaxLength = 76;
			((ValuePropertyDescriptor<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.String>)NoAbonnementProperty).MaxLength = 60;
		}

		#endregion

		#region Accessors

		/// <summary>
		/// Accès to the property 'Id' value of type <see cref="System.Guid"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return this.GetValue(IdProperty); }
			set { this.SetValue(IdProperty, value); }
		}
		/// <summary>
		/// Accès to the property 'Login' value of type <see cref="System.String"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Login
		{
			get { return this.GetValue(LoginProperty); }
			set { this.SetValue(LoginProperty, value); }
		}
		/// <summary>
		/// Accès to the property 'Password' value of type <see cref="System.String"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String Password
		{
			get { return this.GetValue(PasswordProperty); }
			set { this.SetValue(PasswordProperty, value); }
		}
		/// <summary>
		/// Accès to the property 'DateDerniereIntegration' value of type <see cref="System.Nullable<System.DateTime>"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDerniereIntegration
		{
			get { return this.GetValue(DateDerniereIntegrationProperty); }
			set { this.SetValue(DateDerniereIntegrationProperty, value); }
		}
		/// <summary>
		/// Accès to the property 'NoAbonnement' value of type <see cref="System.String"/>.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String NoAbonnement
		{
			get { return this.GetValue(NoAbonnementProperty); }
			set { this.SetValue(NoAbonnementProperty, value); }
		}

		#endregion
	}
}

#pragma warning restore 1591
