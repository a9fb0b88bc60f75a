namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    using Lanlavik.Compta.ComptaGenerale.Common.Visa;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Interface du service des radicaux d'emprunt standard
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRadicalEmpruntStandardService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des radicaux d'emprunt standard correspondante avec suppression si le radical est incohérent de manière bloquante avec le paramétrage du dossier
        /// </summary>
        /// <param name="typeDossier">Le type de dossier.</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        /// <returns>Retourne la liste de radicaux d'emprunt standard</returns>
        [OperationContract]
        List<RadicalEmpruntStandard> ChargerListeRadicalEmpruntStandard(string typeDossier, out BusinessResult businessResult);

        /// <summary>
        /// Enregistrer un radical d'emprunt standard
        /// </summary>
        /// <param name="radicalEmpruntStandard">Le radical de l'emprunt standard.</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        /// <returns>Retourne le radical d'emprunt standard enregistré.</returns>
        [OperationContract]
        RadicalEmpruntStandard EnregistrerRadicalEmpruntStandard(RadicalEmpruntStandard radicalEmpruntStandard, out BusinessResult businessResult);

        /// <summary>
        /// Supprimer le radical d'emprunt standard
        /// </summary>
        /// <param name="idRadicalEmpruntStandard">L'identifiant du radical d'emprunt standard à supprimer.</param>
        /// <param name="businessResult">L'objet businessResult de résultat d'exécution du service</param>
        [OperationContract]
        void SupprimerRadicalEmpruntStandard(Guid idRadicalEmpruntStandard, out BusinessResult businessResult);
    }
}
