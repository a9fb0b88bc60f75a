using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Licence
{
    /// <summary>
    /// Paramètres de la méthode MettreAJourLicence
    /// </summary>
    [MessageContract]
    public class MettreAJourLicenceParameters : Lanlavik.ServiceModel.Streaming.ParametersBase
    {
        /// <summary>
        /// Code de l'opérateur
        /// </summary>
        [MessageHeader]
        public string CodeUtilisateur { get; set; }

        /// <summary>
        /// Numéro de port pour la mise à jour
        /// </summary>
        [MessageHeader]
        public Int32? PortIsAd { get; set; }
    }
}
