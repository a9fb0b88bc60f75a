namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    using System.ServiceModel;
    using Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Contrat du service de préférences de l'application paramétrée :
    /// préférences valeur (CO_PrefApplicationParametree) et liste des préférences compta (TypeParametrageApplicationParametree).
    /// </summary>
    [ServiceContract(Name = "IApplicationParametreePrefService")]
    [StandardFaults]
    public interface IApplicationParametreePrefService : IPreferenceValeurService<CO_PrefApplicationParametree>, IPreferenceComptaService<TypeParametrageApplicationParametree>, IServiceBase
    {
    }
}
