/*
 * Data contract naming one object by its Guid Id and a Libelle; EmpruntEchange.ObjetEmprunt embeds
 * it whole rather than by identifier.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics.Tracing;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class ObjetEmpruntEchange
	{
		[KeyAttribute, DataMember]
		public Guid Id { get; set; }
		[DataMember]
		public string Libelle { get; set; }
	}
}
