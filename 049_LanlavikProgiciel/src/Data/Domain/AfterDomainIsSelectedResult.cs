namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Suite à donner une fois le domaine (ou le dossier) choisi.
    /// </summary>
    public enum AfterDomainIsSelectedResult
    {
        None,
        GoConnect,
        DisplayUI,
        KillApplication,
        Error,
        Stop,
        Release,
        OpenGCMain,
        OpenGCDossierSelection
    }
}
