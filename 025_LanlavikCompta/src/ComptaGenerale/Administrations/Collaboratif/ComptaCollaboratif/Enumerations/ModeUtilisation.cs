namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations
{
    /// <summary>
    /// Mode d'utilisation de la compta collaborative.
    /// </summary>
    public enum ModeUtilisation
    {
        Standard,
        ModeCollaboratifSimple
    }
}
