using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Paramètres de l'import des taux bancaires et fiscaux : le flux porte la liste des taux sérialisée,
    /// les entêtes le domaine, la période et la devise de base
    /// </summary>
    [MessageContract]
    public class ImportTauxBancaireFiscalStreamParameters : StreamParameters
    {
        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        [MessageHeader]
        public int DomaineId { get; set; }

        /// <summary>
        /// Début de la période des taux
        /// </summary>
        [MessageHeader]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Fin de la période des taux
        /// </summary>
        [MessageHeader]
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Code de la devise de base
        /// </summary>
        [MessageHeader]
        public string DeviseBase { get; set; }
    }
}
