using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.DoublonEcriture
{
    /// <summary>
    /// Classe encapsulant les données d'un doublon pour un dossier
    /// </summary>
    [DataContract]
    public class DossierEcritureDoublonUI
    {
        /// <summary>
        /// Groups one file's duplicate entries with the filter that produced them. The list stays
        /// null until assigned.
        /// </summary>
        private Guid _dossierId;
        private int _domaineId;
        private string _code;
        private List<EcritureDoublonUI> _listeEcritureDoublonUI;
        private FiltreDoublonEcriture _filtre;

        /// <summary>
        /// Id du dossier
        /// </summary>
        [Key]
        [DataMember]
        public Guid DossierId
        {
            // [Key] on DossierId means one instance per file.
            get
            {
                return _dossierId;
            }
            set
            {
                _dossierId = value;
            }
        }

        /// <summary>
        /// Domaine de l'entité
        /// </summary>
        [DataMember]
        public int DomaineId
        {
            get
            {
                return _domaineId;
            }
            set
            {
                _domaineId = value;
            }
        }

        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }

        /// <summary>
        /// Liste des écritures du dossier contenant un doublon
        /// </summary>
        [DataMember]
        public List<EcritureDoublonUI> ListeEcritureDoublonUI
        {
            get
            {
                return _listeEcritureDoublonUI;
            }
            set
            {
                _listeEcritureDoublonUI = value;
            }
        }

        /// <summary>
        /// Fitre ayant permis le traitement
        /// </summary>
        [DataMember]
        public FiltreDoublonEcriture Filtre
        {
            get
            {
                // The filter used for the run that produced ListeEcritureDoublonUI, kept so the
                // result can be traced to its criteria.
                return _filtre;
            }
            set
            {
                _filtre = value;
            }
        }
    }
}
