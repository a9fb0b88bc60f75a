/*
 * Wraps template-entry descriptions into UI objects and unwraps them again. Each UI object only
 * holds a reference to its description, so a round trip returns the same description instance.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <remarks>
    /// "thematique" : Ecriture,
    /// "description" : Rules.
    /// </remarks>
    public static class EcriturePeriodiqueUIRules
    {
        public static List<EcritureModeleDescriptionUI> TransformerListeEcritureModeleDescription(List<EcritureModeleDescription> liste)
        {
            var listeEcritureModeleDescriptionUIo = new List<EcritureModeleDescriptionUI>();
            // A null or empty input gives an empty list rather than null, so callers can loop over
            // the result without a check.
            if (!EnumerableHelper.IsNullOrEmpty<EcritureModeleDescription>(liste))
            {
                foreach (var mod in liste)
                {
                    var ecritureModeleUI = new EcritureModeleDescriptionUI();
                    ecritureModeleUI.EcritureModeleDescription = mod;
                    listeEcritureModeleDescriptionUIo.Add(ecritureModeleUI);
                }
            }
            return listeEcritureModeleDescriptionUIo;
        }

        public static EcritureModeleDescription TransformerEcritureUIModeleDescription(EcritureModeleDescriptionUI ecriModeleUI)
        {
            // A null UI object gives null, and so does a UI object whose description was never
            // set.
            EcritureModeleDescription retour = null;
            if (ecriModeleUI != null)
            {
                retour = ecriModeleUI.EcritureModeleDescription;
            }
            return retour;
        }
    }
}
