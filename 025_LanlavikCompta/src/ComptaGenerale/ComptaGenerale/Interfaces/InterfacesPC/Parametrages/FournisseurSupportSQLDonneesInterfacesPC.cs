using System;
using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
	/// <summary>
	/// Classe représentant le support de données de type SQL pour le transfert des données
	/// pour les interfaces avec le Plan Comptable Étalon.
	/// </summary>
	[DataContract]
	public class FournisseurSupportSQLDonneesInterfacesPC : IVersionProvider
	{
		/// <summary>
		/// Accesseur qui indique la version des données de plan comptable étalon.
		/// </summary>
		[DataMember]
		public Version Version { get; private set; }

		/// <summary>
		/// Constructeur interne.
		/// </summary>
		/// <param name="version">Version du transfert des données.</param>
		public FournisseurSupportSQLDonneesInterfacesPC(Version version)
		{
			// Version is set only in this constructor, since its setter is private.
			Version = version;
		}
	}
}
