using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;

namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Paramètres d'un envoi (ou d'une sauvegarde) de dossiers du poste vers sa destination.
    /// </summary>
    public class TransfPSParametreEnvoi : TransfPSParametreAction
    {
        /// <summary>
        /// Initialise les paramètres d'envoi, sans dossier retenu.
        /// </summary>
        public TransfPSParametreEnvoi()
        {
            DossiersATransferer = new List<string>();
        }

        /// <summary>
        /// Destination de l'envoi (serveur, disque, autre serveur, transfert web).
        /// </summary>
        public DestinationTransfert DestinationTransfert { get; set; }

        /// <summary>
        /// Nom du serveur lorsque la destination est un autre serveur.
        /// </summary>
        public string NomServeurAutre { get; set; }

        /// <summary>
        /// Type du destinataire d'un transfert web.
        /// </summary>
        public TypeDestinataireTransfert TypeDestinataireWebTransfert { get; set; }

        /// <summary>
        /// Nom du destinataire d'un transfert web.
        /// </summary>
        public string NomDestinataireWebTransfert { get; set; }

        /// <summary>
        /// Codes des dossiers retenus pour le transfert.
        /// </summary>
        public List<string> DossiersATransferer { get; set; }

        /// <summary>
        /// Force le transfert même si les contrôles habituels le refusent.
        /// </summary>
        public bool ForceTransfert { get; set; }

        /// <summary>
        /// Indique si l'envoi de l'original supprime le dossier du poste.
        /// </summary>
        public bool EstTransfertOriginalAvecSuppression { get; set; }
    }
}
