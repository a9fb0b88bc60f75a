/*
 * Lists the ways an exchange report can be shown. Only one value is meant at a time, since the
 * type has no Flags attribute.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Mode d'affichage du rapport d'un échange.
    /// </summary>
    public enum TypeRapportAffiche
    {
        /// <summary>
        /// Ecran is first, so it has value 0 and is what an unset field of this type holds.
        /// </summary>
        Ecran,
        PasDeRapport,
        RapportEnCours,
        Affiche,
        EcranSeulementSiResultatPartiel,
        Erreur,
        FormatPresentationGrille,
        Formulaire,
        NonRenseigne,
        Progression,
        RapportLu,
        RapportPopup,
        RapportSynth,
        RapportSynthesePlacerEnPremier,
        Web
    }
}
