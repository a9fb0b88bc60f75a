namespace Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Enumerations
{
    /// <summary>
    /// Montant utilisé en compta collaborative
    /// </summary>
    public enum TypeMontantUtiliseV1
    {
        MontantHTVHT,
        MontantTTC
    }
}
