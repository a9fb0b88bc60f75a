/*
 * Deletion definition with a single flag, which marks a partial deletion made for a backup upload
 * with merge.
 */
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Echanges.Commun;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    [DataContract]
    public class DefinitionSuppression : Definition
    {
        [DataMember]
        public bool EstSuppressionPartiellePourRemonteeSvgAvecMerge { get; set; }
    }
}
