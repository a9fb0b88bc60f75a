namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Condition de sauvegarde à la sortie d'un dossier.
    /// </summary>
    public enum ConditionSvg
    {
        Avertir
    }
}
