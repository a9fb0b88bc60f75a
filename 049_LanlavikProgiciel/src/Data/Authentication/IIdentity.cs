namespace Lanlavik.Progiciel.Data.Authentication
{
    /// <summary>
    /// Identité du poste client qui appelle : son client et l'identifiant de son utilisateur.
    /// </summary>
    public interface IIdentity
    {
        string ClientId { get; }

        string UserLogin { get; }
    }
}
