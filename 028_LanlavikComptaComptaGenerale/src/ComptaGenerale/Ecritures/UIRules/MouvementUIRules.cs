using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <remarks>
    /// "thematique" : Ecriture,
    /// "description" : Rules.
    /// </remarks>
    public class MouvementUIRules
    {
    }
}
