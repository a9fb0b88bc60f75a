/*
 * Pure data holder with no logic: two boolean flags and two string labels, one pair for
 * Etablissement and one for Groupe.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    public class AffectationContratMultiple
    {
        public bool AfficherEtablissement { get; set; }
        public bool AfficherGroupe { get; set; }
        public string LibelleEtablissement { get; set; }
        public string LibelleGroupe { get; set; }
    }
}
