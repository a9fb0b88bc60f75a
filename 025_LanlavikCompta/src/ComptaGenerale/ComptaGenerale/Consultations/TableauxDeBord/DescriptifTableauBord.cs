namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Descriptif d'un tableau de bord
    /// (aucune valeur n'est nommée par le code).
    /// </summary>
    public enum DescriptifTableauBord
    {
    }
}
