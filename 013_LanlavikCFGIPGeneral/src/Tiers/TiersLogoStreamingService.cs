/*
 * Exposes two streaming operations for tiers logos. The save operation passes the parameters to
 * TiersDalSql.ModifierLogoTiers and returns its result as the response's Br. The read operation
 * fetches the logos of one tiers and merges their result into the response. It then serializes the
 * value with DataContractSerializer into a memory stream, rewound to position 0 so the consumer
 * reads from the start.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    using Lanlavik.CFGIP.Common.StreamingSQL;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;
    using Lanlavik.ServiceModel.Transactions;
    using System.IO;
    using System.Runtime.Serialization;

    /// <summary>
    /// Classe d'implémentation de service des Tiers Logos.
    /// </summary>
    [General(ProjetMetierPrincipalEnum.TiersLogoStreamingService)]
    public class TiersLogoStreamingService : ServiceBase, ITiersLogoStreamingService
    {
        /// <summary>
        /// Enregistre le logo selectionnner pour un tiers
        /// </summary>
        /// <param name="parametre">Paramètres d'entré</param>
        /// <returns>BR d'exécution</returns>
        [Transaction]
        public ResponseSendFileStream EnregistreLogoTiers(ParametreEnregistreLogoTierStreaming parametre)
        {
            var Rsst = new ResponseSendFileStream();
            Rsst.Br = TiersDalSql.ModifierLogoTiers(parametre);
            return Rsst;
        }

        /// <summary>
        /// Lire les logos d'un tiers
        /// </summary>
        /// <param name="parametre">Paramètres d'entré</param>
        [Transaction]
        public LogosTiersStreaming LireLogosTiers(ParametreLireLogosTiersStreaming parametre)
        {
            LogosTiersStreaming lt = new LogosTiersStreaming();
            lt.Br = new BusinessResult();

            var br = TiersDalSql.LireLogosTiers(parametre.IdTiers);
            lt.Br.Merge(br);

            MemoryStream ms = new MemoryStream();

            // The serializer is built from the runtime type of the value, so the stream carries
            // that concrete type and the reader must deserialize with the same type.
            DataContractSerializer d = new DataContractSerializer(br.Value.GetType());
            d.WriteObject(ms, br.Value);
            ms.Position = 0;

            lt.Stream = ms;
            lt.Stream.Position = 0;

            return lt;
        }
    }
}
