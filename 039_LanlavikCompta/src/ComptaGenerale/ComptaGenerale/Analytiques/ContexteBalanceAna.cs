/*
 * An empty class: it declares no members, state or behaviour.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    public class ContexteBalanceAna
    {
    }
}
