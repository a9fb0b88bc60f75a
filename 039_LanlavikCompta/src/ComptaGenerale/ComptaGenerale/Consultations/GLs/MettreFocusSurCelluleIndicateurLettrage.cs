/*
 * Declares a parameterless void delegate for a focus callback.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    public delegate void MettreFocusSurCelluleIndicateurLettrage();
}
