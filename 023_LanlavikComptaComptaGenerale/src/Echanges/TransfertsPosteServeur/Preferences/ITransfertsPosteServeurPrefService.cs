namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Contrat du service de préférences des transferts poste serveur :
    /// préférences valeur (CO_PrefTransfPS) et liste des préférences compta (PrefTransfertsPosteServeur).
    /// </summary>
    [ServiceContract(Name = "ITransfertsPosteServeurPrefService")]
    [StandardFaults]
    public interface ITransfertsPosteServeurPrefService : IPreferenceValeurTransfertsService<CO_PrefTransfPS>, IPreferenceComptaService<PrefTransfertsPosteServeur>, IServiceBase
    {
    }
}
