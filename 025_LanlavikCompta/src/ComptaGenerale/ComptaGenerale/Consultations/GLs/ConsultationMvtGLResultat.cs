using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Lookup request pour la consultation des mouvements GL
    /// </summary>
    [MessageContract()]
    public class ConsultationMvtGLResultat : ResponseBase
    {
        #region Propriétés

        /// <summary>
        /// Solde N
        /// </summary>
        [MessageHeader()]
        public SoldeCompteGL SoldeP { get; set; }

        /// <summary>
        /// Solde N-1
        /// </summary>
        [MessageHeader()]
        public SoldeCompteGL SoldePMoins1 { get; set; }

        /// <summary>
        /// Objet Exercice
        /// </summary>
        [MessageHeader()]
        public Exercice ExerciceP { get; set; }

        #endregion
    }
}
