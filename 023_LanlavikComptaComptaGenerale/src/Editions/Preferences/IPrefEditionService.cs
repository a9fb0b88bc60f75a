namespace Lanlavik.Compta.ComptaGenerale.Editions.Preferences
{
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.Editions.Preference;

    /// <summary>
    /// Contrat du service de préférences des éditions :
    /// préférences valeur (CO_PrefDomaineEdition) et liste des préférences compta (TypeParametrageEdition).
    /// </summary>
    [ServiceContract(Name = "IPrefEditionService")]
    [StandardFaults]
    public interface IPrefEditionService : IPreferenceValeurTransfertsService<CO_PrefDomaineEdition>, IPreferenceComptaService<TypeParametrageEdition>, IServiceBase
    {
    }
}
