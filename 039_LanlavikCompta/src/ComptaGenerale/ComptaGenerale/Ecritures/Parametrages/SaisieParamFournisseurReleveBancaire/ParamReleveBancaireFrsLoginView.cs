using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaire
{
	public class ParamReleveBancaireFrsLoginView : EntityViewBase<ParamReleveBancaireFrsLogin>
	{
		#region Public Static Fields

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView> ParamReleveBancaireFrsLoginViewInstance = new();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.Guid> IdProperty = new("Id");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, string > LoginProperty = new("Login");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, string > PasswordProperty = new("Password");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, System.DateTime? > DateDerniereIntegrationProperty = new("DateDerniereIntegration");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamReleveBancaireFrsLogin, ParamReleveBancaireFrsLoginView, string > NoAbonnementProperty = new("NoAbonnement");


		#endregion

		#region Constructors

		static ParamReleveBancaireFrsLoginView()
		{
			LoginProperty.MaxLength = 90;
			PasswordProperty.MaxLength = 76;
			NoAbonnementProperty.MaxLength = 60;
		}

		#endregion

		#region Public Properties

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return GetValue(IdProperty);
			}
			set
			{
				SetValue(IdProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string  Login
		{
			get
			{
				return GetValue(LoginProperty);
			}
			set
			{
				SetValue(LoginProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string  Password
		{
			get
			{
				return GetValue(PasswordProperty);
			}
			set
			{
				SetValue(PasswordProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateDerniereIntegration
		{
			get
			{
				return GetValue(DateDerniereIntegrationProperty);
			}
			set
			{
				SetValue(DateDerniereIntegrationProperty, value);
			}
		}
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string  NoAbonnement
		{
			get
			{
				return GetValue(NoAbonnementProperty);
			}
			set
			{
				SetValue(NoAbonnementProperty, value);
			}
		}
		
		public override string DeleteRequestMessage
		{
			get
			{
				return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaireForm.ConfirmerSuppressionLogin",Login);
			}
		}

		#endregion

	}
}
