/*
 * Holds, for one account root, a debit label, a credit label and a bottom-of-screen comment as a
 * data contract. Each property only reads and writes its private field, with no checks, so null or
 * empty strings pass through unchanged.
 */
using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    [DataContract]
    public class AgregatParamCompte
    {
        private string _racineCompte;
        /// <summary>
        /// Racine du compte
        /// </summary>
        [DataMember(Name = "A"), Key]
        public string RacineCompte
        {
            get { return _racineCompte; }
            set { _racineCompte = value; }
        }

        private string _libelleDebit;
        /// <summary>
        /// Libellé du compte en débit
        /// </summary>
        [DataMember(Name = "B")]
        public string LibelleDebit
        {
            get { return _libelleDebit; }
            set { _libelleDebit = value; }
        }

        private string _libelleCredit;
        /// <summary>
        /// The short names A to D are what gets serialized, so a property can be renamed freely but
        /// changing a Name breaks any peer expecting it.
        /// </summary>
        [DataMember(Name = "C")]
        public string LibelleCredit
        {
            get { return _libelleCredit; }
            set { _libelleCredit = value; }
        }

        private string _commentaireBasEcran;
        [DataMember(Name = "D")]
        public string CommentaireBasEcran
        {
            get { return _commentaireBasEcran; }
            set { _commentaireBasEcran = value; }
        }
    }
}
