using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs
{
    /// <summary>
    /// Moniteur de suivi d'un transfert entre poste et serveur.
    /// </summary>
    public interface IMoniteurTransfPS : IProcessMonitor<TreatmentReport, ContexteMoniteurTransfPS>
    {
        /// <summary>
        /// Relit l'état du transfert et actualise le suivi.
        /// </summary>
        void Update();

        /// <summary>
        /// Arrête le suivi.
        /// </summary>
        void StopProgress();
    }
}
