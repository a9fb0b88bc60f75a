namespace Lanlavik.Data
{
    /// <summary>
    /// Contrôleur d'un traitement asynchrone suivi par un service d'attente.
    /// </summary>
    public interface IWaitControllerAsync
    {
    }
}
