namespace Lanlavik.Runtime.Remoting
{
    /// <summary>
    /// Contexte d'appel transmis à une application distante (utilisateur, dossier...).
    /// </summary>
    public interface IRemotingContext
    {
    }
}
