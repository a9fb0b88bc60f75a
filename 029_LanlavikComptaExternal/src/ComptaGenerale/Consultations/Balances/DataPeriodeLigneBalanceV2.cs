using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Données d'une ligne de balance sur une période
    /// </summary>
    [DataContract]
    public class DataPeriodeLigneBalanceV2
    {
        /// <summary>
        /// Résultat sur la période
        /// </summary>
        [DataMember]
        public ResultatPeriodeBalanceV2 Resultat { get; set; }

        /// <summary>
        /// Détail mensuel de la période
        /// </summary>
        [DataMember]
        public List<MoisBalanceV2> DetailMensuel { get; set; }
    }
}
