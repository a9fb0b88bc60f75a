#pragma warning disable CS0108 // '...' hides inherited member '...'. Use the new keyword if hiding was intended.
#pragma warning disable CS0628// '...': new protected member declared in sealed class
#pragma warning disable CS0114 // '...' hides inherited member '...'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword.
namespace Lanlavik.CFGIP.General.Tiers
{
#region Using directives

using System;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion Using directives

	public class IdentificationUtilisateurView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur>
	{
		#region Propriétés

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Login
		{
			get
			{
				return this.GetValue(LoginProperty);
			}
			set
			{
				this.SetValue(LoginProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Email
		{
			get
			{
				return this.GetValue(EmailProperty);
			}
			set
			{
				this.SetValue(EmailProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Nom
		{
			get
			{
				return this.GetValue(NomProperty);
			}
			set
			{
				this.SetValue(NomProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Prenom
		{
			get
			{
				return this.GetValue(PrenomProperty);
			}
			set
			{
				this.SetValue(PrenomProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Password
		{
			get
			{
				return this.GetValue(PasswordProperty);
			}
			set
			{
				this.SetValue(PasswordProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public bool? EstConsultationSeule
		{
			get
			{
				return this.GetValue(EstConsultationSeuleProperty);
			}
			set
			{
				this.SetValue(EstConsultationSeuleProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Guid? AzureLanlavikObjectId
		{
			get
			{
				return this.GetValue(AzureLanlavikObjectIdProperty);
			}
			set
			{
				this.SetValue(AzureLanlavikObjectIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public bool? EstUtilisateurTechniqe
		{
			get
			{
				return this.GetValue(EstUtilisateurTechniqeProperty);
			}
			set
			{
				this.SetValue(EstUtilisateurTechniqeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.DateTime? DateExpiration
		{
			get
			{
				return this.GetValue(DateExpirationProperty);
			}
			set
			{
				this.SetValue(DateExpirationProperty, value);
			}
		}

		#endregion Propriétés

		#region Propriétés d'aide à la résolution de la liaison de l'entité

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView> IdentificationUtilisateurViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView>();

		#endregion Propriétés d'aide à la résolution de la liaison de l'entité

		#region Propriétés de descriptions

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> LoginProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string>("Login");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> EmailProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string>("Email");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> NomProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string>("Nom");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> PrenomProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string>("Prenom");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> PasswordProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string>("Password");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, bool?> EstConsultationSeuleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, bool?>("EstConsultationSeule");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.Guid?> AzureLanlavikObjectIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.Guid?>("AzureLanlavikObjectId");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, bool?> EstUtilisateurTechniqeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, bool?>("EstUtilisateurTechniqe");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.DateTime?> DateExpirationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.DateTime?>("DateExpiration");

		#endregion Propriétés de descriptions
	}
}
#pragma warning restore CS0108 // '...' hides inherited member '...'. Use the new keyword if hiding was intended.
#pragma warning restore CS0628 // '...': new protected member declared in sealed class
#pragma warning restore CS0114 // '...' hides inherited member '...'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword.
