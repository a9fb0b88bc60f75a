namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;
    using System.ServiceModel;

    /// <summary>
    /// Service de gestion des préférences analytiques.
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IAnalytiquePrefService : IServiceBase, IPreferenceValeurService<CO_PrefAnalytique>, IPreferenceComptaService<TypePrefAnalytique>
    {
    }
}
