namespace Lanlavik.Compta.ComptaGenerale.EtatsFinanciers
{
    /// <summary>
    /// Interface pour fournir l'adresse à afficher dans l'édition du RPFI
    /// </summary>
    public interface IFournisseurAdresseEdition
    {
        /// <summary>
        /// Adresse à afficher dans l'édition
        /// </summary>
        string Adresse { get; }
    }
}
