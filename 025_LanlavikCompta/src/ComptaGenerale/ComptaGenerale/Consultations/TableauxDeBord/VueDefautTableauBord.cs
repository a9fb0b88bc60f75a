namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Vue affichée par défaut pour un tableau de bord (évolution, répartition, comparaison)
    /// (aucune valeur n'est nommée par le code).
    /// </summary>
    public enum VueDefautTableauBord
    {
    }
}
