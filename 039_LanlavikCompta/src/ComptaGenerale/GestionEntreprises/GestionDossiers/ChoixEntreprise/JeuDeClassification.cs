/*
 * Internal classification sets: Groupe is 0, Site is 1 and Secteur is 2.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    internal enum JeuDeClassification
    {
        Groupe,
        Site,
        Secteur
    }
}
