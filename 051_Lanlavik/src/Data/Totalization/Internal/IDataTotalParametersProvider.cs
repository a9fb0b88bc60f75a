using System.Collections.Generic;

namespace Lanlavik.Data.Totalization.Internal
{
    /// <summary>
    /// Objet (un groupe) qui désigne ses totaux : le chemin des totaux et les critères du groupe.
    /// </summary>
    public interface IDataTotalParametersProvider
    {
        IList<object> DataTotalCriterias { get; }

        string DataTotalPath { get; }
    }
}
