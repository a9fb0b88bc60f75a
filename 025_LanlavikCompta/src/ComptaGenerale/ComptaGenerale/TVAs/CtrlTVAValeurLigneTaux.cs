using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Classe représentant les valeurs du taux d'une ligne du contrôle de la TVA
    /// </summary>
    [DataContract]
    public class CtrlTVAValeurLigneTaux
    {
        #region Propriétés

        [DataMember]
        public decimal Montant { get; set; }

        /// <summary>
        /// Rate applied to obtain Montant.
        /// </summary>
        [DataMember]
        public decimal Taux { get; set; }

        [DataMember]
        public CtrlTVATaux CtrlTVATaux { get; set; }

        #endregion Propriétés
    }
}
