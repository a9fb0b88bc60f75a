using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Catégorie d'un dossier étalon proposée par le lookup des catégories (création depuis l'étalon).
    /// </summary>
    [DataContract]
    public class CategorieEtalonPourLookup : Categorie
    {
    }
}
