/*
 * Holds the folder data shared by InformationDossierLocal, InformationDossierServeur and
 * InformationDossierWT, which derive from it; the base carries [DataContract] so its members
 * serialize together with theirs.
 */
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Informations communes d'un dossier vu par les transferts : identité, état (original ou copie) et dates.
    /// </summary>
    [DataContract]
    public class InformationDossierBase
    {
        /// <summary>
        /// Guid.Empty when unset.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public string LibelleDossier { get; set; }

        [DataMember]
        public TypeDossierTransfert EtatDossier { get; set; }

        /// <summary>
        /// Both dates are nullable and stay null until a value is provided.
        /// </summary>
        [DataMember]
        public DateTime? DateDerniereModif { get; set; }

        [DataMember]
        public DateTime? DateDernierTransfert { get; set; }

        [DataMember]
        public bool EstImmoWebActive { get; set; }
    }
}
