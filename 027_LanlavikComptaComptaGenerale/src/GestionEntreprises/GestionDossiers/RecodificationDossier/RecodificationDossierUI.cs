/*
 * Holds the current and the new dossier code as strings; nothing here checks that they differ.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RecodificationDossier
{
    public class RecodificationDossierUI
    {
        public string CodeDossierActuel { get; set; }
        public string NouveauCodeDossier { get; set; }

    }
}
