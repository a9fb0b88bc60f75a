namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;

    /// <summary>
    /// Contrat du service de préférences du lettrage :
    /// préférences valeur (CO_PrefLettrage) et liste des préférences compta (TypePrefLettrage).
    /// </summary>
    [ServiceContract(Name = "ILettragePrefService")]
    [StandardFaults]
    public interface ILettragePrefService : IPreferenceValeurService<CO_PrefLettrage>, IPreferenceComptaService<TypePrefLettrage>, IServiceBase
    {
    }
}
