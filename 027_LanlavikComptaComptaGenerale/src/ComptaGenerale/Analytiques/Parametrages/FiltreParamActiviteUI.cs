/*
 * Holds the view-side data for setting up analytic activities. FiltreParamActiviteUI carries the
 * axis chosen on screen, and ParamActiviteUI is a plain holder implementing IActivite. Each
 * ParamActiviteUI property reads and writes one private backing field, with no validation,
 * conversion or side effect. Nothing here computes values, and the two lists stay null until a
 * caller assigns them, so consumers must check before iterating.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Axe is the only criterion and starts null; it holds the whole axis object, not an id.
    /// </summary>
    public class FiltreParamActiviteUI
    {
        /// <summary>
        /// Axe sélectionné sur la vue.
        /// </summary>
        #region Propriétés

        public Axe Axe { get; set; }

        #endregion
    }

    /// <summary>
    /// Production d'un objet frontend qui implémente l'interface IActivite.
    /// </summary>
    public class ParamActiviteUI : IActivite
    {
        #region Propriétés privées

        /// <summary>
        /// Backing fields start at their defaults: empty Guids, false flags, null strings and null
        /// lists.
        /// </summary>
        private Guid _id;
        private Guid _dossierId;
        private Guid _axeAnalytiqueId;
        private Guid _exerciceId;
        private CodeActivite _codeActivite;
        private String _libelle;
        private Boolean _estStructure;
        private Boolean _estAffectable;
        private Boolean _estCreationSousActivitePossible;
        private String _actiRefCode; //Récupère dans le ParamActiviteUI le CodeReference trouvé lors de l'affectation des code ref sur les activ
        private List<LigneGroupeActivite> _ListeLigneGroupeActivite;
        private List<ActiviteQuantite> _listeActiviteQuantite;
        private bool _estRepriseResultatGroupeSousActivite;

        #endregion

        #region Propriétés

        /// <summary>
        /// Id is the only member marked [Key], so it is the identifying member of this type.
        /// </summary>
        [Key]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public Guid DossierId
        {
            get { return _dossierId; }
            set { _dossierId = value; }
        }
        /// <summary>
        /// Together with DossierId and ExerciceId, this id places the activity on one axis for one
        /// dossier and one year.
        /// </summary>
        public Guid AxeAnalytiqueId
        {
            get { return _axeAnalytiqueId; }
            set { _axeAnalytiqueId = value; }
        }
        public Guid ExerciceId
        {
            get { return _exerciceId; }
            set { _exerciceId = value; }
        }
        public CodeActivite CodeActivite
        {
            get { return _codeActivite; }
            set { _codeActivite = value; }
        }
        public String Libelle
        {
            get { return _libelle; }
            set { _libelle = value; }
        }
        public Boolean EstStructure
        {
            get { return _estStructure; }
            set { _estStructure = value; }
        }
        public Boolean EstAffectable
        {
            get { return _estAffectable; }
            set { _estAffectable = value; }
        }
        /// <summary>
        /// Stored only; this type never acts on the flag, so the code that creates sub-activities
        /// must check it.
        /// </summary>
        public Boolean EstCreationSousActivitePossible
        {
            get { return _estCreationSousActivitePossible; }
            set { _estCreationSousActivitePossible = value; }
        }
        /// <summary>
        /// No lazy creation here, unlike the Lignes getters of the repartition classes, so a new
        /// instance returns null.
        /// </summary>
        public List<ActiviteQuantite> ListeActiviteQuantite
        {
            get { return _listeActiviteQuantite; }
            set { _listeActiviteQuantite = value; }
        }

        public List<LigneGroupeActivite> ListeLigneGroupeActivite
        {
            get { return _ListeLigneGroupeActivite; }
            set { _ListeLigneGroupeActivite = value; }
        }

        /// <summary>
        /// Returns only what was stored in the backing field; it is never derived from
        /// CodeActivite.
        /// </summary>
        public string ActiRefCode
        {
            get { return _actiRefCode; }
            set { _actiRefCode = value; }
        }
        public bool EstRepriseResultatGroupeSousActivite
        {
            get{ return _estRepriseResultatGroupeSousActivite; }
            set{ _estRepriseResultatGroupeSousActivite = value; }
        }


        #endregion Propriétés
    }
}
