using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Expose les services liés à la gestion des devises
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDevisesService : IServiceBase
    {
        /// <summary>
        /// Lire la devise par défaut normalement utilisée en France comme monnaie de comptabilisation
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<string> LireDeviseParDefaut();

        /// <summary>
        /// Lire une devise depuis son code
        /// </summary>
        /// <param name="idDevise">code de la devise</param>
        /// <returns>la devise trouvée</returns>
        [OperationContract]
        BusinessResult<Devise> LireDevise(string idDevise);

        /// <summary>
        /// Lire une liste de devise depuis une liste de codes devises
        /// </summary>
        /// <param name="listeIdDevise"></param>
        /// <returns>la liste des devises trouvées</returns>
        [OperationContract]
        BusinessResult<List<Devise>> LireListeDevise(IList<string> listeIdDevise);

        /// <summary>
        /// Lire la devise d'une entreprise donnée depuis un code devise et un guid d'entreprise
        /// </summary>
        /// <param name="idDevise"></param>
        /// <param name="idEntreprise"></param>
        /// <returns>la devise d'entreprise trouvée</returns>
        [OperationContract]
        BusinessResult<DeviseEntreprise> LireDeviseEntreprise(string idDevise, Guid idEntreprise);

        /// <summary>
        /// Lire une liste de devises d'entreprises depuis une liste de codes devises et une liste de guid d'entreprise
        /// </summary>
        /// <param name="listeIdDevise"></param>
        /// <param name="listeIdEntreprise"></param>
        /// <returns>la liste des devises d'entreprises trouvées</returns>
        [OperationContract]
        BusinessResult<List<DeviseEntreprise>> LireListeDeviseEntreprise(
            IList<string> listeIdDevise, IList<Guid> listeIdEntreprise);

        /// <summary>
        /// Lire toutes les devises rattachées à une entreprise
        /// </summary>
        /// <param name="idEntreprise">guid de l'entreprise</param>
        /// <returns>Retourne toutes les devises rattachées à une entreprise</returns>
        [OperationContract]
        BusinessResult<List<DeviseEntreprise>> LireToutesDeviseEntreprise(Guid idEntreprise);

        /// <summary>
        /// Enregistrer des devises d'entreprise en base, si un code d'un devise d'entreprise existe, il sera mis à jour, sinon il sera crée
        /// un taux de conversion a partir de la devise de comptabilisation sur le dossier vers la devise sera automatiquement crée si c'est possible
        /// </summary>
        /// <param name="listeDeviseEntrepriseAjoutee"></param>
        /// <param name="listeDeviseEntrepriseModifiee"></param>
        /// <param name="listeDeviseEntrepriseSupprimee"></param>
        /// <returns>retourne si ok ou non (exception, erreurs de validations...)</returns>
        [OperationContract]
        BusinessResult EnregistreDeviseEntreprise(IList<DeviseEntreprise> listeDeviseEntrepriseAjoutee,
                                                  IList<DeviseEntreprise> listeDeviseEntrepriseModifiee,
                                                  IList<DeviseEntreprise> listeDeviseEntrepriseSupprimee);

        /// <summary>
        /// Enregistre les devises d'entreprise en base pour toutes les entreprises, si un code d'un devise d'entreprise existe, il sera mis à jour, sinon il sera crée
        /// </summary>
        /// <param name="listeDeviseEntrepriseAjoutee"></param>
        /// <param name="listeDeviseEntrepriseModifiee"></param>
        /// <param name="listeDeviseEntrepriseSupprimee"></param>
        /// <returns>retourne si ok ou non (exception, erreurs de validations...)</returns>
        [OperationContract]
        BusinessResult EnregistreDevisesEntreprisePourTouteEntreprises(IList<DeviseEntreprise> listeDeviseEntrepriseAjoutee,
                                                  IList<DeviseEntreprise> listeDeviseEntrepriseModifiee,
                                                  IList<DeviseEntreprise> listeDeviseEntrepriseSupprimee);

        /// <summary>
        /// Permet de retourner tous les taux de conversions enregistrés avec une devise de départ donnée
        /// </summary>
        /// <param name="deviseDepart"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<TauxConversion>> LireListeTauxConversion(string deviseDepart);

        /// <summary>
        /// Permet de d'obtenir un taux de conversion depuis une devise de départ et une devise d'arrivée, un taux inverse sera automatiquement crée s'il n'existe pas
        /// </summary>
        /// <param name="deviseDepart"></param>
        /// <param name="deviseArrivee"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<TauxConversion> LireTauxConversion(string deviseDepart, string deviseArrivee);

        /// <summary>
        /// Renvoi le taux de conversion applicable entre deux devises, à une date données, à une date données
        /// </summary>
        /// <param name="deviseDepart"></param>
        /// <param name="deviseArrivee"></param>
        /// <param name="dateReference"></param>
        /// <param name="typeTaux"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<TauxBancaireFiscal> LireTauxConversionApplicable(string deviseDepart, string deviseArrivee, DateTime dateReference, TypeTauxConversion typeTaux);

        /// <summary>
        /// Permet de savoir si une devise existe pour une ID d'entreprise donnée
        /// </summary>
        /// <param name="idDevise">code de la devise</param>
        /// <param name="idEntreprise">id de l'entreprise</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> ExisteDeviseEntreprise(string idDevise, Guid idEntreprise);
    }
}
