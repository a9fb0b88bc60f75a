namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Contrat du service de préférences de sauvegarde :
    /// préférences valeur (CO_PrefSvg) et liste des préférences compta (PrefSauvegarde).
    /// </summary>
    [ServiceContract(Name = "ISauvegardePrefService")]
    [StandardFaults]
    public interface ISauvegardePrefService : IPreferenceValeurTransfertsService<CO_PrefSvg>, IPreferenceComptaService<PrefSauvegarde>, IServiceBase
    {
    }
}
