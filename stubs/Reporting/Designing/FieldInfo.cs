// Stand-in for the report designer (Lanlavik.Reporting.Designing: the designer program in which a
// user lays out a report form, and its exchanges with the application). The designer itself is
// not rebuilt: this file holds only the members that the project calls, written from its callers.
using Lanlavik.Reporting.ReportDescription;

namespace Lanlavik.Reporting.Data.NativeReport
{
    /// <summary>
    /// Champ d'un modèle d'état, tel que le concepteur le décrit à l'application et qu'elle peut
    /// compléter.
    /// </summary>
    public class FieldInfo
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public FieldKinds FieldKinds { get; set; }

        public FieldType FieldType { get; set; }

        public TypeRtf TypeRtf { get; set; }

        public string Format { get; set; }

        public int MaxLength { get; set; }

        public bool CanEdit { get; set; }
    }
}
