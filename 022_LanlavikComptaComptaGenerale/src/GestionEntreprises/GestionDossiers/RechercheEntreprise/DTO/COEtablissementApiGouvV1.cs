using System.Collections.Generic;
using Lanlavik.CFGIP.General.Tiers.JSon;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RechercheEntreprise.DTO
{
    /// <summary>
    /// Établissement d'une entreprise (siège ou établissement trouvé) tel que le renvoie la recherche
    /// d'entreprises : l'adresse du siège, avec l'adresse sur une ligne, l'état administratif, les
    /// enseignes et l'indicateur de siège.
    /// </summary>
    public class COEtablissementApiGouvV1 : SiegeApiGouvV1
    {
        [JsonProperty("adresse")]
        public string Adresse { get; set; }

        [JsonProperty("etat_administratif")]
        public string EtatAdministratif { get; set; }

        [JsonProperty("est_siege")]
        public bool EstSiege { get; set; }

        [JsonProperty("liste_enseignes")]
        public List<string> Enseignes { get; set; }
    }
}
