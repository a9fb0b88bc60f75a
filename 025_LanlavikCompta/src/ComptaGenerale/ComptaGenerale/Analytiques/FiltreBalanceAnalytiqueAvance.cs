using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Filtre avancé de la balance analytique, transmis tel quel au service de calcul.
    /// </summary>
    [MessageContract()]
    public class FiltreBalanceAnalytiqueAvance
    {
    }
}
