namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Mode d'incrémentation automatique des numéros de pièce.
    /// </summary>
    public enum TypeIncrementAutoNoPiece
    {
        Aucun,
        Journal,
        Exercice
    }
}
