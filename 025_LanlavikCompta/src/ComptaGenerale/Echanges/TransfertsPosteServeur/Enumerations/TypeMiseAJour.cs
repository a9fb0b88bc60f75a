/*
 * Kinds of update moved between workstations and servers, numbered 0 to 24 in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Type de mise à jour transférée entre postes et serveurs.
    /// </summary>
    public enum TypeMiseAJour
    {
        /// <summary>
        /// Numbers differ from TypeMiseAJourV1: Dossier is 0 here but 2 there, so converting
        /// between them needs names, not a cast.
        /// </summary>
        Dossier,
        Patch,
        Patch_Setup_RuleAndLocal,
        Poste,
        PosteTravail,
        RepControle,
        Serveur,
        Setup,
        Collaborateur,
        DossierCollaboratif,
        Liaison,
        Automatique,
        Autre,
        Bibliotheque,
        Config,
        Envoi,
        Identificateurs,
        Image,
        Parametrage,
        MaJPosteServeur,
        MaJSousDossier,
        Maintenance,
        Mandats,
        RecupAutresMAJStandard,
        UAC
    }
}
