/*
 * GED data settings shared by ParamGedEtatDetail and ParamGedTypeEtatDetail, so a state type and
 * each of its states carry the same shape of settings.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Paramétrage GED de type données pour des états.
    /// </summary>
    [DataContract]
    public class ParamGedDonneesEtat
    {
        /// <summary>
        /// Section codes are plain strings here; ParamGedDonneesPlaquette has no BellatroOffice
        /// section.
        /// </summary>
        [DataMember]
        public string CodeSectionPdf { get; set; }

        [DataMember]
        public string CodeSectionBellatroOffice { get; set; }

        [DataMember]
        public string CodeSectionPublication { get; set; }

        /// <summary>
        /// Action, ConfirmationUtilisateur and EstDossierPermanent are nullable, so each can stay
        /// unset instead of taking a default.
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
