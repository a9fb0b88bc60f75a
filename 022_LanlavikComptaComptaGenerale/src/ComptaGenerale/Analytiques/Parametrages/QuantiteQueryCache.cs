/*
 * Holds the domain, dossier and exercice ids that identify one cached quantity list.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public class QuantiteQueryCache
    {
        public int? DomaineId { get; set; }

        public System.Guid ExerciceId { get; set; }

        public System.Guid DossierId { get; set; }
    }
}
