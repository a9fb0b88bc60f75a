// Stand-in for the report designer (Lanlavik.Reporting.Designing: the designer program in which a
// user lays out a report form, and its exchanges with the application). The designer itself is
// not rebuilt: this file holds only the members that the project calls, written from its callers.
using System.Collections.ObjectModel;

namespace Lanlavik.Reporting.Data.NativeReport
{
    /// <summary>
    /// Itération d'un modèle d'état : son nom, le nom trouvé par le concepteur, son libellé, son nom
    /// réservé et les itérations qui la contiennent.
    /// </summary>
    public class IterationInfo
    {
        public IterationInfo()
        {
            ParentIterations = new Collection<IterationNames>();
        }

        public string Name { get; set; }

        public string NameFound { get; set; }

        public string Description { get; set; }

        public string ReservedName { get; set; }

        public Collection<IterationNames> ParentIterations { get; private set; }
    }
}
