using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data.FacturX.Basic.Enums;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Classe contenant les paramètres de la Facture X (Vendeur Adresse)
    /// </summary>
    [DataContract]
    public class FacturXParamsBasicVendeurAdresse
    {
        #region PROPRIETES


        /// <summary>
        /// L'identifiant du Point de Remise, pour le vendeur
        /// </summary>
        [DataMember]
        public string CodePostal { get; set; }


        /// <summary>
        /// Une première ligne d'adresse pour le vendeur
        /// </summary>
        [DataMember]
        public string Adresse1 { get; set; }


        /// <summary>
        /// Une seconde ligne d'adresse pour le vendeur
        /// </summary>
        [DataMember]
        public string Adresse2 { get; set; }


        /// <summary>
        /// Une troisième ligne d'adresse pour le vendeur
        /// </summary>
        [DataMember]
        public string Adresse3 { get; set; }


        /// <summary>
        /// La ville du vendeur
        /// </summary>
        [DataMember]
        public string Localite { get; set; }


        /// <summary>
        /// Code Pays du vendeur
        /// </summary>
        [DataMember]
        public IdentifiantPays? CodePays { get; set; }


        /// <summary>
        /// Liste des subdivisions d'un Pays
        /// </summary>
        [DataMember]
        public IList<FacturXParamsBasicVendeurAdresseSubdivisionPays> SubdivisionPays { get; set; }
        #endregion
    }
}
