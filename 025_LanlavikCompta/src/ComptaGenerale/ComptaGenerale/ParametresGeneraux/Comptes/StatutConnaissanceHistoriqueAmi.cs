namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// StatutConnaissanceHistoriqueAmi
    /// </summary>
    public enum StatutConnaissanceHistoriqueAmi
    {
        EnAttente,
        EnCours,
        EnErreur,
        Termine
    }
}
