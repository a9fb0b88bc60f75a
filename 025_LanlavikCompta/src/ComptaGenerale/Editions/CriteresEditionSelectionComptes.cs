using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Critère d'édition de type selection de compte (entre deux bornes, liste de comptes ou contenu dans une liste de comptes)
    /// </summary>
    [MessageContract]
    [DataContract]
    public class CriteresEditionSelectionComptes
    {
        /// <summary>
        /// Borne de début de selection SI la selection se fait via une "plage de comptes"
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string CompteDebut { get; set; }

        /// <summary>
        /// Borne de fin de selection SI la selection se fait via une "plage de comptes"
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string CompteFin { get; set; }

        /// <summary>
        /// Les comptes sélectionnés SI la sélection est de type "liste de comptes" OU "inclus dans liste de comptes"
        /// </summary>
        [MessageHeader]
        [DataMember]
        public List<string> Comptes { get; set; }

        /// <summary>
        /// Type de selection PAR défaut.
        /// </summary>
        [MessageHeader]
        [DataMember]
        public CriteresEditionTypeSelection TypeSelection { get; set; }
    }
}
