using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Etat d'un exercice.
    /// </summary>
    [DataContract]
    public enum EtatExerciceV1
    {
        /// <summary>
        /// Exercice en cours.
        /// </summary>
        [EnumMember]
        ExerciceEnCours,

        /// <summary>
        /// Exercice fermé.
        /// </summary>
        [EnumMember]
        ExerciceFerme,

        /// <summary>
        /// Exercice généré.
        /// </summary>
        [EnumMember]
        ExerciceGenere
    }
}
