using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Lanlavik.ServiceModel.Cartography
{
	/// <summary>
	/// Poste de la cartographie et les applications qu'il héberge
	/// </summary>
	[DataContract]
	public class PosteV1
	{
		/// <summary>
		/// Adresse du poste
		/// </summary>
		[DataMember]
		public string MachineAddress { get; set; }

		/// <summary>
		/// Applications hébergées sur le poste
		/// </summary>
		[DataMember]
		public Collection<ApplicationHostV1> ApplicationHosts { get; set; }
	}
}
