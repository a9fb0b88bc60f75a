using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Informations nécessaire pour ouvrir la fenetre SaisieProprietesEtalonForm
    /// </summary>
    [DataContract]
    public  class ContexteSaisieProprietesEtalon
    {
        /// <summary>
        /// Identifiant du dossier étalon
        /// </summary>
        [DataMember]
        public Guid DossierEtalonId { set; get; }      
    }
}
