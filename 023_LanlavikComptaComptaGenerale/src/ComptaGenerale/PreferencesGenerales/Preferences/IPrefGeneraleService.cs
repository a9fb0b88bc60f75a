namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Service de gestion des préférences générales.
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IPrefGeneraleService : IServiceBase, IPreferenceValeurService<CO_PrefGenerale>, IPreferenceComptaService<TypeParametragePrefGenerale>
    {
        /// <summary>
        /// Permet de vérifier si le dossier utilise Bramerio.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns><see cref="BusinessResult"/></returns>
        [OperationContract]
        BusinessResult<bool> ObtenirDossierUtiliseBramerio(Guid dossierId);
    }
}
