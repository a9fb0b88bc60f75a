using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules
{
    /// <summary>
    /// Premet de gérer les information liée aux rapprochements sur le plan d'affichage de l'IHM
    /// </summary>
    public class PointageUIManager
    {
        #region Field declarations

        private DateTime? _dateRapprochementEnCours;
        private Lanlavik.State _etatTraitementDeMasse;
        private Lanlavik.State _etatAnnulationPointageEnCours;
        private Lanlavik.State _etatAnnulationSelectionPointageEnCours;
        private bool _estConsultationPointage;
        private bool _estPointageEnCours;
        private Guid? _rapprochementIdEnCours;
        private bool _estModificationPointageEnCours;

        private List<Guid> _listeMvtsSelectionnes;
        private List<Guid> _listeNouveauxMvtSelectionne;
        private List<Guid> _listeMvtPointeDeselectionne;

        private Dictionary<Guid, InfoPointage> _listeMvtOptimisee;
        private Dictionary<DateTime, List<RapprochementInfoMvt>> _listeInfoMvtOptimiseeParDate;
        private Dictionary<Guid, List<RapprochementInfoMvt>> _listeInfoMvtOptimiseeParPointageId;

        private Rapprochement _rapprochementSelectionne;

        /// <summary>
        /// Holds the date and pointage id under which a movement is currently filed in both
        /// indexes. It lets the old entries be found and removed when a movement changes.
        /// </summary>
        private class InfoPointage
        {
            public DateTime DatePointage { get; set; }

            public Guid PointageId { get; set; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur de la classe <see cref="PointageUIManager"/>.
        /// </summary>
        public PointageUIManager()
        {
		    // Initialise la liste des mouvement sélectionnée
            _listeMvtsSelectionnes = new List<Guid>();

            // Initialise la liste des nouveau mouvement sélectionnée
            _listeNouveauxMvtSelectionne = new List<Guid>();

            // Initialise la liste des mouvement pointé puis désélectionnée
            _listeMvtPointeDeselectionne = new List<Guid>();
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Obtient ou défini la date de rapprochement en cours
        /// </summary>
        public DateTime? DateRapprochementEnCours
        {
            get
            {
                return _dateRapprochementEnCours;
            }
            set 
            {
                _dateRapprochementEnCours = value;
            }
        }

        /// <summary>
        /// Obtient l'état du traitement de masse de pointage
        /// </summary>
        public Lanlavik.State EtatTraitementDeMassePointage
        {
            get
            {
                if (_etatTraitementDeMasse == null)
                {
                    _etatTraitementDeMasse = new Lanlavik.State("EtatTraitementDeMassePointage");
                }
                return _etatTraitementDeMasse;
            }
        }

        /// <summary>
        /// Obtient l'état du traitement de masse de dépointage
        /// </summary>
        public Lanlavik.State EtatAnnulationPointageEnCours
        {
            get
            {
                if (_etatAnnulationPointageEnCours == null)
                {
                    _etatAnnulationPointageEnCours = new Lanlavik.State("EtatAnnulationEnCours");
                }
                return _etatAnnulationPointageEnCours;
            }
        }

        /// <summary>
        /// Obtient l'état de l'annulation de sélection de pointage en cours
        /// </summary>
        public Lanlavik.State EtatAnnulationSelectionPointageEnCours
        {
            get
            {
                if (_etatAnnulationSelectionPointageEnCours == null)
                {
                    _etatAnnulationSelectionPointageEnCours = new Lanlavik.State("EtatAnnulationSelectionPointageEnCours");
                }
                return _etatAnnulationSelectionPointageEnCours;
            }
        }

        /// <summary>
        /// Obtient une valeur indiquant si la consultation du pointage est activée
        /// </summary>
        public bool EstConsultationPointage
        {
            get
            {
                return _estConsultationPointage;
            }
        }

        /// <summary>
        /// Obtient une valeur indiquant si le pointage est en cours
        /// </summary>
        public bool EstPointageEnCours
        {
            get
            {
                return _estPointageEnCours;
            }
            set 
            {
                _estPointageEnCours = value;
            }
        }

        /// <summary>
        /// Obtient ou défini l'id de rapprochement en cours
        /// </summary>
        public Guid? RapprochementIdEnCours
        {
            get
            {
                return _rapprochementIdEnCours;
            }
            set 
            {
                _rapprochementIdEnCours = value;
            }
        }

        /// <summary>
        /// Obtient ou défini une valeur indiquant si le pointage en cours est une modification de pointage actif
        /// </summary>
        public bool EstModificationPointageEnCours
        {
            get
            {
                return _estModificationPointageEnCours;
            }
            set 
            {
                _estModificationPointageEnCours = value;
            }
        }

        /// <summary>
        /// Obtient la liste des mouvements sélectionnés
        /// </summary>
        public List<Guid> ListeMvtsSelectionnes
        {
            get
            {
                if (_listeMvtsSelectionnes == null)
                {
                    _listeMvtsSelectionnes = new List<Guid>();
                }
                return _listeMvtsSelectionnes;
            }
        }

        /// <summary>
        /// Obtient la liste des nouveaux mouvements sélectionnés
        /// </summary>
        public List<Guid> ListeNouveauMvtSelectionne
        {
            get
            {
                if (_listeNouveauxMvtSelectionne == null)
                {
                    _listeNouveauxMvtSelectionne = new List<Guid>();
                }
                return _listeNouveauxMvtSelectionne;
            }
        }

        /// <summary>
        /// Obtient la liste des mouvements pourintés déselectionnés
        /// </summary>
        public List<Guid> ListeMvtPointeDeselectionne
        {
            get
            {
                if (_listeMvtPointeDeselectionne == null)
                {
                    _listeMvtPointeDeselectionne = new List<Guid>();
                }
                return _listeMvtPointeDeselectionne;
            }
        }

        private Dictionary<Guid, InfoPointage> ListeMvtOptimisee
        {
            get
            {
                if (_listeMvtOptimisee == null)
                {
                    _listeMvtOptimisee = new Dictionary<Guid, InfoPointage>();
                }
                return _listeMvtOptimisee;
            }
        }

        /// <summary>
        /// Dictionary keys cannot be null, so a movement with no reconciliation date is filed under
        /// 1 January 1900. The date queries exclude that key so that unpointed movements are never
        /// returned as pointed.
        /// </summary>
        private static DateTime DonnerDateDictionnaire(DateTime? dtPointage)
        {
            if (dtPointage.HasValue == false)
            {
                return new DateTime(1900, 1, 1);
            }

            return dtPointage.Value;
        }

        private Dictionary<DateTime, List<RapprochementInfoMvt>> ListeInfoMvtOptimiseeParDate
        {
            get
            {
                if (_listeInfoMvtOptimiseeParDate == null)
                {
                    _listeInfoMvtOptimiseeParDate = new Dictionary<DateTime, List<RapprochementInfoMvt>>();
                }
                return _listeInfoMvtOptimiseeParDate;
            }
        }

        /// <summary>
        /// Obtient la liste des mouvements par Id pointage
        /// </summary>
        public Dictionary<Guid, List<RapprochementInfoMvt>> ListeInfoMvtOptimiseeParPointageId
        {
            get
            {
                if (_listeInfoMvtOptimiseeParPointageId == null)
                {
                    _listeInfoMvtOptimiseeParPointageId = new Dictionary<Guid, List<RapprochementInfoMvt>>();
                }
                return _listeInfoMvtOptimiseeParPointageId;
            }
        }

        /// <summary>
        /// Dictionary keys cannot be null, so movements with no reconciliation id share the
        /// Guid.Empty key. DonnerMvtNonPointe reads that key.
        /// </summary>
        private static Guid DonnerPointageIdDictionnaire(Guid? pointageId)
        {
            if (pointageId.HasValue)
            {
                return pointageId.Value;
            }

            return Guid.Empty;
        }

        /// <summary>
        /// 
        ///  Obtient le rapprochement sélectionné
        /// </summary>
        public Rapprochement RapprochementSelectionne
        {
            get
            {
                return _rapprochementSelectionne;
            }
        }

        /// <summary>
        /// Obtient ou défini une valeur indiquant si la selection de pointage à été modifiée
        /// </summary>
        public bool DoitRechargerSelectionPointage { get; set; }

        /// <summary>
        /// Obtient ou définit une valeur indiquant si le commentaire doit être réaffiché
        /// </summary>
        public bool DoitReafficherCommentaire { get; set; }
        #endregion

        #region Public methods
        /// <summary>
        /// Active les fonction de pointage
        /// </summary>
        public void ActiverPointage()
        {
            _estPointageEnCours = true;
        }

        /// <summary>
        /// Active les options de pointage
        /// </summary>
        public void ActiverModificationPointage()
        {
            _estPointageEnCours = true;
            _estModificationPointageEnCours = true;
        }

        /// <summary>
        /// Désactive les fonctions de pointage
        /// </summary>
        public void DesactiverPointage()
        {
            _estPointageEnCours = false;
        }

        /// <summary>
        /// Active les fonctions de consultation de pointage
        /// </summary>
        public void ActiverConsultationPointage()
        {
            _estConsultationPointage = true;
        }

        /// <summary>
        /// Desactive les fonctions de consultation de pointage
        /// </summary>
        public void DesactiverConsultationPointage()
        {
            _estConsultationPointage = false;
        }

        /// <summary>
        /// Vide les liste optimisée de l'affichage des infos des mouvement
        /// </summary>
        public void ViderListesOptimisees()
        {
            ListeMvtOptimisee.Clear();
            ListeInfoMvtOptimiseeParDate.Clear();
            ListeInfoMvtOptimiseeParPointageId.Clear();
        }

        /// <summary>
        /// 
        ///  Permet d'ajouter les lignes à la liste, pour eviter la perte
        ///  des mvt entre les pages de data pager.
        /// </summary>
        public void DeclarerLigneMvt(RapprochementInfoMvt infoMvt)
        {
            InfoPointage pointage;
            List<RapprochementInfoMvt> listeMvts;

            // The movement is already known, but its date or pointage id has changed since it was
            // declared. It must leave its old groups in both indexes, otherwise it would be listed
            // under two dates or two pointages.
            if (ListeMvtOptimisee.TryGetValue(infoMvt.Id, out pointage) && (pointage.DatePointage.Equals(DonnerDateDictionnaire(infoMvt.DateRapprochement)) == false || pointage.PointageId.IsEqual(DonnerPointageIdDictionnaire(infoMvt.RapprochementId)) == false))
            {
                ListeMvtOptimisee.Remove(infoMvt.Id);

                // The stored values are already normalised, so the lookup uses the same key the
                // movement was filed under.
                if (ListeInfoMvtOptimiseeParDate.TryGetValue(DonnerDateDictionnaire(pointage.DatePointage), out listeMvts))
                {
                    listeMvts.RemoveWhere(mvt => mvt.Id.IsEqual(infoMvt.Id));
                }

                if (ListeInfoMvtOptimiseeParPointageId.TryGetValue(DonnerPointageIdDictionnaire(pointage.PointageId), out listeMvts))
                {
                    listeMvts.RemoveWhere(mvt => mvt.Id.IsEqual(infoMvt.Id));
                }
            }

            // This is true either for a new movement or for one just removed above. A movement
            // declared again with the same date and id is left as it is, so paging back and forth
            // adds no duplicates.
            if (ListeMvtOptimisee.ContainsKey(infoMvt.Id) == false)
            {
                // All three dictionaries must be updated together. ListeMvtOptimisee is the only
                // record of where a movement sits in the two other indexes.
                ListeMvtOptimisee.Add(infoMvt.Id, new InfoPointage { DatePointage = DonnerDateDictionnaire(infoMvt.DateRapprochement), PointageId = DonnerPointageIdDictionnaire(infoMvt.RapprochementId) });

                if (ListeInfoMvtOptimiseeParDate.TryGetValue(DonnerDateDictionnaire(infoMvt.DateRapprochement), out listeMvts) == false)
                {
                    listeMvts = new List<RapprochementInfoMvt>();
                    ListeInfoMvtOptimiseeParDate.Add(DonnerDateDictionnaire(infoMvt.DateRapprochement), listeMvts);
                }
                // The same instance is shared by both index lists. It is not copied.
                listeMvts.Add(infoMvt);

                if (ListeInfoMvtOptimiseeParPointageId.TryGetValue(DonnerPointageIdDictionnaire(infoMvt.RapprochementId), out listeMvts) == false)
                {
                    listeMvts = new List<RapprochementInfoMvt>();
                    ListeInfoMvtOptimiseeParPointageId.Add(DonnerPointageIdDictionnaire(infoMvt.RapprochementId), listeMvts);
                }
                listeMvts.Add(infoMvt);
            }
        }

        /// <summary>
        /// 
        ///  Donne la liste des mouvements filtrée en fonction de l'intervalle de date
        /// </summary>
        public Dictionary<Guid, List<RapprochementInfoMvt>> ListeMvtParPointageIdPourIntervalDate(IntervalDate intervalDateConsultationGL)
        {
            var vResult = new Dictionary<Guid, List<RapprochementInfoMvt>>();

            // Builds a new dictionary with new lists, so callers can change the result without
            // touching the indexes.
            foreach (var lstMvts in ListeInfoMvtOptimiseeParPointageId)
            {
                // Skips the group of unpointed movements, which are filed under Guid.Empty.
                if (lstMvts.Key.IsNullOrEmpty()) continue;

                List<RapprochementInfoMvt> vlstResult = new List<RapprochementInfoMvt>();

                foreach (var lstMvt in lstMvts.Value)
                {
                    // The date is checked on the movement itself rather than on the dictionary
                    // key, so a null date is excluded here directly.
                    if (lstMvt.DateRapprochement.HasValue &&
                        ((DateTime)lstMvt.DateRapprochement).IsBetween(intervalDateConsultationGL.DateDebut,intervalDateConsultationGL.DateFin))
                    {
                        vlstResult.Add(lstMvt);
                    }
                }

                // Pointages with no movement in the interval are left out of the result, not
                // returned with an empty list.
                if (vlstResult.IsNullOrEmpty() == false)
                {
                    vResult.Add(lstMvts.Key, vlstResult);
                }
            }

            return vResult;
        }

        /// <summary>
        /// Donner le mouvement pointé a une date donnée
        /// </summary>
        public List<RapprochementInfoMvt> DonnerMvtPointesADate(DateTime datePointage)
        {
            var mvtPointeParDate = new List<RapprochementInfoMvt>();

            foreach (var pairDatePointage in ListeInfoMvtOptimiseeParDate)
            {
                // Includes movements pointed on the given date itself, unlike
                // DonnerMvtPointesAnterieureADate, which takes only earlier dates. The undated key
                // is excluded.
                if (pairDatePointage.Key.CompareTo(datePointage) <= 0 &&
                    pairDatePointage.Key.CompareTo(DonnerDateDictionnaire(null)) != 0)
                {
                    mvtPointeParDate.AddRange(pairDatePointage.Value);
                }
            }

            return mvtPointeParDate;
        }

        /// <summary>
        /// Donner le mouvement pointé a une date donnée
        /// </summary>
        public List<RapprochementInfoMvt> DonnerMvtPointesAnterieureADate(DateTime datePointage)
        {
            var mvtPointeParDate = new List<RapprochementInfoMvt>();

            foreach (var pairDatePointage in ListeInfoMvtOptimiseeParDate)
            {
                // Strictly earlier dates only. A movement pointed on the given date is not
                // returned.
                if (pairDatePointage.Key.IsLessThan(datePointage) &&
                    pairDatePointage.Key.CompareTo(DonnerDateDictionnaire(null)) != 0)
                {
                    mvtPointeParDate.AddRange(pairDatePointage.Value);
                }
            }

            return mvtPointeParDate;
        }

        /// <summary>
        /// 
        ///  Donner la liste des mouvements par Id pointage
        /// </summary>
        public List<RapprochementInfoMvt> DonnerMvtParPointageId(Guid pointageId)
        {
            var listeMvtParPointageId = new List<RapprochementInfoMvt>();
         
            foreach (KeyValuePair<Guid, List<RapprochementInfoMvt>> listeMvt in ListeInfoMvtOptimiseeParPointageId)
            {
                if (listeMvt.Key.IsEqual(pointageId))
                {
                    listeMvtParPointageId.AddRange(listeMvt.Value);
                }
            }

            return listeMvtParPointageId;
        }

        /// <summary>
        /// 
        ///  Donne la liste des mouvements non pointés
        /// </summary>
        public List<RapprochementInfoMvt> DonnerMvtNonPointe()
        {
            List<RapprochementInfoMvt> mvtNonPointe;

            // Returns the indexed list itself, not a copy, so changes by the caller alter the
            // index.
            if (ListeInfoMvtOptimiseeParPointageId.TryGetValue(Guid.Empty, out mvtNonPointe))
            {
                return mvtNonPointe;
            }
            return new List<RapprochementInfoMvt>();
        }

        /// <summary>
        /// Permet d'ajouter le mouvement sélectionné dans la liste des nouveau mouvement sélectionné
        /// </summary>
        public void AjouterNouveauMvtPointe(Guid mouvementId)
        {
            ListeNouveauMvtSelectionne.Add(mouvementId);
        }

        /// <summary>
        /// Permet de supprimer le mouvement sélectionné dans la liste des nouveau mouvement sélectionné
        /// </summary>
        public void SupprimerNouveauMvtPointe(Guid mouvementId)
        {
            ListeNouveauMvtSelectionne.Remove(mouvementId);
        }

         /// <summary>
        /// Permet de supprimer le mouvement sélectionné dans la liste des mouvement pointé désélectionné
        /// </summary>
        public void SupprimerMvtPointeDeselectionne(Guid mouvementId)
        {
            ListeMvtPointeDeselectionne.Remove(mouvementId);
        }

        /// <summary>
        /// Permet d'ajouter le mouvement sélectionné dans la liste des mouvement sélectionnés
        /// </summary>
        public void AjouterLigneSelectionnee(Guid mouvementId, Guid? rapprochementId, DateTime? dateRapprochement)
        {
            // The same id is not checked for first, so selecting twice adds it twice.
            ListeMvtsSelectionnes.Add(mouvementId);

            // The first selected line that carries a reconciliation id fixes the current
            // reconciliation. Later selections never replace it until it is cleared.
            if (_rapprochementIdEnCours.HasValue == false && rapprochementId.HasValue)
            {
                _rapprochementIdEnCours = rapprochementId;
            }

            // Same rule as the id: only the first known date is kept.
            if (DateRapprochementEnCours.HasValue == false && dateRapprochement.HasValue)
            {
                DateRapprochementEnCours = dateRapprochement;
            }
        }

        /// <summary>
        /// Permet de supprimer le mouvement sélectionné dans la liste des mouvement sélectionnés
        /// </summary>
        public void SupprimerLigneSelectionnee(Guid mouvementId)
        {
            _listeMvtsSelectionnes.Remove(mouvementId);
            if (EstConsultationPointage == false)
            {
                if (_listeNouveauxMvtSelectionne.Contains(mouvementId))
                {
                    _listeNouveauxMvtSelectionne.Remove(mouvementId);
                }
                else
                {
                    // The movement was not newly ticked in this session, so it was already
                    // pointed. Unselecting it records it as unticked. In consultation mode no such
                    // record is kept.
                    _listeMvtPointeDeselectionne.Add(mouvementId);
                }
            }

            // Outside a modification, emptying the selection frees the current reconciliation, so
            // the next selection can set a new one. During a modification the id is kept.
            if (_estModificationPointageEnCours == false && _listeMvtsSelectionnes.HasElement() == false &&
                _rapprochementIdEnCours.HasValue)
            {
                _rapprochementIdEnCours = null;
            }

            // The current date follows the same rule as the id: it is cleared only when the
            // selection is empty and no modification is in progress.
            if (EstModificationPointageEnCours == false &&
                EnumerableHelper.IsNullOrEmpty(_listeMvtsSelectionnes))
            {
                if (DateRapprochementEnCours != null)
                {
                    DateRapprochementEnCours = null;
                }
            }
        }

        /// <summary>
        /// Permet de supprimer le mouvement sélectionné dans la liste des mouvement sélectionnés
        /// </summary>
        public void ViderListesApresDeselectionEnMasse()
        {
            ListeMvtsSelectionnes.Clear();
            ListeNouveauMvtSelectionne.Clear();
            ListeMvtPointeDeselectionne.Clear();

            // The lists were just cleared, so outside a modification the id and the date are
            // always reset here.
            if (_estModificationPointageEnCours == false && _listeMvtsSelectionnes.HasElement() == false &&
                _rapprochementIdEnCours.HasValue)
            {
                _rapprochementIdEnCours = null;
            }

            if (EstModificationPointageEnCours == false &&
                EnumerableHelper.IsNullOrEmpty(_listeMvtsSelectionnes))
            {
                if (DateRapprochementEnCours != null)
                {
                    DateRapprochementEnCours = null;
                }
            }
        }

        /// <summary>
        /// 
        ///  Met à jour la liste des mouvements pointés suite à la désélection en masse
        /// </summary>
        public void MAJListeMvtPointeApresDeselectionEnMasse(List<Guid> listeMvt)
        {
            // The caller's list becomes the internal list itself. Later additions or removals on
            // either side are seen by the other.
            _listeMvtPointeDeselectionne = listeMvt;
        }

        /// <summary>
        /// Réinitialiser l'ensemble des valeurs
        /// </summary>
        public void Reinitialiser()
        {
            _estPointageEnCours = false;
            _estConsultationPointage = false;
            DoitRechargerSelectionPointage = false;
            DoitReafficherCommentaire = false;
            _rapprochementSelectionne = null;
            _rapprochementIdEnCours = null;
            EstModificationPointageEnCours = false;
            DateRapprochementEnCours = null;
            // The fields are used directly here. If MAJListeMvtPointeApresDeselectionEnMasse was
            // given null, this line throws instead of recreating the list.
            _listeMvtsSelectionnes.Clear();
            _listeNouveauxMvtSelectionne.Clear();
            _listeMvtPointeDeselectionne.Clear();
        }
        #endregion
    }
}
