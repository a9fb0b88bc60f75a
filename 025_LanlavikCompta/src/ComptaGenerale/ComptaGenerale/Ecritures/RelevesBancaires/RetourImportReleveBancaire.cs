/*
 * Import response that adds the report id, sent as a header, to ResponseBase.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    [MessageContract]
    public class RetourImportReleveBancaire : ResponseBase
    {
        [MessageHeader]
        public Guid RapportId { get; set; }
    }
}
