using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta;
using Lanlavik.CFGIP.General.Parametres;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
	
		
		public class IdentificationUtilisateurView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur>
		{
		
			#region Instance property
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView> IdentificationUtilisateurViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView>();
			#endregion
			
			#region Entity properties
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> LoginProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string>("Login");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> EmailProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string>("Email");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> NomProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string>("Nom");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> PrenomProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string>("Prenom");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string> PasswordProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, string>("Password");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.Nullable<bool>> EstConsultationSeuleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.Nullable<bool>>("EstConsultationSeule");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.Nullable<System.Guid>> AzureLanlavikObjectIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.Nullable<System.Guid>>("AzureLanlavikObjectId");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.Nullable<bool>> EstUtilisateurTechniqeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.Nullable<bool>>("EstUtilisateurTechniqe");

			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.Nullable<System.DateTime>> DateExpirationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, System.Nullable<System.DateTime>>("DateExpiration");
			#endregion
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public string Login
			{
				get
				{
					return base.GetValue<string>(LoginProperty);
				}
				set
				{
					base.SetValue<string>(LoginProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public string Email
			{
				get
				{
					return base.GetValue<string>(EmailProperty);
				}
				set
				{
					base.SetValue<string>(EmailProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public string Nom
			{
				get
				{
					return base.GetValue<string>(NomProperty);
				}
				set
				{
					base.SetValue<string>(NomProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public string Prenom
			{
				get
				{
					return base.GetValue<string>(PrenomProperty);
				}
				set
				{
					base.SetValue<string>(PrenomProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public string Password
			{
				get
				{
					return base.GetValue<string>(PasswordProperty);
				}
				set
				{
					base.SetValue<string>(PasswordProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public System.Nullable<bool> EstConsultationSeule
			{
				get
				{
					return base.GetValue<System.Nullable<bool>>(EstConsultationSeuleProperty);
				}
				set
				{
					base.SetValue<System.Nullable<bool>>(EstConsultationSeuleProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public System.Nullable<System.Guid> AzureLanlavikObjectId
			{
				get
				{
					return base.GetValue<System.Nullable<System.Guid>>(AzureLanlavikObjectIdProperty);
				}
				set
				{
					base.SetValue<System.Nullable<System.Guid>>(AzureLanlavikObjectIdProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public System.Nullable<bool> EstUtilisateurTechniqe
			{
				get
				{
					return base.GetValue<System.Nullable<bool>>(EstUtilisateurTechniqeProperty);
				}
				set
				{
					base.SetValue<System.Nullable<bool>>(EstUtilisateurTechniqeProperty, value);
				}
			}
			[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
			public System.Nullable<System.DateTime> DateExpiration
			{
				get
				{
					return base.GetValue<System.Nullable<System.DateTime>>(DateExpirationProperty);
				}
				set
				{
					base.SetValue<System.Nullable<System.DateTime>>(DateExpirationProperty, value);
				}
			}
		}
	
}
