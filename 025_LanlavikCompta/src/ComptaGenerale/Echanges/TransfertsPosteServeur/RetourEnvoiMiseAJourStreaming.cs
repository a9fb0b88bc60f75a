using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Réponse de l'envoi en flux d'une mise à jour vers le serveur.
    /// </summary>
    [MessageContract]
    public class RetourEnvoiMiseAJourStreaming : ResponseBase
    {
    }
}
