namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations
{
    /// <summary>
    /// Montant utilisé pour les graphiques de la caisse.
    /// </summary>
    public enum TypeMontantUtilise
    {
        MontantHTVHT,
        MontantTTC
    }
}
