/*
 * Upload store for the CO data. It keeps table-name lists per schema, schema descriptions keyed by
 * name for the CO and collaborative schemas, ids of branches with an empty spreadsheet, an
 * optional mail-setting id and a value-view container. The collections are created with the store
 * and exposed read-only as references, so callers fill them in place.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    public class EntrepotDonneesRemonteeCO : EntrepotDonneesRemontee
    {
        /// <summary>
        /// Starts as true, so a store that no caller updates still reports that the folder database
        /// holds a version. Only an explicit false changes this.
        /// </summary>
        private bool _possedeVersionDansCoDossier = true;
        private readonly Dictionary<string, DescriptionSchema> _dicoDescriptionSchemaCO = new Dictionary<string, DescriptionSchema>();
        private readonly Dictionary<string, DescriptionSchema> _dicoDescriptionSchemaCOCollaboratif = new Dictionary<string, DescriptionSchema>();
        private readonly List<string> _listeTableCO = new List<string>();
        private readonly List<string> _listeTableCODesc = new List<string>();
        private readonly List<string> _listeTableCOCollaboratif = new List<string>();
        private readonly List<string> _listeTableCOCollaboratifDesc = new List<string>();
        private readonly List<Guid> _listeBrancheIdAvecTableurVide = new List<Guid>();

        /// <summary>
        /// IdParametreMailDossier and ContainerVueValeur stay null until they are assigned.
        /// </summary>
        public Guid? IdParametreMailDossier { get; set; }

        public List<string> ListeTableCO
        {
            get { return _listeTableCO; }
        }

        public List<string> ListeTableCODesc
        {
            get { return _listeTableCODesc; }
        }

        public List<string> ListeTableCOCollaboratif
        {
            get { return _listeTableCOCollaboratif; }
        }

        public List<string> ListeTableCOCollaboratifDesc
        {
            get { return _listeTableCOCollaboratifDesc; }
        }

        public List<Guid> ListeBrancheIdAvecTableurVide
        {
            get { return _listeBrancheIdAvecTableurVide; }
        }

        public Dictionary<string, DescriptionSchema> DicoDescriptionSchemaCO
        {
            get { return _dicoDescriptionSchemaCO; }
        }

        public Dictionary<string, DescriptionSchema> DicoDescriptionSchemaCOCollaboratif
        {
            get { return _dicoDescriptionSchemaCOCollaboratif; }
        }

        public bool PossedeVersionDansCoDossier
        {
            get { return _possedeVersionDansCoDossier; }
            set { _possedeVersionDansCoDossier = value; }
        }

        public IDataTransferContainer ContainerVueValeur { get; set; }
    }
}
