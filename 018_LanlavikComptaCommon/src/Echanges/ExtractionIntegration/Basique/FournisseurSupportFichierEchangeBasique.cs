using System.IO;
using System.Runtime.Serialization;

using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	/// <summary>
	/// File-based transfer support carrying a data version and a working directory. No argument is
	/// checked, so both may be null.
	/// </summary>
	[DataContract]
	public class FournisseurSupportFichierEchangeBasique : IVersionProviderEchangeBasique, IDirectoryProvider
	{
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="FournisseurSupportFichierEchangeBasique"/>
		/// </summary>
		/// <param name="version">Version des données</param>
		/// <param name="repertoire">Répertoire de travail</param>
		public FournisseurSupportFichierEchangeBasique(System.Version version, DirectoryInfo repertoire)
		{
			Version = version;
			WorkDirectory = repertoire;
		}

		#region IDirectoryProvider Members

		/// <summary>
		/// Le répertoire ou le provider doit intervenir
		/// </summary>
		[DataMember]
		public DirectoryInfo WorkDirectory { get; set; }

		#endregion

		[DataMember]
		public System.Version Version { get; set; }
	}
}
