/*
 * Carries collaborative-site settings as a data contract. All ten properties carry [DataMember]
 * with no Name or Order, so DataContractSerializer uses the property names and its default
 * alphabetical ordering to shape the exchanged data.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
    [DataContract]
    public class ParamCollaboratif
    {
        /// <summary>
        /// Renaming any property here changes its serialized name, so data written before the
        /// rename no longer maps to it unless a matching Name is set.
        /// </summary>
        [DataMember]
        public Boolean EstBaseDediee { get; set; }

        [DataMember]
        public Guid LogoId { get; set; }

        [DataMember]
        public String MessageAccueil { get; set; }

        [DataMember]
        public String MessageAuthentification { get; set; }

        [DataMember]
        public ModePropositionEchange ModePropositionOuvertureDossier { get; set; }

        [DataMember]
        public ModePropositionEchange ModePropositionFermetureDossier { get; set; }

        [DataMember]
        public String Url { get; set; }

        [DataMember]
        public String UrlInterfaceWindows { get; set; }

        [DataMember]
        public Boolean EstSSOActive { get; set; }

		[DataMember]
		public Boolean EstGestionDateValidationTableauBord { get; set; }
	}
}
