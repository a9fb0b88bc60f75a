/*
 * One analytic control line for an account on an axis and activity. It holds whether the axis is
 * allowed and whether quantities 1 and 2 must be entered. It also holds minimum and maximum ratios
 * between the HT amount and each quantity, and between the two quantities, each pair with a
 * blocking flag.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Five members carry Key: AnaAxeId, CompteId, DossierId, Ordre and CodeActivite.
    /// </summary>
    [DataContract]
    public class LigneCtrlCptAnaActi
    {
        [DataMember, Key]
        public Guid AnaAxeId { get; set; }

        [DataMember, Key]
        public Guid CompteId { get; set; }

        [DataMember, Key]
        public Guid DossierId { get; set; }

        [DataMember]
        public string AnaAxeCode { get; set; }

        [DataMember]
        public bool EstAutorisee { get; set; }

        /// <summary>
        /// Each EstBloquant flag shares its suffix with a ratio pair, e.g. EstBloquantHTQte1 with
        /// RatioMiniHTQte1 and RatioMaxiHTQte1.
        /// </summary>
        [DataMember]
        public bool EstBloquantHTQte1 { get; set; }

        [DataMember]
        public bool EstBloquantQte1Qte2 { get; set; }

        [DataMember]
        public bool EstBloquantHTQte2 { get; set; }

        /// <summary>
        /// All six ratio bounds are nullable, so either side of a range may be absent.
        /// </summary>
        [DataMember]
        public Nullable<decimal> RatioMaxiHTQte1 { get; set; }

        [DataMember]
        public Nullable<decimal> RatioMaxiHTQte2 { get; set; }

        [DataMember]
        public Nullable<decimal> RatioMaxiQte1Qte2 { get; set; }

        [DataMember]
        public Nullable<decimal> RatioMiniHTQte1 { get; set; }

        [DataMember]
        public Nullable<decimal> RatioMiniHTQte2 { get; set; }

        [DataMember]
        public Nullable<decimal> RatioMiniQte1Qte2 { get; set; }

        /// <summary>
        /// Ordre is a short and part of the key, so the same axis can appear on several lines with
        /// different Ordre values.
        /// </summary>
        [DataMember, Key]
        public short Ordre { get; set; }

        [DataMember]
        public SaisieObligatoireQte SaisieObligatoireQte1 { get; set; }

        [DataMember]
        public SaisieObligatoireQte SaisieObligatoireQte2 { get; set; }

        [DataMember, Key]
        public CodeActivite CodeActivite { get; set; }
    }
}
