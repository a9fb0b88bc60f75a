namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;
    using System.ServiceModel;

    /// <summary>
    /// Service de gestion des préférences de clôture.
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IPrefClotureService : IServiceBase, IPreferenceValeurService<CO_PrefCloture>, IPreferenceComptaService<TypePrefCloture>
    {
    }
}
