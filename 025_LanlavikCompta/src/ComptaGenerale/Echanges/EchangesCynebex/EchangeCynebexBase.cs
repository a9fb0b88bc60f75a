/*
 * Empty abstract root that the analytic distribution exchange descriptions derive from.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public abstract class EchangeCynebexBase
    {
    }
}
