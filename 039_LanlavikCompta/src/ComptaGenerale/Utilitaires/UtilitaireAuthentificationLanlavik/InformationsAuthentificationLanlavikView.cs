/*
 * Wraps InformationsAuthentificationLanlavik for the Lanlavik.Windows.Data view layer. Each entity
 * property gets a static EntityValueProperty descriptor, and PasswordToEncrypt gets a
 * ViewValueProperty that belongs to the view alone. EncryptedPasswordViewInstance is an
 * EntityInstanceProperty for the view itself. Every accessor passes its descriptor to the base
 * GetValue or SetValue, so the view declares no backing fields of its own. The names given to the
 * descriptors are the entity's C# property names, not the JSON keys set on it.
 */
using System.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik
{
	/// <summary>
	/// The descriptors are static readonly, so one set serves every instance of the view and none
	/// can be replaced at run time.
	/// </summary>
	public class InformationsAuthentificationLanlavikView : EntityViewBase<InformationsAuthentificationLanlavik>
	{
		#region Instance Property Declarations

		/// <summary>
		/// Gets the InformationsAuthentificationLanlavikView object that represents the view itself.
		/// </summary>
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView>
		EncryptedPasswordViewInstance =
			new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView>();
		#endregion
		#region View Value Property Declarations

		/// <summary>
		/// Gets the descriptor of the PasswordToEncrypt property.
		/// </summary>
		public static readonly global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik>.ViewValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>
		PasswordToEncryptProperty =
			new global::Lanlavik.Windows.Data.Internal.ViewBase<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik>.ViewValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>("PasswordToEncrypt");
		#endregion
		#region Property Descriptors

		/// <summary>
		/// Gets the descriptor of the EncryptedPassword property.
		/// </summary>
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>
		EncryptedPasswordProperty =
			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>("EncryptedPassword");

		/// <summary>
		/// Gets the descriptor of the DomainId property.
		/// </summary>
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>
		DomainIdProperty =
			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>("DomainId");

		/// <summary>
		/// Gets the descriptor of the ClientId property.
		/// </summary>
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>
		ClientIdProperty =
			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>("ClientId");

		/// <summary>
		/// Gets the descriptor of the DataSetLabel property.
		/// </summary>
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>
		DataSetLabelProperty =
			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>("DataSetLabel");

		/// <summary>
		/// Gets the descriptor of the UserLogin property.
		/// </summary>
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>
		UserLoginProperty =
			new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavik, global::Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.InformationsAuthentificationLanlavikView, string>("UserLogin");
		#endregion

		#region View Value Property Accessors

		/// <summary>
		/// Gets or sets the value of the PasswordToEncrypt property.
		/// </summary>
		public string PasswordToEncrypt
		{
			// Reads through a view value descriptor. The entity has no PasswordToEncrypt member,
			// so this value is never among the JSON keys of InformationsAuthentificationLanlavik.
			get
			{
				return base.GetValue<string>(PasswordToEncryptProperty);
			}

			// Writing here leaves EncryptedPassword as it was; nothing in this class links the two
			// values.
			set
			{
				base.SetValue<string>(PasswordToEncryptProperty, value);
			}
		}
		#endregion
		#region Property Accessors

		/// <summary>
		/// Gets or sets the value of the EncryptedPassword property.
		/// </summary>
		public string EncryptedPassword
		{
			// Its descriptor is named "EncryptedPassword", the entity's C# property name, not the
			// JSON key "userPassword" used when the entity is serialized.
			get
			{
				return base.GetValue<string>(EncryptedPasswordProperty);
			}

			set
			{
				base.SetValue<string>(EncryptedPasswordProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the value of the DomainId property.
		/// </summary>
		public string DomainId
		{
			// Like every accessor here, it keeps no field and reads only through its static
			// descriptor.
			get
			{
				return base.GetValue<string>(DomainIdProperty);
			}

			set
			{
				base.SetValue<string>(DomainIdProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the value of the ClientId property.
		/// </summary>
		public string ClientId
		{
			get
			{
				// The descriptor name "ClientId" is the C# property name, while the entity's JSON
				// key is "clientId".
				return base.GetValue<string>(ClientIdProperty);
			}

			set
			{
				base.SetValue<string>(ClientIdProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the value of the DataSetLabel property.
		/// </summary>
		public string DataSetLabel
		{
			get
			{
				// The descriptor name "DataSetLabel" is the C# property name, while the JSON key
				// is "dataSetLabel".
				return base.GetValue<string>(DataSetLabelProperty);
			}

			set
			{
				base.SetValue<string>(DataSetLabelProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the value of the UserLogin property.
		/// </summary>
		public string UserLogin
		{
			get
			{
				// The descriptor name "UserLogin" is the C# property name, while the JSON key is
				// "userLogin".
				return base.GetValue<string>(UserLoginProperty);
			}

			set
			{
				base.SetValue<string>(UserLoginProperty, value);
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Empty, because all the view's properties come from the static descriptors and the base
		/// constructor.
		/// </summary>
		public InformationsAuthentificationLanlavikView()
			: base()
		{
		}

		#endregion
	}
}
