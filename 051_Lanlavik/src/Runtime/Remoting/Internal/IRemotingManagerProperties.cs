namespace Lanlavik.Runtime.Remoting.Internal
{
    /// <summary>
    /// Propriétés qu'une description de gestionnaire donne au gestionnaire qu'elle crée.
    /// </summary>
    public interface IRemotingManagerProperties
    {
        void SetFriendlyName(string friendlyName);

        void SetAssemblyName(string assemblyName);

        void SetTypeName(string typeName);
    }
}
