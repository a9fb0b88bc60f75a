/*
 * Request message for obtaining one classe métier's ArborescenceClasseMetier, restricted to
 * authorised perimeters and a version perimeter.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// MessageContract sends each MessageHeader property below as its own SOAP header, not in the
    /// body.
    /// </summary>
    [MessageContract]
    public class ParametreObtenirArborescenceClasseMetier
    {
        #region Propriétés

        [MessageHeader]
        public Guid ClasseMetierId { get; set; }

        [MessageHeader]
        public List<Guid> ListePerimetreAutoriseId { get; set; }

        [MessageHeader]
        public Guid PerimetreVersionId { get; set; }
        #endregion
    }
}
