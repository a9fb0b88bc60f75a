namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations
{
    /// <summary>
    /// Type de compte proposé à la facturation de la compta collaborative.
    /// </summary>
    public enum TypeCompteCynebexFact
    {
        Compte,
        Affaire
    }
}
