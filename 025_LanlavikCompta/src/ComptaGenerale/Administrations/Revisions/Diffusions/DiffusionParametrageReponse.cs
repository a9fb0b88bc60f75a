using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// Answer to a diffusion request: the two summary lists drive the display, and
    /// ParametrageASauvegarder holds the full payload that is written to the export file.
    /// </summary>
    [DataContract]
    public class DiffusionParametrageReponse
    {
        /// <summary>
        /// Liste des feuilles à afficher dans le fichier à diffuser
        /// </summary>
        [DataMember]
        public List<DiffusionParametrageFeuilTrv> ListeDiffusionParametrageFeuilTrv { get; set; }

        /// <summary>
        /// Liste des progTrv à afficher dans le fichier à diffuser
        /// </summary>
        [DataMember]
        public List<DiffusionParametrageProgTrv> ListeDiffusionParametrageProgTrv { get; set; }

        /// <summary>
        /// Paramétrage à sauvegarder
        /// </summary>
        [DataMember]
        public DiffusionParametrage ParametrageASauvegarder { get; set; }
    }
}
