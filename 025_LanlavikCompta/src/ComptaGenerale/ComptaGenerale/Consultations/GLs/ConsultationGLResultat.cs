using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.ServiceModel.Streaming;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Resultat de consultation avec streaming reponse
    /// <remarks>ATTENTION ! l'ordre des propriétés est important (même ordre uniquement que la classe ConsultationMvtResultatLookup)</remarks>
    /// </summary>
    [MessageContract()]
    public class ConsultationGLResultat : ConsultationMvtResultat
    {
        #region Propriétés

        /// <summary>
        /// Consultation GL : Indique si le mouvement possede un document mouvement
        /// </summary>
        [MessageHeader()]
        public bool PossedeDocument { get; set; }
        
        /// <summary>
        /// Consultation GL : Liste de visas
        /// </summary>
        [MessageHeader()]
        public List<CptPerioVisa> Visas { get; set; }

        #endregion
    }
}
