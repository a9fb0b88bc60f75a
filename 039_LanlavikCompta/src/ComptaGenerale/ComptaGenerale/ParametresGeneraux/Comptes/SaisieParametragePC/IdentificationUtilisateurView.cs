namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
	using System;
	using global::Lanlavik.CFGIP.General.Tiers.Utilisateurs;
	using global::Lanlavik.Windows.Data;
	using global::Lanlavik.Windows.Data.PropertyDescription;

	public class IdentificationUtilisateurView : EntityViewBase<IdentificationUtilisateur>
	{
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView> IdentificationUtilisateurViewInstance;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, String> LoginProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, String> EmailProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, String> NomProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, String> PrenomProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, String> PasswordProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, Boolean?> EstConsultationSeuleProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, Guid?> AzureLanlavikObjectIdProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, Boolean?> EstUtilisateurTechniqeProperty;
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, DateTime?> DateExpirationProperty;

		static IdentificationUtilisateurView()
		{
			IdentificationUtilisateurViewInstance = new EntityInstanceProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView>();
			LoginProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, String>("Login");
			EmailProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, String>("Email");
			NomProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, String>("Nom");
			PrenomProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, String>("Prenom");
			PasswordProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, String>("Password");
			EstConsultationSeuleProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, Boolean?>("EstConsultationSeule");
			AzureLanlavikObjectIdProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, Guid?>("AzureLanlavikObjectId");
			EstUtilisateurTechniqeProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, Boolean?>("EstUtilisateurTechniqe");
			DateExpirationProperty = new EntityValueProperty<global::Lanlavik.CFGIP.General.Tiers.Utilisateurs.IdentificationUtilisateur, IdentificationUtilisateurView, DateTime?>("DateExpiration");
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Login
		{
			get
			{
				return base.GetValue<String>(LoginProperty);
			}
			set
			{
				base.SetValue<String>(LoginProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Email
		{
			get
			{
				return base.GetValue<String>(EmailProperty);
			}
			set
			{
				base.SetValue<String>(EmailProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Nom
		{
			get
			{
				return base.GetValue<String>(NomProperty);
			}
			set
			{
				base.SetValue<String>(NomProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Prenom
		{
			get
			{
				return base.GetValue<String>(PrenomProperty);
			}
			set
			{
				base.SetValue<String>(PrenomProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Password
		{
			get
			{
				return base.GetValue<String>(PasswordProperty);
			}
			set
			{
				base.SetValue<String>(PasswordProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? EstConsultationSeule
		{
			get
			{
				return base.GetValue<Boolean?>(EstConsultationSeuleProperty);
			}
			set
			{
				base.SetValue<Boolean?>(EstConsultationSeuleProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? AzureLanlavikObjectId
		{
			get
			{
				return base.GetValue<Guid?>(AzureLanlavikObjectIdProperty);
			}
			set
			{
				base.SetValue<Guid?>(AzureLanlavikObjectIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Boolean? EstUtilisateurTechniqe
		{
			get
			{
				return base.GetValue<Boolean?>(EstUtilisateurTechniqeProperty);
			}
			set
			{
				base.SetValue<Boolean?>(EstUtilisateurTechniqeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public DateTime? DateExpiration
		{
			get
			{
				return base.GetValue<DateTime?>(DateExpirationProperty);
			}
			set
			{
				base.SetValue<DateTime?>(DateExpirationProperty, value);
			}
		}
	}
}
