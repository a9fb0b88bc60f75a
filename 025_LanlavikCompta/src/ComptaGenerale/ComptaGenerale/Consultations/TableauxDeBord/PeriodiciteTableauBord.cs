namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Périodicité des valeurs d'un tableau de bord
    /// (aucune valeur n'est nommée par le code).
    /// </summary>
    public enum PeriodiciteTableauBord
    {
    }
}
