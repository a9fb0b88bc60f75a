/*
 * Two SIRET carriers; the params type adds a flag, false by default, telling whether account
 * creation should continue.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture
{
    public class SiretEntrepriseEFactureParams
    {
        public string Siret { get; set; }
        public bool ContinuerCreationCompte { get; set; }
    }

    public class SiretEntrepriseEFactureUI
    {
        public string Siret { get; set; }
    }

}
