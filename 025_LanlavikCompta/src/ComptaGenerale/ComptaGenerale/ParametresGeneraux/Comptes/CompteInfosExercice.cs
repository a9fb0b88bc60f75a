using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// The summary sits after the attribute, so it does not document the class. Its content is the
    /// account label for the year.
    /// </summary>
    [DataContract]
    /// <summary>
    ///     Objet contenant les informations se rapportant à la table CPT_COMPL
    /// </summary>
    public class CompteInfosExercice
    {
        /// <summary>
        ///     Libellé du compte
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
