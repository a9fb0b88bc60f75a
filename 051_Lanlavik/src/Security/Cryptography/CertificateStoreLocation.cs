namespace Lanlavik.Security.Cryptography
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Runtime.Serialization;
	using System.Security.Cryptography.X509Certificates;

	#region CertificateStoreLocation
	/// <summary>Informations de localisation du magasin de certificat.</summary>
	[DataContract]
	[KnownType(typeof(StoreLocation))]
	public class CertificateStoreLocation
	{
		/// <summary>name.</summary>
		private StoreName _name;

		/// <summary>location.</summary>
		private StoreLocation _location;

		/// <summary>Interdit les modifications.</summary>
		internal bool Froozen { get; set; }

		/// <summary>Nom complet du magasin de certificat.</summary>
		/// <value>Nom du magasin de certificat.</value>
		[DataMember(Name = "Name")]
		public StoreName Name
		{
			get
			{
				return this._name;
			}

			set
			{
				// A write to a frozen instance is dropped without notice, so the old name stays.
				if (!this.Froozen)
				{
					this._name = value;
				}
			}
		}

		/// <summary>Emplacement associé au magasin de certificat.</summary>
		/// <value>Emplacement De magasin De certificat.</value>
		[DataMember(Name = "Type")]
		public StoreLocation Location
		{
			get
			{
				return this._location;
			}

			set
			{
				// Same rule as Name: a frozen location keeps its value.
				if (!this.Froozen)
				{
					this._location = value;
				}
			}
		}

		/// <summary>Initializes a new instance of the <see cref="CertificateStoreLocation"/> class.</summary>
		public CertificateStoreLocation()
		{
			// The defaults are the current user's personal store.
			this._name = StoreName.My;
			this._location = StoreLocation.CurrentUser;
			this.Froozen = false;
		}
	}

	/// <summary>Opérations relatives à la localisation sur les magasins de certificats.</summary>
	public static class CertificateStoreLocationHelper
	{
		/// <summary>Gets all store names.</summary>
		/// <value>All store names.</value>
		public static ReadOnlyCollection<StoreName> GetAllStoreName
		{
			get
			{
				List<StoreName> list = new List<StoreName>();
				// Every value of the StoreName enum is listed in declaration order; a new property
				// list is built on every read.
				foreach (StoreName i in Enum.GetValues(typeof(StoreName)))
				{
					list.Add(i);
				}

				return new ReadOnlyCollection<StoreName>(list);
			}
		}

		/// <summary>Gets all store.</summary>
		/// <value>All store.</value>
		public static ReadOnlyCollection<CertificateStoreLocation> GetAllStore
		{
			get
			{
				List<CertificateStoreLocation> list = new List<CertificateStoreLocation>();
				// Each store name gives two entries, CurrentUser then LocalMachine, so the result
				// holds twice as many entries as there are store names.
				foreach (StoreName name in CertificateStoreLocationHelper.GetAllStoreName)
				{
					list.Add(new CertificateStoreLocation
					{
						Name = name,
						Location = StoreLocation.CurrentUser,
						Froozen = true
					});

					list.Add(new CertificateStoreLocation
					{
						Name = name,
						Location = StoreLocation.LocalMachine,
						Froozen = true
					});
				}

				return new ReadOnlyCollection<CertificateStoreLocation>(list);
			}
		}
	}
	#endregion
}
