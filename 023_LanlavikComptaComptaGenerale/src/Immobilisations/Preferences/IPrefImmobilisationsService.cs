namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;
    using System.ServiceModel;

    /// <summary>
    /// Service de gestion des préférences des immobilisations.
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IPrefImmobilisationsService : IServiceBase, IPreferenceValeurService<CO_PrefImmobilisations>, IPreferenceComptaService<TypeParametrageImmobilisations>
    {
    }
}
