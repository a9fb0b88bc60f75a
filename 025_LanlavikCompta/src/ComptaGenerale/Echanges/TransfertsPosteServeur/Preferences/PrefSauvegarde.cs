/*
 * Identifiers for save preferences, three of which CO_PrefSvg uses through its attribute. The 12
 * members take implicit values 0 to 11 in declaration order, so inserting or moving one renumbers
 * every member after it.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Préférences de sauvegarde.
    /// </summary>
    public enum PrefSauvegarde
    {
        EmplacementSvgLocal,
        SauvegardeSurCeP,
        ConditionSvg,
        ConservationCopieDechets,
        EmplacementSvgLocalRegroupe,
        SauvegardeMatos,
        ToutPlacer,
        ToutPlacerSansEcran,
        TravailEnCours,
        TypeDossier,
        TypeSousRepertoire,
        TypeSousRepertoireRegroupe
    }
}
