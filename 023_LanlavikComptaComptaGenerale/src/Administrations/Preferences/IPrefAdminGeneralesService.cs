namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Contrat du service de préférences d'administration générales :
    /// préférences valeur (CO_PrefAdminGenerales) et liste des préférences compta (TypePrefAdminGenerales).
    /// </summary>
    [ServiceContract(Name = "IPrefAdminGeneralesService")]
    [StandardFaults]
    public interface IPrefAdminGeneralesService : IPreferenceValeurTransfertsService<CO_PrefAdminGenerales>, IPreferenceComptaService<TypePrefAdminGenerales>, IServiceBase
    {
    }
}
