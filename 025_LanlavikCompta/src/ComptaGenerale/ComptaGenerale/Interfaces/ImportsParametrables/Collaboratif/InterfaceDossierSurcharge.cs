/*
 * Lists which global correspondence tables one folder interface overrides, together with the
 * interface type and the ids of the underlying parameterization.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    /// <summary>
    /// Gson de surcharge des parametrages globaux
    /// </summary>
    [DataContract]
    public class InterfaceDossierSurcharge
    {
        /// <summary>
        /// These are plain bools, so a missing value reads as false (no override), unlike the
        /// nullable EstSurchargeCorr flags of InterfaceDossier.
        /// </summary>
        [DataMember]
        public Boolean EstSurchargeTableCorrespondanceActivite { get; set; }
        [DataMember]
        public Boolean EstSurchargeTableCorrespondanceCodeTva { get; set; }
        [DataMember]
        public Boolean EstSurchargeTableCorrespondanceCompte { get; set; }
        [DataMember]
        public Boolean EstSurchargeTableCorrespondanceCompteAuxiliaire { get; set; }
        [DataMember]
        public Boolean EstSurchargeTableCorrespondanceJournal { get; set; }
        [DataMember]
        public Guid InterfaceDossierId { get; set; }
        /// <summary>
        /// This enum is not nullable, so an unset value is the TypeInterface member worth 0.
        /// </summary>
        [DataMember]
        public TypeInterface TypeInterface { get; set; }
        [DataMember]
        public Guid IpaInterfaceId { get; set; }
        [DataMember]
        public Int32 IpaInterfaceDomaineId { get; set; }
    }
}
