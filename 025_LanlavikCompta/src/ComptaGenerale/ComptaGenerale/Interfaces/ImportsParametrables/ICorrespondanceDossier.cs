namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Correspondance d'import propre à un dossier.
    /// </summary>
    public interface ICorrespondanceDossier : ICorrespondanceBase, IDossier
    {
    }
}
