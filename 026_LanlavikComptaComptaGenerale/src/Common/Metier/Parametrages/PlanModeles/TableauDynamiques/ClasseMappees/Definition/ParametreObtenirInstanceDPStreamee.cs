using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.ComptaGenerale.Common.Metier.Parametrages.PlanModeles.TableauDynamiques.ClasseMappees.Definition
{
    /// <summary>
    /// Paramètre envoyé en flux au service d'obtention de l'instance du dossier permanent
    /// de l'entreprise (DP) : le contexte du dossier.
    /// </summary>
    [DataContract]
    public class ParametreObtenirInstanceDPStreamee
    {
        /// <summary>
        /// Contexte du dossier dont l'instance DP est demandée.
        /// </summary>
        [DataMember]
        public ContextePourFormuleOuValeur Contexte { get; set; }
    }
}
