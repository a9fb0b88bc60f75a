namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

    /// <summary>
    /// Contrat du service de préférences de révision :
    /// préférences valeur (CO_PrefRevision) et liste des préférences compta (TypeParametragePrefRevision).
    /// </summary>
    [ServiceContract(Name = "IPrefRevisionService")]
    [StandardFaults]
    public interface IPrefRevisionService : IPreferenceValeurService<CO_PrefRevision>, IPreferenceComptaService<TypeParametragePrefRevision>, IServiceBase
    {
    }
}
