using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ExpressionAEvaluer
    /// </summary>
    [DataContract]
    public class ExpressionAEvaluer
    {
        /// <summary>
        /// Constructeur vide (sérialisation)
        /// </summary>
        public ExpressionAEvaluer()
        {
        }

        /// <summary>
        /// Expression à évaluer sans type attendu
        /// </summary>
        public ExpressionAEvaluer(string expression)
            : this(expression, null)
        {
        }

        /// <summary>
        /// Expression à évaluer et type que son résultat doit avoir
        /// </summary>
        public ExpressionAEvaluer(string expression, EnumTypeDonnee? typeAttendu)
        {
            Expression = expression;
            TypeAttendu = typeAttendu;
        }

        [DataMember]
        public string Expression { get; set; }

        [DataMember]
        public EnumTypeDonnee? TypeAttendu { get; set; }
    }
}
