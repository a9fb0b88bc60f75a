/*
 * Data contract for one key entry of a relation, declared in the Commun namespace rather than the
 * one its folder suggests. It points to a relation and, optionally, to a tuple relation and a data
 * definition. Ordre places it within its perimeter.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	[DataContract]
	public class CleRelation
	{
		[Key]
		[DataMember]
		public Guid Id { get; set; }
		[DataMember]
		public Guid RelationId { get; set; }
		[DataMember]
		public long NumeroModification { get; set; }
		[DataMember]
		public Guid? RelationNupleId { get; set; }
		[DataMember]
		public Guid? DonneeDefinitionId { get; set; }
		[DataMember]
		public int Ordre { get; set; }
		[DataMember]
		public Guid PerimetreId { get; set; }
		[DataMember]
		public bool EstLivree { get; set; }
	}
}
