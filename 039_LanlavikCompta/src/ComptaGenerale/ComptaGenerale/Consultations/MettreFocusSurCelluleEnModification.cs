/*
 * Declares a parameterless void delegate for a cell focus callback.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    public delegate void MettreFocusSurCelluleEnModification();
}
