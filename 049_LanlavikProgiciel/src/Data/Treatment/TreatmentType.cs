namespace Lanlavik.Progiciel.Data.Treatment
{
    /// <summary>
    /// Type d'un traitement : son identifiant et ses libellés (type et application).
    /// </summary>
    public class TreatmentType
    {
        public short? Id { get; set; }

        public string TreatmentTypeKey { get; set; }

        public string TreatmentTypeValue { get; set; }

        public string TreatmentApplicationKey { get; set; }

        public string TreatmentApplicationValue { get; set; }
    }
}
