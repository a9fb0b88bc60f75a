namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Type de sélection des comptes d'une édition.
    /// </summary>
    public enum CriteresEditionTypeSelection
    {
        CompteDonnee,
        Intervalle,
        Multiple,
        Liste,
        ParCompte
    }
}
