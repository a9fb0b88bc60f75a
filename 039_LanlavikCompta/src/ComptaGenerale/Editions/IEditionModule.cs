/*
 * Exposes an EditionModule instance through one read-only property.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public interface IEditionModule
    {
        EditionModule EditionModule { get; }
    }
}
