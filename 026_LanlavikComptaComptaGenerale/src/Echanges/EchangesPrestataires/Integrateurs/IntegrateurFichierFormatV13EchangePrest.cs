using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Integrateurs
{
    /// <summary>
    /// Intégrateur de fichier de type format V13 pour les échanges prestataires
    /// </summary>
    public class IntegrateurFichierFormatV13EchangePrest : IntegrateurFichierEchangePrestBase
    {
        /// <summary>
        /// Intégrateur de fichier de type format V13 pour les échanges prestataires
        /// </summary>
        /// <param name="destination">le fournisseur support de destination</param>
        public IntegrateurFichierFormatV13EchangePrest(FournisseurSupportFichierDonneesEchangePrest destination) : base(destination)
        {
            
        }
    }
}
