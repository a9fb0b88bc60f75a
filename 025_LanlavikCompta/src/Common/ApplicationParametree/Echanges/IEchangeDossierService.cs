using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Echanges
{
    /// <summary>
    /// Contrat du service des échanges de dossier au format V13 (données paramétrées).
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEchangeDossierService : IServiceBase
    {
        /// <summary>
        /// Intègre dans la base une archive d'échange de dossier au format V13.
        /// </summary>
        [OperationContract]
        BusinessResult RecevoirEchangeDossierFormatV13(ContexteFichierFormatV13VersSQLEchangeDossier contexte, Guid identifiantTraitement);

        /// <summary>
        /// Supprime les données paramétrées reçues par échange du dossier <paramref name="dossierId"/> du domaine
        /// <paramref name="domaineId"/> ; son paramétrage est aussi supprimé si <paramref name="supprimerParametrageDossier"/>.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerDonneesParametreesEchangeDossierFormatV13(Guid dossierId, int domaineId, bool supprimerParametrageDossier);
    }
}
