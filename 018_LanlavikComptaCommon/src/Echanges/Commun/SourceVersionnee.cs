using System;
using System.Runtime.Serialization;

using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.Commun
{
	/// <summary>
	/// Source d’un transfert de données utilisée par un <c>DataTransferContextBase</c>
	/// </summary>
	[DataContract]
	public class SourceVersionnee : IVersionProvider
	{
		/// <summary>
		/// Source des données à transférer
		/// </summary>
		[DataMember]
		public System.Version Version { get; private set; }
		#region - Constructors -
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="SourceVersionnee"/>
		/// </summary>
		/// <param name="version"></param>
		public SourceVersionnee(System.Version version)
		{
			// Version is mandatory. Its private setter leaves only deserialization able to change
			// it after construction.
			if (version == null)
			{
				throw new ArgumentNullException("version");
			}


			Version = version;
		}
		#endregion
	}
}
