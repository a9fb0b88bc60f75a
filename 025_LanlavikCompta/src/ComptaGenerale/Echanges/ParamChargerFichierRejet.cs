using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Paramètres de la lecture en flux du tampon d'un fichier rejeté.
    /// </summary>
    [MessageContract]
    public class ParamChargerFichierRejet : ParametersBase
    {
    }
}
