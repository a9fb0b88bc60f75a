using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Résultat de la balance analytique pour la consultation : compte rendu (Br) et flux des lignes.
    /// </summary>
    [MessageContract()]
    public class ConsultationBalanceAnaResultat : StreamResponse
    {
    }
}
