/*
 * Holds one label line of an imported statement operation as plain settable values, with no logic.
 * The DataContract and DataMember attributes make the data contract serializer write and read all
 * six properties.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
	#region Using Directives
	using System;
	using System.Runtime.Serialization;

	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import;
	#endregion

	[DataContract]
	public class LibelleReleveBancaireImportCfonb : ILibelleReleveBancaire
	{
		#region ILibelleReleveBancaire Members
		[DataMember]
		public string Libelle
		{
			get;
			set;
		}
		[DataMember]
		public int Ordre
		{
			get;
			set;
		}
		[DataMember]
		public string QualifiantLibelleReleveCode
		{
			get;
			set;
		}
		[DataMember]
		public Guid OperationReleveBancaireId
		{
			get;
			set;
		}
		[DataMember]
		public Guid DossierId
		{
			get;
			set;
		}
		[DataMember]
		public string CodeOperation
		{
			get;
			set;
		}
		#endregion
	}
}
