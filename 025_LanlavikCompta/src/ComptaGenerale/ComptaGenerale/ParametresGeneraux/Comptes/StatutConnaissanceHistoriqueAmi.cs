namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Enumération StatutConnaissanceHistoriqueAmi (valeurs nommées par le code).
    /// </summary>
    public enum StatutConnaissanceHistoriqueAmi
    {
        EnAttente,
        EnCours,
        EnErreur,
        Termine
    }
}
