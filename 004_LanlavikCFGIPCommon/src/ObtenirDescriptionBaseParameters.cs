/*
 * Message contract that sends the base name, domain id and data source as message headers rather
 * than body.
 */
using System.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
    [MessageContract]
    public class ObtenirDescriptionBaseParameters
    {
        [MessageHeader]
        public string NomBase { get; set; }

        [MessageHeader]
        public int DomaineId { get; set; }

        [MessageHeader]
        public string DataSource { get; set; }
    }
}
