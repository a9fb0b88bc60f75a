using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Paramétrage GED de type données pour des plaquettes.
    /// </summary>
    [DataContract]
    public class ParamGedDonneesPlaquette
    {
        /// <summary>
        /// Same shape as ParamGedDonneesEtat without CodeSectionBellatroOffice.
        /// </summary>
        [DataMember]
        public string CodeSectionPdf { get; set; }

        [DataMember]
        public string CodeSectionPublication { get; set; }

        /// <summary>
        /// Nullable, so null can mean not set here.
        /// </summary>
        [DataMember]
        public EnumTypeAction? Action { get; set; }

        [DataMember]
        public bool? ConfirmationUtilisateur { get; set; }

        [DataMember]
        public string Propriete { get; set; }

        [DataMember]
        public string MotsCles { get; set; }

        [DataMember]
        public bool? EstDossierPermanent { get; set; }

        [DataMember]
        public string TypeDoc { get; set; }
    }
}
