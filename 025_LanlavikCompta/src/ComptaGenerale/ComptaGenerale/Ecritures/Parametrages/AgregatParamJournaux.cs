/*
 * Same shape as the account version, but keyed by a TypeJournal instead of an account root; each
 * property simply wraps its private field, without validation.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    [DataContract]
    public class AgregatParamJournaux
    {
        private TypeJournal _typeJournal;
        /// <summary>
        /// Type du journal
        /// </summary>
        [DataMember(Name = "A"), Key]
        public TypeJournal TypeJournal
        {
            get { return _typeJournal; }
            set { _typeJournal = value; }
        }

        private string _libelleDebit;
        /// <summary>
        /// Journal en débit
        /// </summary>
        [DataMember(Name = "B")]
        public string LibelleDebit
        {
            get { return _libelleDebit; }
            set { _libelleDebit = value; }
        }

        private string _libelleCredit;
        /// <summary>
        /// As with A and B, C is the serialized member name; keep it stable when editing this
        /// property.
        /// </summary>
        [DataMember(Name = "C")]
        public string LibelleCredit
        {
            get { return _libelleCredit; }
            set { _libelleCredit = value; }
        }
    }
}
