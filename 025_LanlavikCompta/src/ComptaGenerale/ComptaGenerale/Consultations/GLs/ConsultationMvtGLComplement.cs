using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Lookup request pour la consultation des mouvements GL
    /// </summary>
    [MessageContract()]
    public class ConsultationMvtGLComplement : StreamResponse
    {
        #region Propriétés

        /// <summary>
        /// Solde antérieur
        /// </summary>
        [MessageHeader()]
        public SoldeCompteGL SoldeAnterieur { get; set; }

        #endregion
    }
}
