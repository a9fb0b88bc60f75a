/*
 * Chart data: decimal series per date and a flag for operations not yet validated.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    [DataContract]
    public class InfosGraphiqueCompteBancaire
    {
        /// <summary>
        /// Keys compare the time part too, so two different times on one day make two separate
        /// entries.
        /// </summary>
        [DataMember]
        public Dictionary<DateTime, List<decimal>> DonneeBancaire { get; set; }
        [DataMember]
        public bool ExisteOperationNonValidee { get; set; }
    }
}
