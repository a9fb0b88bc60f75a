using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Fournit les controles relatifs aux fichiers fournis en entrée de migration
    /// </summary>
    public interface IControleurFichierGEF
    {
        /// <summary>
        /// Controle l'existence et l'intégrité du fichier
        /// </summary>
        BusinessResult ControlerFichier(string nomFichier);
    }
}
