namespace Lanlavik.Security.Cryptography
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Security.Cryptography.X509Certificates;

	#region CertificateInformation
	/// <summary>Contient les informations courantes du certifcat</summary>
	[DataContract]
	[KnownType(typeof(CertificateIdentity))]
	[KnownType(typeof(CertificateTypeStore))]
	[KnownType(typeof(CertificateStoreLocation))]
	public class CertificateInformation
	{
		/// <summary>Gets the identity information.</summary>
		/// <value>The identity.</value>
		[DataMember(Name = "Identity")]
		public CertificateIdentity Identity { get; private set; }

		/// <summary>Gets the beginning of the certificate validity.</summary>
		/// <value>The not valid before.</value>
		[DataMember(Name = "NotBefore")]
		public DateTime NotValidBefore { get; internal set; }

		/// <summary>Gets the end of the certificate validity.</summary>
		/// <value>The not valid after.</value>
		[DataMember(Name = "NotAfter")]
		public DateTime NotValidAfter { get; internal set; }

		/// <summary>Nom de l'algorithme asymétrique de sécurité utilisé par le certificat</summary>
		/// <value>Asymetric algo name.</value>
		[DataMember(Name = "AsymAlgoName")]
		public string AsymmetricAlgorithmName { get; internal set; }

		/// <summary>Obtient le champ "friendly name" du certificat</summary>
		/// <value>Friendly name.</value>
		[DataMember(Name = "FriendlyName")]
		public string FriendlyName { get; internal set; }

		/// <summary>Obtient la liste des identifiants de sujet contenue dans le certificat.</summary>
		/// <value>The name of the subject.</value>
		[DataMember(Name = "Subject")]
		public string Subject { get; internal set; }

		/// <summary>Gets the subject key identifier.</summary>
		/// <value>The subject key identifier.</value>
		[DataMember(Name = "SubjectKeyId")]
		public string SubjectKeyIdentifier { get; internal set; }

		/// <summary>Gets the roles.</summary>
		/// <value>The roles.</value>
		[DataMember(Name = "Roles")]
		public X509KeyUsageFlags Roles { get; internal set; }

		/// <summary>Gets a value indicating whether this instance has a private key.</summary>
		/// <value><c>true</c> if this instance has a private key; otherwise, <c>false</c>.</value>
		[DataMember(Name = "HasPrivateKey")]
		public bool HasPrivateKey { get; internal set; }

		/// <summary>Gets a value indicating whether the validity dates of the certificate are valid.</summary>
		/// <value><c>true</c> if the validity dates are valid; otherwise, <c>false</c>.</value>
		[DataMember(Name = "IsValidDates")]
		public bool IsValid { get; internal set; }

		/// <summary>Gets a value indicating whether the certification authority chain is valid.</summary>
		/// <value><c>true</c> if the certification authority chain is valid; otherwise, <c>false</c>.</value>
		[DataMember(Name = "IsValidTreeAC")]
		public bool IsValidTreeAC { get; internal set; }

		/// <summary>Instance du certificat</summary>
		/// <value>CertificateInstance.</value>
		public X509Certificate2 CertificateInstance { get; internal set; }

		/// <summary>Constructeur.</summary>
		/// <param name="identity">Les identités de certificat.</param>
		public CertificateInformation(CertificateIdentity identity)
		{
			// Only the identity is set here; the other fields are filled through internal setters,
			// and the identity can never be replaced afterwards.
			this.Identity = identity;
		}
	}

	/// <summary>Liste de certificat</summary>
	[CollectionDataContract]
	[KnownType(typeof(CertificateInformation))]
	[KnownType(typeof(CertificateIdentity))]
	[KnownType(typeof(CertificateTypeStore))]
	[KnownType(typeof(CertificateStoreLocation))]
	public class CertificateInformationCollection : List<CertificateInformation>
	{
		/// <summary>Converti le Iso.Security.Cryptography.CertificateInformationCollection en X509Certificate2Collection</summary>
		/// <returns>X509Certificate2Collection.</returns>
		internal X509Certificate2Collection ToCertificates()
		{
			// Entries without a loaded certificate instance are skipped, so the result can be
			// shorter than the list.
			X509Certificate2Collection x509 = new X509Certificate2Collection();
			foreach (CertificateInformation information in this)
			{
				if (information.CertificateInstance != null)
				{
					x509.Add(information.CertificateInstance);
				}
			}
			return x509;
		}

		/// <summary>Converti le Iso.Security.Cryptography.CertificateInformationCollection en IO.Security.Cryptography.CertificateIdentity.</summary>
		/// <returns>IO.Security.Cryptography.CertificateIdentity.</returns>
		internal System.Collections.ObjectModel.ReadOnlyCollection<CertificateIdentity> ToIdentities()
		{
			List<CertificateIdentity> identities = new List<CertificateIdentity>();
			foreach (CertificateInformation information in this)
			{
				// The filter is on the certificate instance, not on the identity, so identities
				// match the entries ToCertificates keeps and may include nulls.
				if (information.CertificateInstance != null)
				{
					identities.Add(information.Identity);
				}
			}

			// The result is read-only, so callers cannot add to it; the identities themselves are
			// shared, not copied.
			return new System.Collections.ObjectModel.ReadOnlyCollection<CertificateIdentity>(identities);
		}
	}
	#endregion
}
