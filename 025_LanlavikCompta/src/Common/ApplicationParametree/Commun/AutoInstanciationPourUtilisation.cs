using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// AutoInstanciationPourUtilisation
    /// </summary>
    [DataContract]
    public class AutoInstanciationPourUtilisation
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Noeud ExpressionCompileeChemin { get; set; }

        [DataMember]
        public Noeud ExpressionCompileeCondition { get; set; }

        /// <summary>
        /// Classe dont une instance déclenche l'auto-instanciation (null si l'événement seul la déclenche).
        /// </summary>
        [DataMember]
        public Guid? ClasseMetierDeclencheurId { get; set; }
    }
}
