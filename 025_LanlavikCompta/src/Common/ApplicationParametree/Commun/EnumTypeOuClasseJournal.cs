namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Type ou classe de journaux restreignant une fonction comptable (dernier argument de la fonction)
    /// </summary>
    public enum EnumTypeOuClasseJournal
    {
    }
}
