/*
 * Two-state status where each attribute repeats the member's own name and its value cast to int.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.Common
{
    [EnumDescription("ReferenceResources.CO_COMMUN.TypeEtatDossierSuiteRsvg")]
    public enum EtatDossierSuiteRemonteeSvg
    {
        [EnumValueDescription("Valide", (int)Valide)]
        Valide = 0,

        [EnumValueDescription("AFinaliser", (int)AFinaliser)]
        AFinaliser = 1
    }
}
