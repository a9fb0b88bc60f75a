namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Fournisseur des données communes aux imports de relevés bancaires.
    /// </summary>
    public interface IFournisseurImportRelevesbancaireCommun
    {
    }
}
