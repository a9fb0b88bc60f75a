using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe des paramètres du lookup des classes métier.
    /// </summary>
    public class ParamLookupClasseMetierCommun : ParamLookupCommun
    {
        /// <summary>
        /// Processus ciblés par le filtre.
        /// </summary>
        public List<Guid> ListeProcessusId { get; set; }

        /// <summary>
        /// Périmètres ciblés par le filtre.
        /// </summary>
        public List<Guid> ListePerimetreId { get; set; }

        /// <summary>
        /// Types de classe mappée à ignorer.
        /// </summary>
        public List<EnumTypeClasseMappage> ListeTypeClasseMappeeAIgnorer { get; set; }

        /// <summary>
        /// Identifiants de classes métier pour filtrer les classes métier.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Guid> ListeFiltreClasseMetierId { get; set; }

        /// <summary>
        /// Détermine si l'application d'un filtre sur la propriété estSingleton doit se faire.
        /// </summary>
        public bool? EstSingletonFiltre { get; set; }
    }
}
