using System.Collections.Generic;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages
{
    /// <summary>
    /// Interface des intégrateurs de paramétrages
    /// </summary>
    public interface IIntegrateurParametrage
    {
        /// <summary>
        /// Intégrer les paramétrages
        /// </summary>
        /// <returns></returns>
        BusinessResult IntegrerParametrage();
    }

    /// <summary>
    /// Contrat de l'entrepot associé aux intégrateurs
    /// Il permet de savoir tout ce qui a été intégré
    /// </summary>
    public interface IEntrepotHistoriqueIntegrationFichier
    {
        /// <summary>
        ///Permet de savoir quels fichiers ont été intégrés
        /// </summary>
        List<FichierTraitementMaj> FichiersIntegres { get; }
    }
}
