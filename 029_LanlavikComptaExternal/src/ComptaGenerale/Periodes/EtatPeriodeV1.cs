namespace Lanlavik.Compta.External.ComptaGenerale.Periodes
{
    /// <summary>
    /// Etat d'une période échangée
    /// </summary>
    public enum EtatPeriodeV1
    {
        Ouverte,
        Cloturee
    }
}
