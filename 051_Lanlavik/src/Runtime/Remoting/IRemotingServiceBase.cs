namespace Lanlavik.Runtime.Remoting
{
    /// <summary>
    /// Contrat de base des services exposés par une application distante (remoting).
    /// </summary>
    public interface IRemotingServiceBase
    {
    }
}
