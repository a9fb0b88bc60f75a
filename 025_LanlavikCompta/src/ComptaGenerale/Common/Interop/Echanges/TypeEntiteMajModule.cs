namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Echanges
{
    /// <summary>
    /// Type de l'entité mise à jour par un module, transmis par l'interop des échanges.
    /// </summary>
    public enum TypeEntiteMajModule
    {
    }
}
