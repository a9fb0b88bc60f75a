using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Paramètres de l'intégration en flux d'un dossier de demandes de travaux.
    /// </summary>
    [MessageContract]
    public class ParametresIntegrationDmdTvxDossier : StreamParameters
    {
    }
}
