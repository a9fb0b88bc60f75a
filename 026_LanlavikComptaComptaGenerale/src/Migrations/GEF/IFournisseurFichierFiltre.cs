using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Permet de fournir les informations sur les fichiers filtrés
    /// </summary>
    public interface IFournisseurFichierFiltre
    {
        /// <summary>
        /// Permet d'obtenir la description d'une extension de fichier
        /// </summary>
        /// <param name="extension">L'extension du fichier</param>
        BusinessResult<DescriptionExtension> DonnerDescriptionExtension(string extension);
    }
}
