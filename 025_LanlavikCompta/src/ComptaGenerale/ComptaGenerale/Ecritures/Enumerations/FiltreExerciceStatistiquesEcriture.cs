namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Exercices retenus pour les statistiques des écritures ; les valeurs sont lues par leur nom
    /// (EnumHelper.Parse) depuis les paramètres du traitement.
    /// </summary>
    public enum FiltreExerciceStatistiquesEcriture
    {
    }
}
