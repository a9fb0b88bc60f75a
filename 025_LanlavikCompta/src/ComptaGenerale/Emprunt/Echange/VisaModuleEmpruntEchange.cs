/*
 * Holds the same visa fields as VisaEmpruntEchange without an EmpruntId, plus a free-text
 * Commentaire, so nothing in it ties the record to a particular loan.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class VisaModuleEmpruntEchange
	{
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
		[DataMember]
		public string Commentaire { get; set; }
	}
}
