using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.MigrationLive;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    #region des Interfaces
    /// <summary>
    /// le service de gestion des préférences utilisateur
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IUtilisateurPrefService : IServiceBase, IPreferenceValeurService<CO_PrefUtilisateur>, IPreferenceComptaService<PrefUtilisateur>
    {


        /// <summary>
        /// Charger la liste des préférences existantes dans la base de toutes les préférences cochées
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<CO_PrefUtilisateur>> ChargerToutesPreferencesUtilisateur();

        /// <summary>
        /// Charger la liste des préférences de l'écran des écritures existantes dans la base
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<PrefEcritureUtilisateurMigrationLive>> ChargerToutesPreferencesEcritureUtilisateur();

        /// <summary>
        /// Charger la liste des préférences des relevés bancaires existantes dans la base
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<CO_PrefReleveBancaire>> ChargerToutesPreferencesReleveBancaire();

        /// <summary>
        /// Enregistrer les préférences d'un utilisateur en base
        /// </summary>
        /// <param name="prefUtilisateur"></param>
        /// <param name="domaineId"></param>
        [OperationContract]
        BusinessResult EnregistrerPreferencesUtilisateur(CO_PrefUtilisateur prefUtilisateur, int domaineId);

        /// <summary>
        /// Enregistrer les préférences de l'écran des écritures en base
        /// </summary>
        /// <param name="prefEcriUtilisateur"></param>
        /// <param name="domaineId"></param>
        [OperationContract]
        BusinessResult EnregistrerPreferencesEcritureUtilisateur(PrefEcritureUtilisateurMigrationLive prefEcriUtilisateur, int domaineId);

        /// <summary>
        /// Enregistrer les préférences des relevés bancaires en base
        /// </summary>
        /// <param name="prefReleveBancaire"></param>
        /// <param name="domaineId"></param>
        [OperationContract]
        BusinessResult EnregistrerPreferencesReleveBancaire(CO_PrefReleveBancaire prefReleveBancaire, int domaineId);

    }
    #endregion
}
