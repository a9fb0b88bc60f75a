using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Classe définissant les paramètres de chargement du relevé bancaire auprès d'un fournisseur
    /// </summary>
    //0000164: Faire évoluer le chargement de relevé auprès de banque afin qu’il puisse s’appuyer sur des ref paramétrages
    [DataContract]
    public class ParamChargementReleveBancaireFrs : ParamBaseChargementReleveBancaireFrs
    {
        #region Attributs

        #region ParamChargementReleveBancaireFrs

        /// <summary>
        /// One entry per supplier login to use. A null or empty list gives the load no credentials
        /// to work through.
        /// </summary>
        [DataMember]
        public List<ParamReleveBancaireFrsLogin> ListeLogin { get; set; }
        #endregion

        #endregion
    }
}
