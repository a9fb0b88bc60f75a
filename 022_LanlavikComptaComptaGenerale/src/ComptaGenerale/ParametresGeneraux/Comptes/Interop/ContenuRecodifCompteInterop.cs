using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Interop
{
    /// <summary>
    /// Objets permettant de récupérer le retour du JavaScript pour récodifier un compte
    /// </summary>
    [DataContract(Namespace = "")]
    public class ContenuRecodifCompteInterop
    {
        /// <summary>
        /// Code de l'exercice de début de la période à recodifier
        /// </summary>
        [DataMember(Order = 0)]
        public int CodeExoDebut { get; set; }

        /// <summary>
        /// Code de l'exercice de fin de la période à recodifier
        /// </summary>
        [DataMember(Order = 1)]
        public int CodeExoFin { get; set; }

        /// <summary>
        /// Informations sur les comptes concernés par la recodification
        /// </summary>
        [DataMember(Order = 2)]
        public List<InfoUnitaireRecodifCompteInterop> InfoCompteCollection { get; set; }
    }

    /// <summary>
    /// Classe contenant l'information unitaire sur la recodification d'un compte
    /// </summary>
    [DataContract(Namespace = "")]
    public class InfoUnitaireRecodifCompteInterop
    {
        /// <summary>
        /// Code du compte à recodifier
        /// </summary>
        [DataMember(Order = 0)]
        public String CompteSource { get; set; }

        /// <summary>
        /// Nouveau compte à utiliser
        /// </summary>
        [DataMember(Order = 1)]
        public String CompteDestination { get; set; }
    }
}
