/*
 * One child entry of a relation, which is a data definition or an n-uple, with an id, a business
 * code and a nullable EstDonneeDefinition flag. UIRelation lists these in ListDonneesEnfant.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIDonneeDefinitionOuNuple
    /// </summary>
    public class UIDonneeDefinitionOuNuple
    {
        public Guid Id { get; set; }

        public System.String CodeMetier { get; set; }

        public System.Nullable<System.Boolean> EstDonneeDefinition { get; set; }
    }
}
