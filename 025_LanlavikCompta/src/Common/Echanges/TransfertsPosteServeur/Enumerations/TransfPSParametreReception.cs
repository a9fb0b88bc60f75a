using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Paramètres d'une réception de dossiers sur le poste, depuis un serveur ou le transfert web.
    /// </summary>
    public class TransfPSParametreReception : TransfPSParametreAction
    {
        /// <summary>
        /// Initialise les paramètres de réception, sans dossier du transfert web.
        /// </summary>
        public TransfPSParametreReception()
        {
            DossiersEtNrWebTransfert = new Dictionary<string, InfosDossierWebTransfert>();
        }

        /// <summary>
        /// Nom du serveur source, lorsque ce n'est pas le serveur du poste.
        /// </summary>
        public string NomServeurSource { get; set; }

        /// <summary>
        /// Indique si les dossiers reçus sont intégrés directement.
        /// </summary>
        public bool IntegrationDirecte { get; set; }

        /// <summary>
        /// Indique si la réception passe par le transfert web.
        /// </summary>
        public bool UtiliseWebTransfert { get; set; }

        /// <summary>
        /// Type du destinataire du transfert web.
        /// </summary>
        public TypeDestinataireTransfert TypeDestinataireWebTransfert { get; set; }

        /// <summary>
        /// Nom du destinataire du transfert web.
        /// </summary>
        public string NomDestinataireWebTransfert { get; set; }

        /// <summary>
        /// Dossiers déposés sur le transfert web, par code de dossier.
        /// </summary>
        public Dictionary<string, InfosDossierWebTransfert> DossiersEtNrWebTransfert { get; set; }
    }
}
