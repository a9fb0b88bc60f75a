using System;
using System.IO;
using System.ServiceModel;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa
{
    /// <summary>
    /// Message de transfert du fichier IPA vers le service qui le copie et l'importe : le contexte
    /// et l'identifiant de l'échange voyagent en en-tête, le fichier en flux dans le corps.
    /// </summary>
    [MessageContract]
    public class IPADataTransfert
    {
        /// <summary>
        /// Identifiant de l'échange
        /// </summary>
        [MessageHeader]
        public Guid IdentifiantEchange { get; set; }

        /// <summary>
        /// Contexte de l'échange IPA
        /// </summary>
        [MessageHeader]
        public ContexteEchangeBasique<FournisseurSupportFichierEchangeBasique, FournisseurSupportSQLEchangeBasique, DefinitionEchangeIpa> Contexte { get; set; }

        /// <summary>
        /// Flux du fichier transféré
        /// </summary>
        [MessageBodyMember]
        public Stream InStream { get; set; }
    }
}
