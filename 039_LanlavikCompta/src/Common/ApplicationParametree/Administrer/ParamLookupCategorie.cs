using System;
using System.Collections.Generic;

using Lanlavik;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Paramètre de filtres d'un lookup de categorie.
    /// </summary>
    public class ParamLookupCategorie : ParamLookupCommun
    {
        /// <summary>
        /// Obtient ou définit la liste des processus sélectionnées.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public List<Guid> ListeProcessusId { get; set; }
    }
}
