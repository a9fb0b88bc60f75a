using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.Common;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Paramètres des services externes des libellés automatiques et des catégories du relevé bancaire.
    /// </summary>
    [DataContract]
    public class ParamChargerListeLibelleReleveBancaireV1 : ParamBaseV1
    {
        /// <summary>
        /// Identifiant du dossier étalon source.
        /// </summary>
        [DataMember]
        public Guid EtalonId { get; set; }

        /// <summary>
        /// Identifiant de la catégorie à créer depuis l'étalon.
        /// </summary>
        [DataMember]
        public Guid CetagorieId { get; set; }
    }
}
