namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Groupe dans lequel un tableau de bord est classé
    /// (aucune valeur n'est nommée par le code).
    /// </summary>
    public enum GroupeTableauBord
    {
    }
}
