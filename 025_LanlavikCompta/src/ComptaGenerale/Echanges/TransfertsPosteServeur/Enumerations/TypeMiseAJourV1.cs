namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Type de mise à jour transférée, dans le format des services V1.
    /// </summary>
    public enum TypeMiseAJourV1
    {
        Poste,
        PosteTravail,
        Dossier,
        Collaborateur,
        Maintenance,
        Parametrage,
        Serveur,
        patch,
        Patch_Setup_RuleAndLocal,
        MaJAutre,
        MaJSetup,
        MaJSousDossier,
        MaJPosteServeur
    }
}
