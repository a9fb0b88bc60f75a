/*
 * Adjusts the accessibility configuration that the base rules build for each backup preference,
 * then returns it. Two linked options get opposite imposed values, and the work-in-progress option
 * gets an activation value. Any other preference keeps the base configuration unchanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using System.Collections.Generic;
    
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;

    /// <summary>
    /// Les règles d'accessibilités et d'applications de la sauvegarde du transfert poste server.
    /// </summary>
    public class SauvegardePrefRules : PreferenceRulesBase<PrefSauvegarde>
    {
        /// <inheritdoc/>
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(PrefSauvegarde preferenceEnum)
        {
            PreferenceConfigAccessibilite preferenceConfig = base.ObtenirConfigAccessibilitePreference(preferenceEnum);
            switch (preferenceEnum)
            {
                // Both cases share one mapping: a false value imposes true and a true value
                // imposes false, so the two options stay opposite.
                case PrefSauvegarde.SauvegardeMatos:
                case PrefSauvegarde.ConservationCopieDechets:
                    // Sauvegarde Matos et conservation déchet sont liés
                    preferenceConfig.ValeursImposees = new Dictionary<object, object>(1)
                    {
                        { false, true },
                        { true, false }
                    };

                    break;
                // Only this case sets the activation value to true.
                case PrefSauvegarde.TravailEnCours:

                    // Travail en cours activé
                    preferenceConfig.ValeurActivation = true;

                    break;
            }

            return preferenceConfig;
        }
    }
}
