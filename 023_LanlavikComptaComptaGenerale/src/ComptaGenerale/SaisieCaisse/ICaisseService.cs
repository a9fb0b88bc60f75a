namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des caisses
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICaisseService : IServiceBase
    {
        /// <summary>
        /// Charge les informations d'une caisse
        /// </summary>
        /// <param name="caisseId">Caisse à charger</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>retourne la caisse correspondante</returns>
        [OperationContract]
        BusinessResult<Caisse> ChargerCaisseParId(Guid caisseId, Guid dossierId, int domaineId);

        /// <summary>
        /// Charger toutes les caisses présentes dans la table
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>Retourne la liste des caisse du dossier et du domaine donnés</returns>
        [OperationContract]
        BusinessResult<IList<Caisse>> ChargerListCaisse(Guid dossierId, int domaineId);

        /// <summary>
        /// Ajouter une caisse sur le dossier et le domaine envoyés en paramètres
        /// </summary>
        /// <param name="caisse">Caisse à ajouter</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>retourne le résultat de l'ajout</returns>
        [OperationContract]
        BusinessResult AjouterCaisse(Caisse caisse, int domaineId);

        /// <summary>
        /// Dupliquer une caisse
        /// </summary>
        /// <param name="parametrage">Le contenu du parametrage de la duplication</param>
        /// <returns>retourne le résultat de la duplication de la caisse</returns>
        [OperationContract]
        BusinessResult DupliquerCaisse(ParametrageDuplicationCaisse parametrage);

        /// <summary>
        /// Enregistre une liste de caisse (obligatoire c'est un Enregistrer). Enregistrer des caisses
        /// </summary>
        /// <param name="listeModif">liste des modifications a apporter</param>
        /// <param name="listeSuppr">liste des suppressions a apporter</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="deviseParDefaut">Devise par defaut du domaine</param>
        /// <returns>Retourne le résultat de l'enregistrement de la liste de caisse</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCaisse(IList<Caisse> listeModif, IList<Caisse> listeSuppr, Guid dossierId, int domaineId, string deviseParDefaut);
    }
}
