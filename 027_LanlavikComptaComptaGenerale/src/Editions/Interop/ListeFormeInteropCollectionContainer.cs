/*
 * Exposes a FormeInteropCollection that is created with each instance through a getter-only Items,
 * so Items is never null and is filled in place.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Interop
{
    public class ListeFormeInteropCollectionContainer
    {
        private FormeInteropCollection _items = new FormeInteropCollection();
        public FormeInteropCollection Items
        {
            get
            {
                return _items;
            }
        }
    }
}
