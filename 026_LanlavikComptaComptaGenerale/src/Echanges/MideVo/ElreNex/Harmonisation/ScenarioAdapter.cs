/*
 * Copies a harmonisation scenario into DTOs through three VenantDe overloads. The scenario
 * overload maps each correspondence list, and each element goes through the overload matching its
 * type.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    public static class ScenarioAdapter
    {
        public static ScenarioDto VenantDe(ScenarioHarmonisation src)
        {
            // Null in gives null out, in every overload.
            if (src == null)
            {
                return null;
            }
            // A null source list gives a null DTO list rather than an empty one, and a null
            // element becomes a null entry.
            var res = new ScenarioDto()
            {
                Comptes = src.ListeCorrespondanceComptes?.Select(VenantDe).ToList(),
                Journaux = src.ListeCorrespondanceJournaux?.Select(VenantDe).ToList(),
                CodesTVA = src.ListeCorrespondanceTVA?.Select(VenantDe).ToList(),
            };
            return res;
        }
        public static CompteDto VenantDe(CorrespondanceComptes src)
        {
            if (src == null)
            {
                return null;
            }
            // Only accounts carry the auxiliary-account flag, copied from
            // EstTraitementCptAuxiliaires into TraiterCompteAuxiliaire.
            var res = new CompteDto()
            {
                Ordre = src.Ordre,
                AncienCode = src.AncienCode,
                NouveauCode = src.NouveauCode,
                EstSupprimerAncienCode = src.EstSupprimerAncienCode,
                TraiterCompteAuxiliaire = src.EstTraitementCptAuxiliaires,
            };
            return res;
        }
        public static CorrespondanceDto VenantDe(CorrespondanceHarmo src)
        {
            if (src == null)
            {
                return null;
            }
            var res = new CorrespondanceDto()
            {
                Ordre = src.Ordre,
                AncienCode = src.AncienCode,
                NouveauCode = src.NouveauCode,
                EstSupprimerAncienCode = src.EstSupprimerAncienCode,
            };
            return res;
        }
    }
}
