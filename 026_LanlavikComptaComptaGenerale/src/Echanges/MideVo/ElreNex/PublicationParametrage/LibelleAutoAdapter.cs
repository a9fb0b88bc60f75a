/*
 * Copies an automatic-label setting into a new instance of the caller's chosen subtype of
 * ElreNexLibelleAuto, carrying the two account codes over under new names.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    public static class LibelleAutoAdapter
    {
        public static T VenantDe<T>(LibelleAutomatique src) where T : ElreNexLibelleAuto, new()
        {
            var dest = new T()
                       {
                           Id = src.Id,
                           LibellePiece = src.LibellePiece,
                           LibelleMouvement = src.LibelleMouvement,
                           NumeroMouvement = src.NumeroMouvement,
                           CompteAutresJournaux = src.CodeCptAutresJournaux,
                           CompteTresorerie = src.CodeCptTresorerie,
                       };

            // This checks the created instance, so a T of ElreNexLibelleAutoEtalon or one of its
            // subtypes also receives the engagement account; any other T leaves it at its default.
            if (dest is ElreNexLibelleAutoEtalon destEtalon)
            {
                destEtalon.CompteEngagement = src.CodeCompteEngagement;
            }
            return dest;
        }
    }
}
