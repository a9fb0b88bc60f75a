namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Type de valeur d'une donnée valorisée
    /// </summary>
    public enum EnumTypeValeur
    {
        ValeurSaisie,
        ValeurFigee,
        Parametrage
    }
}
