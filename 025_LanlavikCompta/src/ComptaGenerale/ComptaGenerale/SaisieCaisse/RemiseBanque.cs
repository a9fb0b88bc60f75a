using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Remise en banque d'un mode de règlement pour un relevé de caisse
    /// </summary>
    [DataContract]
    public class RemiseBanque
    {
        /// <summary> Mode de règlement. </summary>
        [DataMember]
        public Guid ModeReglementId { get; set; }

        /// <summary> Montant. </summary>
        [DataMember]
        public decimal? Montant { get; set; }

        /// <summary> Nombre. </summary>
        [DataMember]
        public int? Nombre { get; set; }

        /// <summary> Montant en devise. </summary>
        [DataMember]
        public decimal? MontantDevise { get; set; }

        /// <summary> Taux de change. </summary>
        [DataMember]
        public decimal? TauxChange { get; set; }
    }
}
