using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.Windows.Lookups.Internal
{
    /// <summary>
    /// Description d'un module de lookup : le contexte d'objets crée le module par <see cref="IObjectFactory.CreateInstance"/>.
    /// </summary>
    internal interface ILookupModuleDescription : IObjectDescription<ILookupModule>, IObjectFactory
    {
    }
}
