using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	/// <summary>
	/// Classe paramétrant la retour de l'intégration
	/// </summary>
	[DataContract]
	public class ParametreRetourEchangeBasique
	{
		#region Propriétés
		/// <summary>
		/// Défini s'il est nécessaire de faire un raffraichissement du cache des périmetre sur les sites
		/// </summary>
		[DataMember]
		public bool NeedRaffraichissementCachePerimetre { get; set; }
		#endregion
	}
}
