using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Réponse de la lecture du tampon d'un fichier rejeté : le fichier en flux.
    /// </summary>
    [MessageContract]
    public class FichierRejetStreamResponse : StreamResponse
    {
    }
}
