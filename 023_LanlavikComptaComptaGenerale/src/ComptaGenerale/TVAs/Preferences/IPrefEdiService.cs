namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences
{
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

    /// <summary>
    /// Contrat du service de préférences EDI :
    /// préférences valeur (CO_PrefEdi) et liste des préférences compta (TypePrefEdi).
    /// </summary>
    [ServiceContract(Name = "IPrefEdiService")]
    [StandardFaults]
    public interface IPrefEdiService : IPreferenceValeurService<CO_PrefEdi>, IPreferenceComptaService<TypePrefEdi>, IServiceBase
    {
    }
}
