namespace Lanlavik.Compta.Common.ApplicationParametree.Interop
{
    /// <summary>
    /// Type de donnée échangé avec l'interop
    /// </summary>
    public enum EnumTypeDonneeInterop
    {
        Sans,
        TypeBooleen,
        TypeDate,
        TypeDuree,
        TypeEntier,
        TypeHeure,
        TypeMontant,
        TypeTaux,
        TypeTexte
    }
}
