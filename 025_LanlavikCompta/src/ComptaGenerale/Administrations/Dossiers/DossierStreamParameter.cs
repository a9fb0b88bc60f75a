/*
 * WCF message contract that extends the streaming parameters base with a content level, which is
 * sent as a message header.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    [MessageContract]
    public class DossierStreamParameter : ParametersBase
    {
        [MessageHeader]
        public NiveauContenuDossier NiveauContenu { get; set; }
    }
}
