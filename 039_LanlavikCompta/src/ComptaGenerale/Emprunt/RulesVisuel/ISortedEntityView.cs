/*
 * Lets a view receive a sort key as an int.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
    public interface ISortedEntityView
    {
        void SetSortProperty(int value);
    }
}
