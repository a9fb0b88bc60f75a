using System.Collections.Generic;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Ecriture comptable remise par un module externe, avec ses documents associés
    /// </summary>
    public interface IEcritureComptableV2 : IEcritureComptableV1
    {
        /// <summary>
        /// Documents associés à l'écriture
        /// </summary>
        List<DocumentComptableV1> ListeDocument { get; }
    }
}
