using System.Runtime.Serialization;

using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	/// <summary>
	/// Database-side transfer support carrying only the data version. Unlike SourceVersionnee, the
	/// constructor accepts a null version.
	/// </summary>
	[DataContract]
	public class FournisseurSupportSQLEchangeBasique : IVersionProviderEchangeBasique
	{
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="FournisseurSupportSQLEchangeBasique"/>
		/// </summary>
		/// <param name="version">Version des données</param>
		public FournisseurSupportSQLEchangeBasique(System.Version version)
		{
			Version = version;
		}

		#region ISourceProvider Members

		//Le support de transfert de données n’a pas de spécifier particulière à ajouter
		[DataMember]
		public System.Version Version { get; set; }
		#endregion
	}
}
