/*
 * Input for a contract import: a file path and a flag for deleting before integration.
 */
using Lanlavik.Compta.MoteurComptable.Contrat;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ImportContrat.EntitiesVisuel
{
    public class ImportContratVisuel
    {
        public string PathFileName { get; set; }
        public bool IsSuppressionAvantIntegration { get; set; }
    }
}
