using System;
using System.Security;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Rights;
using Lanlavik.Security;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Messaging
{
	/// <summary>
	/// Vue sur les paramètres de la messagerie.
	/// </summary>
	public class MessagingParameterView : EntityViewBase<MessagingParameter>
	{
		#region Constructors
		/// <summary>Constructeur statique.</summary>
		static MessagingParameterView()
		{
			// New views get their defaults from this handler, so the account type chosen at
			// creation depends on whether a default mail program is found.
			MessagingParameterViewInstance.SetDefaultValues += MessagingParameterViewInstance_SetDefaultValues;

			//Evenements associés aux propriétés.
			SecurityTypeProperty.Changed += SecurityTypeProperty_Changed;
			// Switching account type, provider or security rewrites dependent fields (credentials,
			// server, port), so these handlers hold the screen's consistency rules.
			AccountTypeProperty.Changed += AccountTypeProperty_Changed;
			MessagingProviderProperty.Changed += MessagingProviderProperty_Changed;

			// Account names longer than 40 characters are refused by the property.
			AccountNameProperty.MaxLength = 40;
		}

		/// <summary>
		/// Sets the starting values of a new parameter entity. With a default mail program the
		/// account is Client and uses that program; without one the account falls back to Cloud
		/// with an empty client name.
		/// </summary>
		private static void MessagingParameterViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<MessagingParameter, MessagingParameterView> e)
		{
			// The empty Guid marks the entity as not yet saved.
			e.NewEntity.Id = default(Guid);

			if (!string.IsNullOrEmpty(e.EntityView.DefaultProgram))
			{
				e.NewEntity.AccountType = AccountType.MAPI;
				e.NewEntity.MessagingClient = e.EntityView.DefaultProgram;
			}

			else
			{
				e.NewEntity.AccountType = AccountType.Cloud;
				e.NewEntity.MessagingClient = string.Empty;
			}

			// Port 25 goes with SecurityType.None; it is not recalculated here even if a security
			// type is set later.
			e.NewEntity.ServerPort = 25;
		}

		/// <summary>
		/// Runs after the account type changes. Choosing Client resets the mail program and clears
		/// the provider. Credentials are cleared when the new type differs from the stored entity,
		/// and restored from the entity when the user switches back to the stored type.
		/// </summary>
		private static void AccountTypeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<MessagingParameter, MessagingParameterView, AccountType> e)
		{
			if (e.EntityView.AccountType.Equals(AccountType.MAPI))
			{
				// Reads the default program through the module each time, unlike the cached
				// DefaultProgram property.
				e.EntityView.MessagingClient = e.EntityView.Module.InstanceFor(MailProgramDataProvider.Description).DefaultProgram;
				e.EntityView.MessagingProvider = Guid.Empty;
			}

			// Any type other than the stored one starts with blank credentials, so values typed
			// for one type are never carried over to the other.
			if (e.CurrentValue != e.EntityView.Entity.AccountType)
			{
				e.EntityView.AccountName = string.Empty;
				e.EntityView.AccountAddress = string.Empty;
				e.EntityView.AccountPassword = SecureStringHelper.ConvertToSecureString(string.Empty);
				e.EntityView.UserName = string.Empty;
				e.EntityView.UserPassword = SecureStringHelper.ConvertToSecureString(string.Empty);
				// The return skips the restore steps below, which only apply to the stored type.
				return;
			}
			e.EntityView.AccountName = e.EntityView.Entity.AccountName;

			// Address and password are restored only for Cloud; Client keeps just the account
			// name.
			if (e.CurrentValue == AccountType.Cloud)
			{
				e.EntityView.AccountAddress = e.EntityView.Entity.AccountAddress;
				// A null stored password is treated as empty, and an empty one is not copied, so
				// the field keeps its blank SecureString.
				if (!SecureStringHelper.ConvertToString(e.EntityView.Entity.AccountPassword ?? new SecureString()).IsNullOrEmpty())
				{
					e.EntityView.AccountPassword = e.EntityView.Entity.AccountPassword;
				}
			}
		}
		/// <summary>
		/// Keeps the port in step with the protocol: None gives 25, SSL gives 465, TLS gives 587.
		/// Any other value leaves the port unchanged.
		/// </summary>
		private static void SecurityTypeProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<MessagingParameter, MessagingParameterView, SecurityType> e)
		{
			switch(e.CurrentValue)
			{
				case SecurityType.None:
					e.EntityView.ServerPort = 25;
					break;
				case SecurityType.SSL:
					e.EntityView.ServerPort = 465;
					break;
				case SecurityType.TLS:
					e.EntityView.ServerPort = 587;
					break;					
			}
		}
		/// <summary>
		/// Copies security, server address and authentication from the chosen provider, then clears
		/// or restores credentials the same way as the account-type handler, comparing against the
		/// stored provider Guid.
		/// </summary>
		private static void MessagingProviderProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<MessagingParameter, MessagingParameterView, Guid> e)
		{
			var currentView = sender as MessagingParameterView;

			var provider = e.EntityView.Module.InstanceFor(MessagingProviderDataProvider.Description).KeyToEntity(e.CurrentValue);
			// The lookup result is checked before use, and an empty Guid, meaning no provider,
			// never overwrites the server settings.
			if (e.EntityView.CheckBusinessResult(provider) && !e.CurrentValue.IsNullOrEmpty())
			{
				// Setting SecurityType here also fires its Changed handler, so the port follows
				// the provider's protocol.
				currentView.SecurityType = provider.Value.SecurityType;
				currentView.SmtpServerAddress = provider.Value.SmtpServerAddress;
				currentView.AuthenticationRequired = provider.Value.AuthenticationRequired;
			}

			// Choosing a provider other than the stored one clears all credentials and stops
			// there.
			if (!GuidHelper.IsEqual(e.CurrentValue, e.EntityView.Entity.MessagingProvider))
			{
				e.EntityView.AccountName = string.Empty;
				e.EntityView.AccountAddress = string.Empty;
				e.EntityView.AccountPassword = SecureStringHelper.ConvertToSecureString(string.Empty);
				e.EntityView.UserName = string.Empty;
				e.EntityView.UserPassword = SecureStringHelper.ConvertToSecureString(string.Empty);
				return;
			}
			e.EntityView.AccountName = e.EntityView.Entity.AccountName;
			e.EntityView.AccountAddress = e.EntityView.Entity.AccountAddress;
			// The null check comes first because the password is converted to a string to test for
			// emptiness.
			if (e.EntityView.Entity.AccountPassword != null && !SecureStringHelper.ConvertToString(e.EntityView.Entity.AccountPassword).IsNullOrEmpty())
			{
				e.EntityView.AccountPassword = e.EntityView.Entity.AccountPassword;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Identifiant interne de l'enregistrement.
		/// </summary>
		public Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

		/// <summary>
		/// Type de compte.
		/// </summary>
		public AccountType AccountType
		{
			get { return GetValue(AccountTypeProperty); }
			set { SetValue(AccountTypeProperty, value); }
		}

		/// <summary>
		/// Prestataire de messagerie.
		/// </summary>
		public Guid MessagingProvider
		{
			get { return GetValue(MessagingProviderProperty); }
			set { SetValue(MessagingProviderProperty, value); }
		}

		/// <summary>
		/// Nom du compte.
		/// </summary>
		public string AccountName
		{
			get { return GetValue(AccountNameProperty); }
			set { SetValue(AccountNameProperty, value); }
		}

		/// <summary>
		/// Adresse du compte.
		/// </summary>
		public string AccountAddress
		{
			get { return GetValue(AccountAddressProperty); }
			set { SetValue(AccountAddressProperty, value); }
		}

		/// <summary>
		/// Mot de passe du compte.
		/// </summary>
		public SecureString AccountPassword
		{
			get { return GetValue(AccountPasswordProperty); }
			set { SetValue(AccountPasswordProperty, value); }
		}

		/// <summary>
		/// Adresse du serveur SMTP.
		/// </summary>
		public string SmtpServerAddress
		{
			get { return GetValue(SmtpServerAddressProperty); }
			set { SetValue(SmtpServerAddressProperty, value); }
		}

		/// <summary>
		/// Protocole de sécurité.
		/// </summary>
		public SecurityType SecurityType
		{
			get { return GetValue(SecurityTypeProperty); }
			set { SetValue(SecurityTypeProperty, value); }
		}

		/// <summary>
		/// Numéro de port du serveur.
		/// </summary>
		public int ServerPort
		{
			get { return GetValue(ServerPortProperty); }
			set { SetValue(ServerPortProperty, value); }
		}

		/// <summary>
		/// Authentification requise.
		/// </summary>
		public bool AuthenticationRequired
		{
			get { return GetValue(AuthenticationRequiredProperty); }
			set { SetValue(AuthenticationRequiredProperty, value); }
		}

		/// <summary>
		/// Nom de l'utilisateur.
		/// </summary>
		public string UserName
		{
			get { return GetValue(UserNameProperty); }
			set { SetValue(UserNameProperty, value); }
		}

		/// <summary>
		/// Mot de passe de l'utilisateur.
		/// </summary>
		public SecureString UserPassword
		{
			get { return GetValue(UserPasswordProperty); }
			set { SetValue(UserPasswordProperty, value); }
		}

		/// <summary>
		/// Afficher les fenêtres de messagerie.
		/// </summary>
		public bool DisplayMessagingWindows
		{
			get { return GetValue(DisplayMessagingWindowsProperty); }
			set { SetValue(DisplayMessagingWindowsProperty, value); }
		}

		/// <summary>
		/// Client messagerie.
		/// </summary>
		public string MessagingClient
		{
			get { return GetValue(MessagingClientProperty); }
			set { SetValue(MessagingClientProperty, value); }
		}

		/// <summary>
		/// Affichage des informations avancées.
		/// </summary>
		public bool IsDetailExpended
		{
			get { return GetValue(IsDetailExpendedProperty); }
			set { SetValue(IsDetailExpendedProperty, value); }
		}

		/// <summary>
		/// Propriété de sérialisation/desérialisation pour la gestion des de l'affichage du mot de passe.
		/// </summary>
		[DependOn(nameof(AuthenticationRequired))]
		public RightType PasswordEnabledRightType
		{
			// With no authentication the password fields are hidden rather than read-only.
			get { return AuthenticationRequired ? RightType.Update : RightType.Hidden; }
		}

		/// <summary>
		/// Propriété de sérialisation/desérialisation pour la gestion des de l'affichage du mot de passe.
		/// </summary>
		[DependOn(nameof(AuthenticationRequired))]
		public RightType AuthenticationRequiredRightType
		{
			get { return AuthenticationRequired ? RightType.Update : RightType.ReadOnly; }
		}

		/// <summary>
		/// Propriété indiquant si le panneau des paramètres avancés doit être ouvert.
		/// </summary>
		[DependOn(nameof(MessagingProvider))]
		public bool IsAdvancedParametersPanelOpen
		{
			// Only the "other provider" entry opens the advanced panel; this Guid must match the
			// last entry built in MessagingProviderDataProvider.
			get { return MessagingProvider.ToString().Equals("0CAE4C89-FC9C-4744-9610-030B1E8F25F0", StringComparison.OrdinalIgnoreCase); }
		}

		string _defaultProgram;
		private string DefaultProgram
		{
			get
			{
				// Null means not yet loaded; an empty string is kept as a result, so a machine
				// with no mail program is asked only once per view.
				if (_defaultProgram == null)
				{
					_defaultProgram = Module.InstanceFor(MailProgramDataProvider.Description).DefaultProgram;
				}
				return _defaultProgram;
			}
		}

		/// <summary>
		/// Propriété de sérialisation/desérialisation pour la gestion du choix du fournisseur.
		/// </summary>
		[DependOn(nameof(AccountType))]
		public RightType ProviderChoiceRightType
		{
			// Providers can be chosen only for Cloud accounts.
			get { return AccountType == AccountType.Cloud ? RightType.Update : RightType.ReadOnly; }
		}

		/// <summary>	Gets theaccount type SelectZoneVisibility.</summary>
		/// <value>	The account type SelectZoneVisibility.</value>
		public System.Windows.Visibility AccountTypeSelectZoneVisibility
		{
			get
			{
				// Computed once from DefaultProgram: the choice between Client and Cloud is shown
				// only when a default mail program exists. The internal setter can override it.
				if (!_accountTypeSelectZoneVisibility.HasValue)
				{
					_accountTypeSelectZoneVisibility = BoolToVisibility(!string.IsNullOrEmpty(DefaultProgram));
				}
				return _accountTypeSelectZoneVisibility.Value;
			}
			internal set { _accountTypeSelectZoneVisibility = value; }
		}
		#endregion

		/// <summary>	The account type SelectZoneVisibility. </summary>
		System.Windows.Visibility? _accountTypeSelectZoneVisibility = null;

		/// <summary>
		/// Instance de la vue.
		/// </summary>
		public static readonly EntityInstanceProperty<MessagingParameterView> MessagingParameterViewInstance = new EntityInstanceProperty<MessagingParameterView>();

		/// <summary>
		/// Identifiant interne de l'enregistrement.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, Guid> IdProperty = new EntityValueProperty<MessagingParameterView, Guid>(nameof(Id));

		/// <summary>
		/// Type de compte.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, AccountType> AccountTypeProperty = new EntityValueProperty<MessagingParameterView, AccountType>(nameof(AccountType));

		/// <summary>
		/// Prestataire de messagerie.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, Guid> MessagingProviderProperty = new EntityValueProperty<MessagingParameterView, Guid>(nameof(MessagingProvider));

		/// <summary>
		/// Nom du compte.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, string> AccountNameProperty = new EntityValueProperty<MessagingParameterView, string>(nameof(AccountName));

		/// <summary>
		/// Adresse du compte.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, string> AccountAddressProperty = new EntityValueProperty<MessagingParameterView, string>(nameof(AccountAddress));

		/// <summary>
		/// Mot de passe du compte.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, SecureString> AccountPasswordProperty = new EntityValueProperty<MessagingParameterView, SecureString>(nameof(AccountPassword));

		/// <summary>
		/// Adresse du serveur SMTP.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, string> SmtpServerAddressProperty = new EntityValueProperty<MessagingParameterView, string>(nameof(SmtpServerAddress));

		/// <summary>
		/// Protocole de sécurité.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, SecurityType> SecurityTypeProperty = new EntityValueProperty<MessagingParameterView, SecurityType>(nameof(SecurityType));

		/// <summary>
		/// Numéro de port du serveur.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, int> ServerPortProperty = new EntityValueProperty<MessagingParameterView, int>(nameof(ServerPort));

		/// <summary>
		/// Authentification requise.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, bool> AuthenticationRequiredProperty = new EntityValueProperty<MessagingParameterView, bool>(nameof(AuthenticationRequired));

		/// <summary>
		/// Nom de l'utilisateur.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, string> UserNameProperty = new EntityValueProperty<MessagingParameterView, string>(nameof(UserName));

		/// <summary>
		/// Mot de passe de l'utilisateur.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, SecureString> UserPasswordProperty = new EntityValueProperty<MessagingParameterView, SecureString>(nameof(UserPassword));

		/// <summary>
		/// Afficher les fenêtres de messagerie.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, bool> DisplayMessagingWindowsProperty = new EntityValueProperty<MessagingParameterView, bool>(nameof(DisplayMessagingWindows));

		/// <summary>
		/// Client messagerie.
		/// </summary>
		public static readonly EntityValueProperty<MessagingParameterView, string> MessagingClientProperty = new EntityValueProperty<MessagingParameterView, string>(nameof(MessagingClient));

		/// <summary>
		/// Affichage des informations avancées.
		/// </summary>
		public static readonly ViewValueProperty<MessagingParameterView, bool> IsDetailExpendedProperty = new ViewValueProperty<MessagingParameterView, bool>(nameof(IsDetailExpended));
	}
}
