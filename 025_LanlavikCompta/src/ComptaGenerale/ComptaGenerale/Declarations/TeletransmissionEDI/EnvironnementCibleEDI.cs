namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDI
{
    /// <summary>
    /// EnvironnementCibleEDI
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
