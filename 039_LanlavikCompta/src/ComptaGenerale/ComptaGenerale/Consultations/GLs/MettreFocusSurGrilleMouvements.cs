/*
 * Declares a parameterless void delegate for a grid focus callback.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    public delegate void MettreFocusSurGrilleMouvements();
}
