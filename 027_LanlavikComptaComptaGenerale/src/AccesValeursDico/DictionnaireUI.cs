using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Dictionary entry binding a variable to a period, a subdivision and a dictionary type, keyed
    /// by CodeDictionnaire. CodeVariable and Indice are copies taken from Variable, so they must be
    /// refreshed whenever Variable is replaced.
    /// </summary>
    public class DictionnaireUI
    {
        /// <summary>
        /// La clé primaire
        /// </summary>
        [Key]
        public string CodeDictionnaire { get; set; }

        /// <summary>
        /// Le CodeVariable est lié à l'entité variable.
        /// Il est readOnly et renseigné depuis l'objet Variable
        /// </summary>
        public string CodeVariable { get; set; }

        /// <summary>
        /// Il est readOnly et renseigné depuis l'objet Variable
        /// </summary>
        public int Indice { get; set; }

        /// <summary>
        /// Entier correspondant à l'enumeration Periode
        /// </summary>
        public Periode Periode { get; set; }

        /// <summary>
        /// La subdivision sur laquelle porte la variable
        /// Elle ne peut pas etre nulle
        /// </summary>
        public EntityKey Subdivision { get; set; }

        /// <summary>
        /// Indique le type du dictionnaire.
        /// </summary>
        public TypeDictionnaire TypeDico { get; set; }

        /// <summary>
        /// La variable de dictionnaire associée au dictionnaire
        /// </summary>
        public VariableDicoUI Variable { get; set; }
    }
}
