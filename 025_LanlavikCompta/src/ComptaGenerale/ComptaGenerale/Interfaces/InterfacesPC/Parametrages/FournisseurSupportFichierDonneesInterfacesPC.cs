using System;
using System.IO;
using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
	/// <summary>
	/// Classe représentant le support de données de type fichier pour le transfert des données
	/// pour les interfaces avec le Plan Comptable Étalon.
	/// </summary>
	[DataContract]
	public class FournisseurSupportFichierDonneesInterfacesPC : IVersionProvider, IDirectoryProvider
	{
		/// <summary>
		/// Accesseur qui indique le répertoire contenant les fichiers à traiter.
		/// </summary>
		[DataMember]
		public DirectoryInfo WorkDirectory { get; set; }

		/// <summary>
		/// Accesseur qui indique la version des fichiers à traiter.
		/// </summary>
		[DataMember]
		public Version Version { get; private set; }

		/// <summary>
		/// Constructeur interne.
		/// </summary>
		/// <param name="version">Version du transfert des données.</param>
		/// <param name="repertoire">Répertoire source des données.</param>
		public FournisseurSupportFichierDonneesInterfacesPC(Version version, DirectoryInfo repertoire)
		{
			// Both values are stored as given, with no null check; WorkDirectory stays settable
			// later, but Version can only be set here.
			Version = version;
			WorkDirectory = repertoire;
		}
	}
}
