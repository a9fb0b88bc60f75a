namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Type de condition de visa d'une branche du programme de travail.
    /// </summary>
    public enum TypeCondiVisa
    {
    }
}
