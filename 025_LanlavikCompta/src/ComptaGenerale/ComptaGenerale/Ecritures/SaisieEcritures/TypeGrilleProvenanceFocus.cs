namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    /// <summary>
    /// Enumération TypeGrilleProvenanceFocus (valeurs nommées par le code).
    /// </summary>
    public enum TypeGrilleProvenanceFocus
    {
        DataGridEcriture,
        DataGridMouvement,
        Aucune
    }
}
