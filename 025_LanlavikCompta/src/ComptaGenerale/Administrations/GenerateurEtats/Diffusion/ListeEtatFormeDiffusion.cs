/*
 * Pairs the state parameters and form parameters chosen for diffusion; PanierSvgGE holds one of
 * these.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    [DataContract]
    public class ListeEtatFormeDiffusion
    {
        [DataMember]
        public List<ParamEtat> ListeEtat { get; set; }

        [DataMember]
        public List<ParamForme> ListeForme { get; set; }
    }
}
