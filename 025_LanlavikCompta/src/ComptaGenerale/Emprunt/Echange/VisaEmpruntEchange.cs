/*
 * Data contract for the visa state of one loan at a DateReference: who set it and when, who
 * withdrew it and when, and a nullable Vise flag. The date and collaborator fields are independent
 * nullables, so a receiver may see any mix of them.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class VisaEmpruntEchange
	{
		[DataMember]
		public Guid EmpruntId { get; set; }
		[DataMember]
		public DateTime DateReference { get; set; }
		[DataMember]
		public DateTime? DatePoseVisa { get; set; }
		[DataMember]
		public string CollaborateurPoseVisa { get; set; }
		[DataMember]
		public DateTime? DateRetraitVisa { get; set; }
		[DataMember]
		public string CollaborateurRetraitVisa { get; set; }
		[DataMember]
		public bool? Vise { get; set; }
	}
}
