/*
 * Wraps one string holding the last piece number, kept as text rather than as a number.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// DernierNumeroPieceUI
    /// </summary>
    public class DernierNumeroPieceUI
    {
        public string DernierNumeroPiece { get; set; }
    }
}
