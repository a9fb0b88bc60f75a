using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Nombre d'écritures en doublon d'un dossier pour un exercice.
    /// </summary>
    [DataContract]
    public class DossierNombreEcritureDoublon
    {
        /// <summary> Code du dossier. </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary> Code alphanumérique de l'exercice. </summary>
        [DataMember]
        public string CodeAplhaExercice { get; set; }

        /// <summary> Nombre d'écritures en doublon. </summary>
        [DataMember]
        public int? NombreEcritureDoublon { get; set; }
    }
}
