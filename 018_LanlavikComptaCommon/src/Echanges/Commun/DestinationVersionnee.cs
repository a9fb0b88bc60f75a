using System;
using System.Runtime.Serialization;

using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.Commun
{
	/// <summary>
	/// Destination d’un transfert de données utilisée par un <c>DataTransferContextBase</c>
	/// </summary>
	[DataContract]
	public class DestinationVersionnee : IVersionProvider
	{
		#region IVersionProvider Members
		/// <summary>
		/// Version des données à destination
		/// </summary>
		[DataMember]
		public System.Version Version { get; private set; }
		#endregion
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="DestinationVersionnee"/>
		/// </summary>
		/// <param name="version"></param>
		public DestinationVersionnee(System.Version version)
		{

			// Version is required here. Its private setter leaves only deserialization able to
			// change it after construction.
			if (version == null)
			{
				throw new ArgumentNullException("version");
			}


			Version = version;

		}
	}
}
