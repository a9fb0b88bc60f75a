/*
 * Describes an edition request serialized without a namespace: label, type and code fields, owner,
 * action, mode, a plaquette flag, a date and item lines. ParamVisaFiscal carries only a fiscal
 * year end date.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    [DataContract(Namespace = "")]
    public class ParamsEditionInterop
    {
        [DataMember(Order = 0)]
        public string Libelle { get; set; }

        [DataMember(Order = 1)]
        public string EdiType { get; set; }

        [DataMember(Order = 2)]
        public string TypeCode { get; set; }

        [DataMember(Order = 3)]
        public string Code { get; set; }

        [DataMember(Order = 4)]
        public string Proprietaire { get; set; }

        [DataMember(Order = 5)]
        public string Action { get; set; }

        [DataMember(Order = 6)]
        public string Mode { get; set; }

        [DataMember(Order = 7)]
        public bool FromPlaquette { get; set; }

        /// <summary>
        /// DateTime is not nullable, so an unset value goes out as DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 8)]
        public DateTime Date { get; set; }

        /// <summary>
        /// Each item repeats Libelle, Code, EdiType and TypeCode, but with Code second; here Code
        /// comes fourth. The list is null unless assigned.
        /// </summary>
        [DataMember(Order = 9)]
        public List<ParamsEditionItemInterop> Items { get; set; }
    }

    [DataContract(Namespace = "")]
    public class ParamVisaFiscal
    {
        [DataMember(Order = 0)]
        public DateTime DtFinExercice { get; set; }
    }
}
