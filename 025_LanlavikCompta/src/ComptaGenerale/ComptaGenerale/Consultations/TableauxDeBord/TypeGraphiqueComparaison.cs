namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Type de graphique de la vue comparaison d'un tableau de bord
    /// (aucune valeur n'est nommée par le code).
    /// </summary>
    public enum TypeGraphiqueComparaison
    {
    }
}
