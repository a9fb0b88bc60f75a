namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
    /// <summary>
    /// Module qui tient l'arbre des branches d'un programme de travail.
    /// </summary>
    public interface IArbreDeBranche
    {
    }
}
