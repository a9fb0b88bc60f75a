/*
 * Describes one filter line of a VAT check. It holds enumerated criteria on the VAT code, the
 * declaration date, the movement date, the entry type and the filter type, plus an expected
 * balance direction. Several lists narrow the entries it selects: account ranges, VAT territories,
 * operation types, VAT code types and journal types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
    [DataContract]
    public class CtrlTVAFiltreLigne
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public CtrlTVACodeTva CtrlTVACodeTva { get; set; }

        [DataMember]
        public CtrlTVADateDeclaration CtrlTVADateDeclaration { get; set; }

        [DataMember]
        public CtrlTVADateMouvement CtrlTVADateMouvement { get; set; }

        [DataMember]
        public CtrlTVATypeEcriture CtrlTVATypeEcriture { get; set; }

        [DataMember]
        public CtrlTVATypeFiltre CtrlTVATypeFiltre { get; set; }

        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// SensNormal always holds a value, while TypeSolde is nullable, so only TypeSolde can be
        /// left unset.
        /// </summary>
        [DataMember]
        public TypeSolde SensNormal { get; set; }

        [DataMember]
        public TypeSolde? TypeSolde { get; set; }

        /// <summary>
        /// Account ranges come in three lists (accounts, counterpart accounts and excluded
        /// counterpart accounts), and each item holds a start and an end account code.
        /// </summary>
        [DataMember]
        public List<CtrlTVAIntervalleCompte> ListeIntervComptesContrepartieExclus { get; set; }

        [DataMember]
        public List<string> ListeTerritoireTVA { get; set; }

        [DataMember]
        public List<string> ListeTypeOperationTVA { get; set; }

        [DataMember]
        public List<CtrlTVAIntervalleCompte> ListeIntervComptes { get; set; }

        [DataMember]
        public List<TypeCodeTVA> ListeTypeCodeTVA { get; set; }

        [DataMember]
        public List<TypeJournal> ListeTypeJournal { get; set; }

        [DataMember]
        public List<CtrlTVAIntervalleCompte> ListeIntervComptesContrepartie { get; set; }
    }
}
