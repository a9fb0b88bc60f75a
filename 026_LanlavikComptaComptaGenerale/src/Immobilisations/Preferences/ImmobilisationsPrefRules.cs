/*
 * Binds the shared preference rules base to the fixed-asset parametrage type and adds no members
 * of its own.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;


namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences
{
    public class ImmobilisationsPrefRules : PreferenceRulesBase<TypeParametrageImmobilisations>
    {

    }
}
