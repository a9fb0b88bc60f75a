namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Statut d'une écriture, filtre de la recherche d'écritures ; les valeurs sont relues depuis
    /// les entiers enregistrés du filtre, le code n'en nomme aucune.
    /// </summary>
    public enum StatutEcriture
    {
    }
}
