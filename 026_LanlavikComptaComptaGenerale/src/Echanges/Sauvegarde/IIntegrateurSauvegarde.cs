using System;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    /// <summary>
    /// contrat de l'integrateur de la sauvegarde
    /// </summary>
    public interface IIntegrateurSauvegarde
    {
        /// <summary>
        /// Intégrer la sauvegarde d'un dossier 
        /// </summary>
        /// <param name="idTraitement">id du traitement parent</param>
        /// <param name="cheminSauvegarde">Chemin complet de la sauvegarde</param>
        BusinessResult IntegrerSauvegarde(Guid idTraitement, string cheminSauvegarde);
    }
}
