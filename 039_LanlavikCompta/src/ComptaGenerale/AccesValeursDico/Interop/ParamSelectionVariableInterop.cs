using System;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Lanlavik.Reporting;
using System.Xml;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Interop
{
    /// <summary>
    /// All members are XmlElement strings or bools; lists and the 0/1/2 TypeTableauDico code are
    /// passed as text and not checked here.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParamSelectionVariableInterop
    {
        /// <summary>
        ///Variable cell value referencence
        /// </summary>
        [XmlElement]
        public string Variable { get; set; }

        /// <summary>
        ///Dictionnaries liste cde str
        /// </summary>
        [XmlElement]
        public string ListeDico { get; set; }


        /// <summary>
        /// Permet de sélectionner comme variables les saisies perm et boucl
        /// </summary>
        [XmlElement]
        public bool PossibiliteConsidererVarCommeDico { get; set; }

        /// <summary>
        ///Dictionnary types
        /// </summary>
        [XmlElement]
        public string ListeTypeDico { get; set; }

        /// <summary>
        ///list of dictionnary periodicity str requested (used in case of dynamic dictionnary)
        /// </summary>
        [XmlElement]
        public string ListeTypePeriodiciteDico { get; set; }

        /// <summary>
        /// Allow user to select variable from different objects. By default maximum one 
        /// </summary>
        [XmlElement]
        public string ListeTypeObjet { get; set; }

        /// <summary>
        /// Allow to select a variable from a kind of table dictionnary
        /// </summary>
        /// <remarks>"==0" Classic dictionnary | "==1" Table dictionnary only | "==2" classic and table dictionnary</remarks>
        [XmlElement]
        public string TypeTableauDico { get; set; }

        /// <summary>
        ///Type de variable requested
        /// </summary>
        [XmlElement]
        public string ListeTypeVariable { get; set; }

        /// <summary>
        /// Allow to select variables from different objects
        /// </summary>
        [XmlElement]
        public bool MultiObjet { get; set; }

        /// <summary>
        /// Does need to keep the variables indice defined
        /// </summary>
        [XmlElement]
        public bool MontrerIndice { get; set; }

        /// <summary>
        /// Does need to keep the variables periode defined
        /// </summary>
        [XmlElement]
        public bool MontrerChoixPeriode { get; set; }

      
        
    }
}
