namespace Lanlavik.Progiciel.Deployment.Patch.Utils
{
    /// <summary>
    /// Nature d'une entrée du journal de mise à jour.
    /// </summary>
    public enum PatchErrorType
    {
        None,
        Success,
        ApplicationSuccess,
        Generic,
        Application,
        UnspecifiedError
    }
}
