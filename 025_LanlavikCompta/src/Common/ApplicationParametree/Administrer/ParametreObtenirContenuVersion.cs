/*
 * WCF message contract whose inputs all travel as message headers rather than in the body. They
 * are the version, an optional major version, the version's perimeter and a sequence of perimeter
 * ids.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	[MessageContract]
	public class ParametreObtenirContenuVersion : ParametersBase
	{
		#region PROPERTIES

		/// <summary>
		/// Donnees en entrée
		/// </summary>

		[MessageHeader]
		public Guid VersionId { get; set; }

		[MessageHeader]
		public Guid? VersionMajeureId { get; set; }

		[MessageHeader]
		public Guid PerimetreVersionId { get; set; }

		[MessageHeader]
		public System.Collections.Generic.IEnumerable<Guid> ListePerimetreId { get; set; }

		#endregion

	}
}
