using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Arguments passes lors de la demande de changements de Element Générique.
    /// </summary>
    public class EntityChangedEventArgs<TEntity>: WeakEventArgs  where TEntity : class
    {
        public TEntity Entity
        {
            get;
            set;
        }
    }
}
