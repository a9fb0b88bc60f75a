namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Contrat du service de préférences des transferts web :
    /// préférences valeur (CO_PrefWebTransf) et liste des préférences compta (PrefWebTranfert).
    /// </summary>
    [ServiceContract(Name = "IWebTransfertPrefService")]
    [StandardFaults]
    public interface IWebTransfertPrefService : IPreferenceValeurTransfertsService<CO_PrefWebTransf>, IPreferenceComptaService<PrefWebTranfert>, IServiceBase
    {
    }
}
