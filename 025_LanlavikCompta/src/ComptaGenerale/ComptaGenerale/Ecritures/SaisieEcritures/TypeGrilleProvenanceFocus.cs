namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    /// <summary>
    /// TypeGrilleProvenanceFocus
    /// </summary>
    public enum TypeGrilleProvenanceFocus
    {
        DataGridEcriture,
        DataGridMouvement,
        Aucune
    }
}
