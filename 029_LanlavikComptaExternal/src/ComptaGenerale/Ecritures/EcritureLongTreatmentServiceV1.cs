using Lanlavik.Compta.External.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Service Long pour générer des écritures comptables
    /// </summary>
    /// <version>[17.08.00.00]</version>
    public class EcritureLongTreatmentServiceV1 : EcritureServiceV1 { }
}
