/*
 * Visa state of the loan module: who placed it and who withdrew it, a nullable date for each, a
 * comment and the pose type, which defaults to the enum's zero value.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel
{
	public class VisaModuleEmpruntConsultationVisuel
	{
        public string CodeCollaborateurPose { get; set; }
        public string CodeCollaborateurRetrait { get; set; }
        public string Commentaire { get; set; }
        public DateTime? DatePose { get; set; }
        public DateTime? DateRetrait { get; set; }
        public EnumTypeVisa TypePose { get; set; }
	}
}
