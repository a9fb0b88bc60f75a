/*
 * Holds a movement's extra state: modifiable and locked flags, an origin date and its
 * foreign-currency data (currency id, exchange rate, debit and credit in that currency), each a
 * [DataMember] property with a one-letter name over a plain field.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    [DataContract]
    public class MvtInfosComplementaire : IMvtInfosComplementaire
    {
        private DateTime? _dateOrigine;
        private bool _estModifiable;
        private bool _estVerrouille;
        private Guid _id;
        private decimal? _montantCreditDevise;
        private decimal? _montantDebitDevise;
        /// <summary>
        /// The rate and the currency amounts are stored as given; this class does no conversion
        /// from MontantDebit or MontantCredit in MvtInfosBase, so keeping them consistent is up to
        /// the callers.
        /// </summary>
        private decimal? _tauxChange;
        private string _deviseId;

        [DataMember(Name = "A")]
        public Guid Id { get => _id; set => _id = value; }

        [DataMember(Name = "B")]
        public bool EstModifiable { get => _estModifiable; set => _estModifiable = value; }

        [DataMember(Name = "C")]
        public bool EstVerrouille { get => _estVerrouille; set => _estVerrouille = value; }

        [DataMember(Name = "D")]
        public decimal? MontantDebitDevise { get => _montantDebitDevise; set => _montantDebitDevise = value; }

        [DataMember(Name = "E")]
        public decimal? MontantCreditDevise { get => _montantCreditDevise; set => _montantCreditDevise = value; }

        [DataMember(Name = "F")]
        public DateTime? DateOrigine { get => _dateOrigine; set => _dateOrigine = value; }

        [DataMember(Name = "G")]
        public decimal? TauxChange { get => _tauxChange; set => _tauxChange = value; }

        [DataMember(Name = "H")]
        public string DeviseId { get => _deviseId; set => _deviseId = value; }
    }
}
