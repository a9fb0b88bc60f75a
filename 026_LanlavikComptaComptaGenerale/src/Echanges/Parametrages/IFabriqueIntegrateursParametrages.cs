using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages
{
    /// <summary>
    /// Contrat de la fabrique qui fabrique les infos de chaque fichiers
    /// </summary>
    public interface IFabriqueIntegrateursParametrages
    {
        /// <summary>
        /// Fabriquer les intégrateurs
        /// </summary>
        /// <returns></returns>
        BusinessResult<List<IIntegrateurParametrage>> FabriquerIntegrateurs();
    }
}
