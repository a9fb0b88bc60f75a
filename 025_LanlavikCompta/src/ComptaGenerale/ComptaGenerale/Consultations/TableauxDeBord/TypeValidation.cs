namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Mode de validation d'un tableau de bord ou d'un indicateur, passé aux services de validation
    /// (aucune valeur n'est nommée par le code).
    /// </summary>
    public enum TypeValidation
    {
    }
}
