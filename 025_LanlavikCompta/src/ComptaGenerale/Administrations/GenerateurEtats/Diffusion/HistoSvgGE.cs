/*
 * One save history record of the report generator: a Key-marked Guid, the domain, the save type,
 * the file name, the processing date, the CodeColla code and a report Guid, plus the states and
 * forms it contained as HistoEtatSvgGE and HistoFormeSvgGE lists.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
    [DataContract]
    public class HistoSvgGE
    {
        [DataMember]
        [Data.Key]
        public Guid Id { get; set; }

        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public TypeSvgGE TypeSauvegarde { get; set; }

        [DataMember]
        public string NomFichier { get; set; }

        [DataMember]
        public DateTime DateTraitement { get; set; }

        /// <summary>
        /// Fully qualified because StatutVersion lives in GenerateurEtats.Enumerations, while this
        /// file imports only Diffusion.Enumerations.
        /// </summary>
        [DataMember]
        public List<GenerateurEtats.Enumerations.StatutVersion> ListeStatutVersion { get; set; }

        [DataMember]
        public string CodeColla { get; set; }

        [DataMember]
        public Guid IdRapport { get; set; }

        [DataMember]
        public List<HistoEtatSvgGE> ListeEtat { get; set; }

        [DataMember]
        public List<HistoFormeSvgGE> ListeForme { get; set; }
    }
}
