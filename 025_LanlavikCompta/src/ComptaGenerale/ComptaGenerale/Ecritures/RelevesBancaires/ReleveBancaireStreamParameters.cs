/*
 * Message contract that sends a list of bank statements as a single message header.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    [MessageContract]
    public class ReleveBancaireStreamParameters
    {
        [MessageHeader]
        public List<ReleveBancaire> ListeReleveBancaire { get; set; }
    }
}
