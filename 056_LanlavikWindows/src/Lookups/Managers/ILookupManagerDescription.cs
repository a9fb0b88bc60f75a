namespace Lanlavik.Windows.Lookups.Managers
{
    using Lanlavik.ComponentModel;
    using Lanlavik.ComponentModel.Internal;

    /// <summary>
    /// Description d'un manager de lookup : le contexte d'objets crée le manager par <see cref="IObjectFactory.CreateInstance"/>.
    /// </summary>
    internal interface ILookupManagerDescription : IObjectDescription<LookupManagerBase>, IObjectFactory
    {
    }
}
