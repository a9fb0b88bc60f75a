using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Information pour mise à jour cascade des infos de visas balance
    /// </summary>
    [DataContract()]
    public class InfoRevisionPourBalance
    {
        #region Properties

        /// <summary>
        /// Etat etape période
        /// </summary>
        [DataMember()]
        public ProgTrvPerio ProgTrvPerio { get; set; }

        /// <summary>
        /// Paramétrage progTrv version
        /// </summary>
        [DataMember()]
        public VersionProgTravail ParametrageProgTrvVersion { get; set; }
        #endregion
    }
}
