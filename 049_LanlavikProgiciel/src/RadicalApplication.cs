namespace Lanlavik.Progiciel
{
    /// <summary>
    /// Radical des applications de la suite : il les désigne dans les contextes et, par son nom,
    /// dans la liste des codes d'application d'une entreprise.
    /// </summary>
    public enum RadicalApplication
    {
        None,
        ADE,
        COMPTA,
        ComptaGenerale,
        CompAppli,
        FactAppli,
        GesCom,
        GestionInterne,
        Iwcow,
        BellatroDafResult
    }
}
