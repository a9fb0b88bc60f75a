/*
 * Provider-side details attached through EntiteChoixEntreprise.PartiePrestataire: transfer state,
 * responsible collaborator, group, site, sector and dossier version. Each value is serialized as a
 * data member through a private backing field.
 */
using System.Runtime.Serialization;
using System;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    [DataContract]
    public class EntiteChoixEntreprisePrest
    {
        private TypeDossierTransfert _etatDossier;
        /// <summary>
        /// A plain Guid, so an unset responsible collaborator reads as Guid.Empty, unlike the
        /// nullable CollaResp of ChoixEntrepriseFiltre.
        /// </summary>
        private Guid _collaResp;
        private string _groupe;
        private string _site;
        private string _secteur;
        private string _versionDossier;

        #region PROPRIETES

        /// <summary>
        /// Until it is set, EtatDossier holds the TypeDossierTransfert member whose value is zero.
        /// </summary>
        [DataMember()]
        public TypeDossierTransfert EtatDossier
        {
            get { return _etatDossier; }
            set { _etatDossier = value; }
        }

        [DataMember()]
        public Guid CollaResp
        {
            get { return _collaResp; }
            set { _collaResp = value; }
        }

        [DataMember()]
        public string Groupe
        {
            get { return _groupe; }
            set { _groupe = value; }
        }

        [DataMember()]
        public string Site
        {
            get { return _site; }
            set { _site = value; }
        }

        [DataMember()]
        public string Secteur
        {
            get { return _secteur; }
            set { _secteur = value; }
        }

        /// <summary>
        /// Kept as free text; nothing here parses or compares versions.
        /// </summary>
        [DataMember()]
        public string VersionDossier
        {
            get { return _versionDossier; }
            set { _versionDossier = value; }
        }

        #endregion 
    }
}
