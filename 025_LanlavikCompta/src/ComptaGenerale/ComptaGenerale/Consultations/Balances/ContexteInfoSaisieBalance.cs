using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Info saisie balance
    /// </summary>
    [DataContract()]
    public class ContexteInfoSaisieBalance
    {
        #region Propriétés

        /// <summary>
        /// Info saisie balance
        /// </summary>
        [DataMember()]
        public TypeSaisieBalance ModeSaisie { get; set; }

        /// <summary>
        /// Info saisie balance
        /// </summary>
        [DataMember()]
        public Guid PeriodeId { get; set; }

        #endregion
    }
}
