using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Lanlavik.ServiceModel.Cartography
{
	/// <summary>
	/// Cartographie du déploiement publiée par l'annuaire des applications
	/// </summary>
	[DataContract]
	public class CartographyV1
	{
		/// <summary>
		/// Postes du déploiement
		/// </summary>
		[DataMember]
		public Collection<PosteV1> Postes { get; set; }
	}
}
