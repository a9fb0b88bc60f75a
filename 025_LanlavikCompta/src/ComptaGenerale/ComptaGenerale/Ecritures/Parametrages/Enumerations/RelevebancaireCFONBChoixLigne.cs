namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations
{
    /// <summary>
    /// Ligne retenue par une règle d'inversion des libellés CFONB (aucune valeur n'est nommée par le code).
    /// </summary>
    public enum RelevebancaireCFONBChoixLigne
    {
    }
}
