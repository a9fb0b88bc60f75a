namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Façon dont l'utilisateur est identifié auprès du service de mises à jour.
    /// </summary>
    public enum IdentificationKind
    {
        Interactive,
        User,
        WindowsSingleSignOn
    }
}
