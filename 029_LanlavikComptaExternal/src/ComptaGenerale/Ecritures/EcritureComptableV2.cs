using System.Collections.Generic;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Interop;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Ecriture comptable remise par un service externe, avec ses documents associés
    /// </summary>
    public class EcritureComptableV2 : EcritureComptableV1, IEcritureComptableV2
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public EcritureComptableV2()
        {
            ListeDocument = new List<DocumentComptableV1>();
        }

        /// <summary>
        /// Documents associés à l'écriture
        /// </summary>
        public List<DocumentComptableV1> ListeDocument { get; set; }
    }
}
