/*
 * Favourite entry of an actualisation scenario, listed in
 * ScenarioActualisation.ListeScenarioActualisationFavori: its link plus its ProvenanceFavoris
 * origin.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    public class ScenarioActualisationFavori
    {
        public ScenarioActualisationLienFavori LienFavori { get; set; }

        public ProvenanceFavoris Provenance { get; set; }
    }
}
