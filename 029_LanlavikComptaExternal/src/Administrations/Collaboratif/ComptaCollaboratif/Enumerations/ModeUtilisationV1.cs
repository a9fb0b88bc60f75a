namespace Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Enumerations
{
    /// <summary>
    /// Mode d'utilisation de la compta collaborative
    /// </summary>
    public enum ModeUtilisationV1
    {
        Comptable,
        Collaboratif
    }
}
