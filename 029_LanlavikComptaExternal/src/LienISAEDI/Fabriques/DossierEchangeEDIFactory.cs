using System;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.LienISAEDI.InterfaceFabriques;
using Lanlavik.Compta.External.LienISAEDI.Version2;
using Lanlavik.Data;


namespace Lanlavik.Compta.External.LienISAEDI.Fabriques
{
    /// <summary>
    /// Classe factory pour la méthode de création de dossier suivi EDI
    /// </summary>
    public class DossierEchangeEDIFactory : IDossierEchangeEDIFactory
    {

        #region Attributs

        /// <summary>
        /// Classe concrète pour l'obtention du dossier EDI.
        /// </summary>
        private readonly IDossierEchangeEDI _dossierEchangeEDI;

        #endregion


        /// <summary>
        /// Constructeur de la factory
        /// </summary>
        /// <param name="contexte">Contexte d'appel des services de Compta Générale</param>
        public DossierEchangeEDIFactory(Progiciel.ServiceModel.ExternalContextV1 contexte)
        {
            // One builder is created per factory, so every call uses the context given here.
            _dossierEchangeEDI = new DossierEchangeEDI(contexte);
        }

        #region Méthodes


        /// <summary>
        /// Méthode pour obtenir le dossier EDI
        /// </summary>
        /// <param name="dossierID">Id du dossier à vérifier si EDI</param>
        /// <returns></returns>
        public BusinessResult<BellatroDossierV2> ObtenirDossierSuiviEDI(Guid dossierID)
        {
            // Errors are returned in the result, not thrown.
            return _dossierEchangeEDI.CreerDossierSuiviEDI(dossierID);
        }


        #endregion
    }
}
