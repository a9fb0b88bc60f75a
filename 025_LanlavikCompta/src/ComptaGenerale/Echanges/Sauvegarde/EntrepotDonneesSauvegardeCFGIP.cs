/*
 * Backup store for the CFGIP data. It gathers ten lists of ids (addresses, people, third parties,
 * titles, contact roles, activity codes, service categories, contact details, establishments and
 * partners) plus a folder-perimeter flag. Every list starts empty with the store. The getters
 * return the live instance, so ids added by one caller are visible to all.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    public class EntrepotDonneesSauvegardeCFGIP
    {
        /// <summary>
        /// These are List&lt;Guid&gt;, which accept duplicates and keep insertion order. An id
        /// added twice therefore appears twice, and Contains scans the list linearly.
        /// </summary>
        private List<Guid> _listeAdresseId = new List<Guid>();
        private List<Guid> _listPersonnePhysiqueId = new List<Guid>();
        private List<Guid> _listeTiersId = new List<Guid>();
        private List<Guid> _listeTitreId = new List<Guid>();
        private List<Guid> _listeFonctionInterlocuteurId = new List<Guid>();
        private List<Guid> _listeCodeActiviteId = new List<Guid>();
        private List<Guid> _listeCategorieServiceId = new List<Guid>();
        private List<Guid> _listeCoordonneesId = new List<Guid>();
        private List<Guid> _listeEtablissementId = new List<Guid>();
        private List<Guid> _listePartenaireId = new List<Guid>();

        /// <summary>
        /// Defaults to false until a caller sets it.
        /// </summary>
        public bool EstEntrepotPerimetreDossier { get; set; }

        /// <summary>
        /// The setter is private, so outside code can add and remove ids but cannot replace the
        /// list with another one or with null.
        /// </summary>
        public List<Guid> ListeAdresseId
        {
            get { return _listeAdresseId; }
            private set { _listeAdresseId = value; }
        }

        public List<Guid> ListePersonnePhysiqueId
        {
            get { return _listPersonnePhysiqueId; }
            private set { _listPersonnePhysiqueId = value; }
        }

        public List<Guid> ListeTiersId
        {
            get { return _listeTiersId; }
            private set { _listeTiersId = value; }
        }

        public List<Guid> ListeTitreId
        {
            get { return _listeTitreId; }
            private set { _listeTitreId = value; }
        }

        public List<Guid> ListeFonctionInterlocuteurId
        {
            get { return _listeFonctionInterlocuteurId; }
            private set { _listeFonctionInterlocuteurId = value; }
        }

        public List<Guid> ListeCodeActiviteId
        {
            get { return _listeCodeActiviteId; }
            private set { _listeCodeActiviteId = value; }
        }

        public List<Guid> ListeCategorieServiceId
        {
            get { return _listeCategorieServiceId; }
            private set { _listeCategorieServiceId = value; }
        }

        public List<Guid> ListeCoordonneesId
        {
            get { return _listeCoordonneesId; }
            private set { _listeCoordonneesId = value; }
        }

        public List<Guid> ListeEtablissementId
        {
            get { return _listeEtablissementId; }
            private set { _listeEtablissementId = value; }
        }

        public List<Guid> ListePartenaireId
        {
            get { return _listePartenaireId; }
            private set { _listePartenaireId = value; }
        }
    }
}
