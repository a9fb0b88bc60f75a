// Stand-in for the report designer (Lanlavik.Reporting.Designing: the designer program in which a
// user lays out a report form, and its exchanges with the application). The designer itself is
// not rebuilt: this file holds only the members that the project calls, written from its callers.
using Lanlavik.Reporting.Data.NativeReport;

namespace Lanlavik.Reporting.Designing
{
    /// <summary>
    /// Demande du concepteur sur un champ (choix ou recherche) dans son itération.
    /// </summary>
    public class NeedFieldInfoEventArgs : NeedIterationInfoEventArgs
    {
        public NeedFieldInfoEventArgs(FieldInfo fieldInfos, IterationInfo iterationInfos, bool isFindHomonym)
            : base(iterationInfos)
        {
            FieldInfos = fieldInfos;
            IsFindHomonym = isFindHomonym;
        }

        public FieldInfo FieldInfos { get; private set; }

        /// <summary>
        /// Indique si la recherche porte sur un homonyme d'un champ déjà trouvé.
        /// </summary>
        public bool IsFindHomonym { get; private set; }
    }
}
