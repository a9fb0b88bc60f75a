namespace Lanlavik.Security.Cryptography
{
	using System;
	using System.IO;
	using System.Runtime.Serialization;
	using System.Security;
	using System.Security.Cryptography.X509Certificates;

	#region CertificateIdentity
	/// <summary>Références informations du certificat. </summary>
	[DataContract]
	[KnownType(typeof(CertificateTypeStore))]
	[KnownType(typeof(CertificateStoreLocation))]
	public class CertificateIdentity
	{
		/// <summary>Gets or sets the name of the machine.</summary>
		/// <value>The name of the machine.</value>
		[DataMember(Name = "MachineName")]
		public string MachineName { get; set; }

		/// <summary>Gets or sets the type store.</summary>
		/// <value>The type store.</value>
		[DataMember(Name = "TypeStore")]
		public CertificateTypeStore TypeStore { get; set; }

		/// <summary>Gets or sets the certificate file path.</summary>
		/// <value>The certificate file path.</value>
		[DataMember(Name = "CertFilePath")]
		public string CertificateFilePath { get; set; }

		/// <summary>Mot de passe du fichier du certificat</summary>
		/// <value>Mot de passe du fichier du certificat.</value>
		public SecureString CertificateFilePassword { get; set; }

		/// <summary>Gets or sets the store location.</summary>
		/// <value>The store location.</value>
		[DataMember(Name = "StoreLocation")]
		public CertificateStoreLocation StoreLocation { get; set; }

		/// <summary>Numéro de série d'un certificat détenu dans le magasin.</summary>
		/// <value>Numéro de série.</value>
		[DataMember(Name = "SN")]
		public string SerialNumber { get; set; }

		/// <summary>Émetteur d'un certificat détenu dans le magasin.</summary>
		/// <value>Émetteur.</value>
		[DataMember(Name = "Issuer")]
		public string Issuer { get; set; }

		/// <summary>Gets or sets the thumbprint.</summary>
		/// <value>empreinte numérique sha256.</value>
		[DataMember(Name = "Thumbprint")]
		public string Thumbprint { get; set; }
	}

	/// <summary>Contrôle des infos du certificat.</summary>
	internal static class CertificateIdentityHelper
	{
		/// <summary>Contrôle la validité des informations détenues par IO.Security.Cryptography.CertificateIdentity.</summary>
		/// <param name="certificateIdentity">Valeur à contrôler.</param>
		/// <param name="reasonError">En cas d'erreur, Raison de l'invalidité de l'instance.</param>
		/// <returns>Vrai si l'instance est valide, Faux le cas échéant.</returns>
		public static bool Control(CertificateIdentity certificateIdentity, out string reasonError)
		{
			// A null identity is a caller error and throws, unlike invalid contents, which are
			// reported through reasonError.
			if (certificateIdentity == null)
			{
				throw new ArgumentNullException("certificateIdentity", CertificateException.GetMessage("IO.Security.Certificate.NoControlWithoutIdentity"));
			}

			reasonError = string.Empty;
			// The machine and store checks run first; their reason is passed back unchanged when
			// they fail.
			if (!ControlMask(certificateIdentity, out reasonError))
			{
				return false;
			}

			// Si on passe le mask de tests minimalistes, ca veut dire que :
			//  - StoreLocation != Creating
			//  - StoreLocation != None
			//  à partir de là ont doit avoir des infos pour pouvor charger le certificat
			if (string.IsNullOrEmpty(certificateIdentity.SerialNumber))
			{
				// Numéro de série d'un certificat détenu dans le magasin invalide ou non défini
				reasonError = CertificateException.GetMessage("IO.Security.Certificate.IncorrectControlInvalidSerialNumber");
			}
			else if (string.IsNullOrEmpty(certificateIdentity.Issuer))
			{
				// Émetteur invalide ou non défini
				reasonError = CertificateException.GetMessage("IO.Security.Certificate.IncorrectControlInvalidIssuer");
			}
			else if (string.IsNullOrEmpty(certificateIdentity.Thumbprint))
			{
				// Thumbprint invalide ou non défini
				reasonError = CertificateException.GetMessage("IO.Security.Certificate.IncorrectControlInvalidThumbprint");
			}

			// Valid exactly when no reason was recorded; only the first missing field is reported.
			return string.IsNullOrEmpty(reasonError);
		}

		/// <summary>Mask de contrôle du mode de choix du certificat pour télécharger son référencement.</summary>
		/// <param name="certificateIdentity">Information à contrôler.</param>
		/// <param name="reasonError">Raison de l'invalidité du mask de contrôle.</param>
		/// <returns>Retourne Vrai si le masque est valide.</returns>
		public static bool ControlMask(CertificateIdentity certificateIdentity, out string reasonError)
		{
			if (certificateIdentity == null)
			{
				throw new ArgumentNullException("certificateIdentity", CertificateException.GetMessage("IO.Security.Certificate.NoControlWithoutIdentity"));
			}

			reasonError = string.Empty;
			// The machine name must name this computer exactly: empty, "." and "local" are
			// rejected even though they would refer to it.
			if (string.IsNullOrEmpty(certificateIdentity.MachineName))
			{
				// Le nom du serveur est vide
				reasonError = CertificateException.GetMessage("IO.Security.Certificate.IncorrectControlVoidMachineName");
			}
			else if (certificateIdentity.MachineName.Equals(".") || certificateIdentity.MachineName.Equals("local", StringComparison.InvariantCultureIgnoreCase))
			{
				// Le nom du serveur est invalide
				reasonError = CertificateException.GetMessage("IO.Security.Certificate.IncorrectControlInvalidLocalMachineName");
			}
			else if (!Environment.MachineName.Equals(certificateIdentity.MachineName, StringComparison.InvariantCultureIgnoreCase))
			{
				// Le nom du serveur ne correspond pas au poste local
				reasonError = CertificateException.GetMessage("IO.Security.Certificate.IncorrectControlNotSameMachineName");
			}

			// The store checks are skipped once the machine name has failed, so only that reason
			// is returned.
			if (!string.IsNullOrEmpty(reasonError))
			{
				return false;
			}

			if (certificateIdentity.TypeStore == CertificateTypeStore.HardDrive)
			{
				// Gets or sets file path certificate if TypeStore = CertificateTypeStore.HardDrive.
				if (string.IsNullOrEmpty(certificateIdentity.CertificateFilePath))
				{
					// Le chemin d'accés au certificat est vide
					reasonError = CertificateException.GetMessage("IO.Security.Certificate.IncorrectControlInvalidCertificateFilePath");
				}
				else if (!File.Exists(certificateIdentity.CertificateFilePath))
				{
					// Le fichier n'existe pas
					reasonError = CertificateException.GetMessage("IO.Security.Certificate.IncorrectControlCertificateFilePathNotExist");
				}
				else if ((certificateIdentity.CertificateFilePassword == null) || (certificateIdentity.CertificateFilePassword.Length <= 0))
				{
					// Le mot de passe est vide
					reasonError = CertificateException.GetMessage("IO.Security.Certificate.IncorrectControlVoidCertificateFilePassword");
				}
			}
			else if (certificateIdentity.TypeStore == CertificateTypeStore.OS)
			{
				// Gets or sets the store location if TypeStore = CertificateTypeStore.OS.
				if (certificateIdentity.StoreLocation == null)
				{
					// L'emplacement du certificat est vide
					reasonError = CertificateException.GetMessage("IO.Security.Certificate.IncorrectControlInvalidStoreLocation");
				}
			}
			else if ((certificateIdentity.TypeStore == CertificateTypeStore.Creating) || (certificateIdentity.TypeStore == CertificateTypeStore.None))
			{
				// Rien
			}
			else
			{
				// Any TypeStore value outside the four handled ones throws instead of returning a
				// reason.
				throw new NotSupportedException();
			}

			return string.IsNullOrEmpty(reasonError);
		}

		/// <summary>Permet de cloner les infos de certificat.</summary>
		/// <param name="certificateIdentity">Informations à cloner.</param>
		/// <returns>Clone.</returns>
		public static CertificateIdentity Clone(CertificateIdentity certificateIdentity)
		{
			if (certificateIdentity == null)
			{
				throw new ArgumentNullException("certificateIdentity");
			}

			// A null store location stays null in the clone.
			CertificateStoreLocation csl = null;
			if (certificateIdentity.StoreLocation != null)
			{
				// Froozen is set last in the initializer; setting it first would make the Name and
				// Location assignments be ignored. The clone's location is therefore read-only.
				csl = new CertificateStoreLocation
				{
					Location = certificateIdentity.StoreLocation.Location,
					Name = certificateIdentity.StoreLocation.Name,
					Froozen = true
				};
			}

			SecureString secureString = null;
			if (certificateIdentity.CertificateFilePassword != null)
			{
				// The password is copied so that disposing the clone's SecureString leaves the
				// source untouched.
				secureString = certificateIdentity.CertificateFilePassword.Copy();
			}

			// The strings are shared by reference, which is fine because strings are immutable.
			return new CertificateIdentity
			{
				CertificateFilePassword = secureString,
				CertificateFilePath = certificateIdentity.CertificateFilePath,
				Issuer = certificateIdentity.Issuer,
				StoreLocation = csl,
				MachineName = certificateIdentity.MachineName,
				SerialNumber = certificateIdentity.SerialNumber,
				TypeStore = certificateIdentity.TypeStore,
				Thumbprint = certificateIdentity.Thumbprint
			};
		}
	}
	#endregion
}
