namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Mode d'impression recto-verso d'une forme.
    /// </summary>
    public enum ModeRectoVerso
    {
        Recto,
        Verso,
        RectoVerso,
        VersoRecto,
        VersoRectoCompteTousFeuillets,
        Inverse
    }
}
