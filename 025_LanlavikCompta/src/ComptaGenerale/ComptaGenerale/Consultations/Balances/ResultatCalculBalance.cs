using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Résultat brut du calcul de la balance : compte rendu (Br) et flux des lignes calculées,
    /// libéré avec le résultat.
    /// </summary>
    [MessageContract()]
    public class ResultatCalculBalance : StreamResponse
    {
    }
}
