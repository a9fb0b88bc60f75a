namespace Lanlavik.Data
{
    /// <summary>
    /// Usage d'une clé autre que la clé primaire d'une entité.
    /// </summary>
    public enum KeyUsage
    {
        Candidate,
        Alternate,
        Read
    }
}
