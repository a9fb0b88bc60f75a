/*
 * Save basket for the report generator: the target file name, the version statuses to include, two
 * option flags and the ListeEtatFormeDiffusion holding the chosen states and forms. ModeleSvgGE
 * derives from it, and these data members are serialized with derived instances.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    [DataContract]
    public class PanierSvgGE
    {
        [DataMember]
        public string NomFichier { get; set; }

        [DataMember]
        public List<StatutVersion> ListeStatutVersion { get; set; }

        [DataMember]
        public bool EstEtatAvecLiens { get; set; }

        [DataMember]
        public bool EstSauvegardeAvecModifications { get; set; }

        [DataMember]
        public ListeEtatFormeDiffusion ListeEtatForme { get; set; }
    }
}
