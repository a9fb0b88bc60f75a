namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// État d'installation d'une mise à jour pilotable.
    /// </summary>
    public enum ControllableUpdateState
    {
        Available,
        Activable,
        UserConsentRequired
    }
}
