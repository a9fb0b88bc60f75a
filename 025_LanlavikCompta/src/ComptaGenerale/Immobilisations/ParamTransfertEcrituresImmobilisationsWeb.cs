/*
 * Serializable transfer settings for fixed assets. The last entry and liasse transfer times are
 * optional, while the journal code and depreciation date are plain values.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations
{

    [DataContract]
    public class ParamTransfertEcrituresImmobilisationsWeb
    {
        [DataMember()]
        public DateTimeOffset? DateDernierTransfertEcritures
        {
            get; set;
        }

        [DataMember()]
        public DateTimeOffset? DateDernierTransfertLiasse
        {
            get; set;
        }

        [DataMember()]
        public string CodeJournal
        {
            get; set;
        }

        /// <summary>
        /// Not nullable, so an unset depreciation date reads as DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public DateTime DateCalculAmortissements
        {
            get; set;
        }
    }
}
