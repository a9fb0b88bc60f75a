using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Contrat du contrôleur de démarrage
    /// </summary>
    public interface IControleurInitialisationDossier
    {
        /// <summary>
        /// Methode de Controle
        /// </summary>
        /// <returns></returns>
        BusinessResult Controler();
    }
}
