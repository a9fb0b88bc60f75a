using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Classe permettant de définir le paramétrage des taux de TVA.
    /// </summary>
    [DataContract]
    public class TypeTauxTVA
    {
        /// <summary>
        /// Code du type de taux de TVA.
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Date de début de validité du paramétrage du taux de TVA.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutValidite { get; set; }

        /// <summary>
        /// Date de fin de validité du paramétrage du taux de TVA.
        /// </summary>
        [DataMember]
        public DateTime? DateFinValidite { get; set; }

        /// <summary>
        /// Etat d'envoi vers le bureau officiel.
        /// </summary>
        [DataMember]
        public bool EstEnvoye { get; set; }

        /// <summary>
        /// Libellé du type de taux de TVA.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Code du territoire de TVA.
        /// </summary>
        [DataMember]
        public string TerritoireTVACode { get; set; }

        /// <summary>
        /// Liste des valeurs des taux.
        /// </summary>
        [DataMember]
        public List<ValeurTauxTVA> ListeValeurTauxTVA { get; set; }

    }
}
