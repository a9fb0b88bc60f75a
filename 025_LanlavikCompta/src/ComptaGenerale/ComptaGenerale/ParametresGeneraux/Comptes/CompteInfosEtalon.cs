/*
 * Lists the rules an etalon account sets: sub-account creation and its digit count, whether
 * entries are allowed overall or per debit or credit side, allowed journal types, and per-axis
 * analytic control lines.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    [DataContract]
    public class CompteInfosEtalon
    {
        [DataMember]
        public bool EstAutoriseCreerSousCpt { get; set; }

        /// <summary>
        /// Nullable, so a digit count may be absent.
        /// </summary>
        [DataMember]
        public int? NbChiffreCreationSousCpt { get; set; }

        [DataMember]
        public bool EstAutoriseSaisieEcri { get; set; }

        [DataMember]
        public bool EstAutoriseSaisieEcriDebit { get; set; }

        [DataMember]
        public bool EstAutoriseSaisieEcriCredit { get; set; }

        /// <summary>
        /// Both lists may be null, since nothing initializes them.
        /// </summary>
        [DataMember]
        public List<TypeJournal> ListeTypeJnlAutorises { get; set; }

        /// <summary>
        /// Each element is a LigneCtrlCptAnaActi.
        /// </summary>
        [DataMember]
        public List<LigneCtrlCptAnaActi> ListeCompteInfosEtalonAna { get; set; }
    }
}
