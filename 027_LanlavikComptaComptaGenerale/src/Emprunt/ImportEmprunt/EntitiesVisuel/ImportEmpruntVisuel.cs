/*
 * Import request holding a file path and a flag for deletion before integration.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ImportEmprunt.EntitiesVisuel
{
	public class ImportEmpruntVisuel
	{
        public string PathFileName { get; set; }
        public bool IsSuppressionAvantIntegration { get; set; }
	}
}
