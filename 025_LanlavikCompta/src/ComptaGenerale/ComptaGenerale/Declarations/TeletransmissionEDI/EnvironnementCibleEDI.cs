namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI
{
    /// <summary>
    /// Enumération EnvironnementCibleEDI (valeurs nommées par le code).
    /// </summary>
    public enum EnvironnementCibleEDI
    {
        EmtechReception,
        EmtechTest,
        TDFCPreproduction,
        TDFCProduction,
        TDFCTest
    }
}
