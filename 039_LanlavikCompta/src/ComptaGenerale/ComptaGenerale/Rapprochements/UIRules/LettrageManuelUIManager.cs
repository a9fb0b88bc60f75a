using System;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules
{
    /// <summary>
    /// Manager servant à savoir quel mouvements sont lettrés ou sélectionnés pour leur lettrage.
    /// 
    /// <remarks>
    /// Une instance de la classe doit être crée pour chaque séance de lettrage,
    /// puis utilisée pour connaître l'état de sélection ou de lettrage de chaque ligne listée dans la fenêtre LettrageManuelUI.
    /// </remarks>
    /// </summary>
    public class LettrageManuelUIManager
    {
        #region Attributs

        /// <summary>
        /// Nullable: a null value comes only from the caller of AjouterLettrageEnModification or of
        /// the setter; Reinitialiser and the constructor put it back to false.
        /// </summary>
        private bool? _estCodeLettragePartiel;

        private State _etatTraitementDeMasse;

        private bool _estLettrageActif;

        /// <summary>
        /// Kept as a list, not a set; AjouterLigneSelectionnee checks IndexOf first so an id is
        /// never stored twice.
        /// </summary>
        private List<Guid> _listeMvtsSelectionnes;

        /// <summary>
        /// This map and ListeMvtId are two views of the same links and must be changed together;
        /// AjouterLigneLettree and DelettrerLigne keep them in step.
        /// </summary>
        private Dictionary<Guid, List<Guid>> _listeLettrageId;

        /// <summary>
        /// One lettrage per movement: a second AjouterLigneLettree for an already linked movement
        /// adds it to the new lettrage's list but leaves this map pointing at the first lettrage.
        /// </summary>
        private Dictionary<Guid, Guid> _listeMvtId;

        private Guid? _lettrageIdEnModification;

        private string _codeLettrageEnModification;

        private List<Guid> _listeMvtIdEnModification;

        #endregion Attributs

        #region Constructeurs

        /// <summary>
        /// Every mutating method is a no-op until ActiverLettrage is called, so a fresh instance
        /// ignores selections and links.
        /// </summary>
        public LettrageManuelUIManager()
        {
            _estLettrageActif = false;
            _lettrageIdEnModification = null;
            _codeLettrageEnModification = "";
            _estCodeLettragePartiel = false;
        }

        #endregion

        #region Accesseur(s)

        public bool? EstCodeLettragePartiel
        {
            get { return _estCodeLettragePartiel; }
            set { _estCodeLettragePartiel = value; }
        }

        #region State Complexe

        /// <summary>
        /// State indiquant que l'on a clic sur le lettrage de masse 
        /// Accesseur (lecture seule).
        /// </summary>
        public State EtatTraitementDeMasseLettrageManuel
        {
            get
            {
                if (this._etatTraitementDeMasse == null)
                {
                    this._etatTraitementDeMasse = new State("EtatTraitementDeMasseLettrageManuel");
                }
                return this._etatTraitementDeMasse;
            }
        }

        #endregion State Complexe

        public bool EstLettrageActif
        {
            get
            {
                return _estLettrageActif;
            }
        }

        /// <summary>
        /// Permet d'indiquer si l'on est en modification d'un lettrage ou non
        /// </summary>
        public bool EstModificationLettrage
        {
            get
            {
                // Both the id and a non-empty code are required; an edit started with an empty
                // code does not count as a modification here, although EstLettrageEnModification
                // still matches the id.
                return LettrageIdEnModification.HasValue && !EnumerableHelper.IsNullOrEmpty(CodeLettrageEnModification);
            }
        }

        /// <summary>
        /// Liste des identifiants de mouvements sélectionnés dans la grille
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
        /// Liste de tous les mouvements lettrés
        /// Clé = Identifiant de lettrage, Valeur = Identifiants de Ligne/Mouvement
        /// </summary>
        public Dictionary<Guid, List<Guid>> ListeLettrageId
        {
            get
            {
                if (_listeLettrageId == null)
                {
                    _listeLettrageId = new Dictionary<Guid, List<Guid>>();
                }

                return _listeLettrageId;
            }
        }

        /// <summary>
        /// Liste de tous les mouvements lettrés
        /// Clé = Identifiant de ligne/mouvement, Valeur = Identifiant de lettrage
        /// </summary>
        private Dictionary<Guid, Guid> ListeMvtId
        {
            get
            {
                if (_listeMvtId == null)
                {
                    _listeMvtId = new Dictionary<Guid, Guid>();
                }

                return _listeMvtId;
            }
        }

        public Guid? LettrageIdEnModification
        {
            get { return _lettrageIdEnModification; }
        }

        public string CodeLettrageEnModification
        {
            get { return _codeLettrageEnModification; }
        }

        /// <summary>
        /// Liste des identifiants de mouvements du lettrage en modification
        /// </summary>
        public List<Guid> ListeMvtIdEnModification
        {
            get
            {
                if (_listeMvtIdEnModification == null)
                {
                    _listeMvtIdEnModification = new List<Guid>();
                }

                return _listeMvtIdEnModification;
            }
        }

        /// <summary>
        /// Contains the original list of mvt selected by the user.
        /// </summary>
        public List<Guid> ListeCloneeMvtsSelectionnes
        {
            get
            {
                // Returns a new copy on each read, so adding to the result never changes the
                // selection; a null result would mean DeepCopy did not yield a List of Guid.
                return CloneableManager.DeepCopy(ListeMvtsSelectionnes) as List<Guid>;
            }
        }
        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Activer le lettrage pour le manager.
        /// </summary>
        public void ActiverLettrage()
        {
            _estLettrageActif = true;
        }
        /// <summary>
        /// Initialiser le manager : toutes les lignes comptables ne sont plus selectionnées, et la liste des lignes lettrées est vidée.
        /// </summary>
        public void Reinitialiser()
        {
            // When lettrage is not active, nothing is cleared, including the modification state.
            if (_estLettrageActif)
            {
                if (_listeMvtsSelectionnes != null)
                {
                    _listeMvtsSelectionnes.Clear();
                }
                if (_listeLettrageId != null)
                {
                    _listeLettrageId.Clear();
                }
                if (_listeMvtId != null)
                {
                    _listeMvtId.Clear();
                }
                if (_listeMvtIdEnModification != null)
                {
                    _listeMvtIdEnModification.Clear();
                }
                _codeLettrageEnModification = "";
                _lettrageIdEnModification = null;
                _estCodeLettragePartiel = false;
            }
        }

        /// <summary>
        /// Ajouter un/des mouvements comptables à la liste des lignes de la grille sélectionnées
        /// </summary>
        /// <param name="mouvementId">Identifiant de la ligne comptables</param>
        public void AjouterLigneSelectionnee(Guid mouvementId)
        {
            if (_estLettrageActif && ListeMvtsSelectionnes.IndexOf(mouvementId) < 0)
            {
                ListeMvtsSelectionnes.Add(mouvementId);
            }
        }

        /// <summary>
        /// Retirer une ligne comptable de la liste des lignes de la grille sélectionnées, mouvements lettrés ou non
        /// </summary>
        /// <param name="mouvementId">Ligne comptable du mouvement à retirer, lié à la liste grille sélectionnées</param>
        public void SupprimerLigneSelectionnee(Guid mouvementId)
        {
            if (_estLettrageActif)
            {
                ListeMvtsSelectionnes.Remove(mouvementId);
            }
        }

        /// <summary>
        /// Ajouter une ligne comptable à un lettrage
        /// </summary>
        /// <param name="lettrageId">Identifiant du lettrage</param>
        /// <param name="mouvementId">Identifiant du mouvement comptables</param>
        public void AjouterLigneLettree(Guid lettrageId, Guid mouvementId)
        {
            // Movements of the lettrage being edited are refused, so its ungrouped lines cannot be
            // regrouped under the same id until the edit is cancelled.
            if (_estLettrageActif && !EstLettrageEnModification(lettrageId))
            {
                if (!ListeLettrageId.ContainsKey(lettrageId))
                {
                    ListeLettrageId.Add(lettrageId, new List<Guid> { mouvementId });
                }
                else if (!ListeLettrageId[lettrageId].Contains(mouvementId))
                {
                    ListeLettrageId[lettrageId].Add(mouvementId);
                }

                // The first lettrage wins: an existing link for this movement is not overwritten.
                if (!ListeMvtId.ContainsKey(mouvementId))
                {
                    ListeMvtId.Add(mouvementId, lettrageId);
                }
            }
        }

        public void AjouterLettrageEnModification(Guid lettrageId, string codeLettrage, bool? EstCodeLettragePartiel)
        {
            if (_estLettrageActif)
            {
                _lettrageIdEnModification = lettrageId;
                _codeLettrageEnModification = codeLettrage;

                // If the lettrage is unknown, listeMvtLettre stays null and AddRange throws, so
                // the lettrage must already be loaded through AjouterLigneLettree.
                List<Guid> listeMvtLettre;
                ListeLettrageId.TryGetValue(lettrageId, out listeMvtLettre);
                // The movements are copied before the group is removed below, since
                // AnnulerModificationLettrage needs them to rebuild it.
                ListeMvtIdEnModification.AddRange(listeMvtLettre);
                _estCodeLettragePartiel = EstCodeLettragePartiel;
                // Must come after the copy: this removes the list from ListeLettrageId.
                DelettrerEnsembleLettrage(lettrageId);
            }
        }

        /// <summary>
        /// Unlike the other mutators this runs even when lettrage is inactive, and the cast throws
        /// if no edit is in progress but movements are pending.
        /// </summary>
        public void AnnulerModificationLettrage()
        {
            var lettrageIdEnModification = LettrageIdEnModification;
            _lettrageIdEnModification = null;
            foreach (var mvtId in ListeMvtIdEnModification)
            {
                // The id is cleared first so that AjouterLigneLettree accepts the movements and
                // the lettrage is regrouped.
                AjouterLigneLettree((Guid)lettrageIdEnModification, mvtId);
            }

            _codeLettrageEnModification = "";
            _listeMvtIdEnModification.Clear();
        }

        /// <summary>
        /// Delettrer une ligne comptable, qui n'est donc plus liée à un lettrage
        /// </summary>
        /// <param name="lettrageId">Identifiant du lettrage se trouvant sur la ligne</param>
        /// <param name="mouvementId">Identifiant du mouvement se trouvant sur la ligne, qui doit être delettrée</param>
        public void DelettrerLigne(Guid lettrageId, Guid mouvementId)
        {
            if (_estLettrageActif && ListeLettrageId.ContainsKey(lettrageId))
            {
                ListeLettrageId[lettrageId].Remove(mouvementId);
                // A lettrage left with no movement is dropped so that
                // ObtenirListeMvtIdPourCodeLettrage returns a new empty list for it.
                if (ListeLettrageId[lettrageId].IsEmpty())
                {
                    ListeLettrageId.Remove(lettrageId);
                }
                // Removes the link even if it pointed to another lettrage.
                ListeMvtId.Remove(mouvementId);
            }
        }

        /// <summary>
        /// Delettrer tous les mouvemens comptables, afin de supprimer le lettrage.
        /// </summary>
        /// <param name="lettrageId">Identifiant du lettrage, qui est donc supprimé.</param>
        public void DelettrerEnsembleLettrage(Guid lettrageId)
        {
            if (_estLettrageActif)
            {
                ListeLettrageId.Remove(lettrageId);

                // Clears every reverse link to this id, including movements whose forward entry
                // was already gone.
                ListeMvtId.RemoveWhere(mvt => mvt.Value.Equals(lettrageId));
            }
        }

        /// <summary>
        /// Obtenir la liste des identifiants de lignes comptables pour un certain lettrage, ou une liste vide si non existant
        /// </summary>
        /// <param name="lettrageId">Identifiant du lettrage</param>
        /// <returns>Liste des identifiants de lignes comptables pour un certain lettrage, retourne une liste vide si non trouvé.</returns>
        public List<Guid> ObtenirListeMvtIdPourCodeLettrage(Guid lettrageId)
        {
            List<Guid> listeLettrageId;
            if (ListeLettrageId.TryGetValue(lettrageId, out listeLettrageId))
            {
                // Returns the stored list itself, so changes by the caller alter the lettrage
                // without updating ListeMvtId.
                return listeLettrageId;
            }
            return new List<Guid>();
        }

        /// <summary>
        /// Check si un mouvement dejé d'un autre lettrage a été selectionné.
        /// </summary>
        public bool AutreLettrageDejaSelectionne(Guid lettrageId)
        {
            var estMvtSelectionnerDejaLettre = false;

            foreach (var mvtId in ListeMvtsSelectionnes)
            {
                // A selected movement with no lettrage gives null, which differs from any id, so
                // an unmatched selection also returns true. Example: selection {A in L1, B
                // unmatched} with lettrageId L1 returns true because of B.
                if (!ObtenirLettrageMvt(mvtId).Equals(lettrageId))
                {
                    estMvtSelectionnerDejaLettre = true;
                    break;
                }
            }

            // An empty selection returns false.
            return estMvtSelectionnerDejaLettre;
        }

        /// <summary>
        /// Check si un mouvement un mouvement déjà lettré a été selectionné.
        /// </summary>
        public bool EstMouvementLettreDejaSelectionne()
        {
            var estMvtSelectionnerDejaLettre = false;

            foreach (var mvtId in ListeMvtsSelectionnes)
            {
                if (EstMouvementLettre(mvtId))
                {
                    estMvtSelectionnerDejaLettre = true;
                    break;
                }
            }

            return estMvtSelectionnerDejaLettre;
        }

        /// <summary>
        /// Vérifie que le lettrage existe bien dans le cadre de la modification, c'est à dire qu'il n'a pas été delettré.
        /// </summary>
        /// <param name="lettrageId">Identifiant du lettrage</param>
        public bool EstLettrageEnModification(Guid lettrageId)
        {
            // The Guid is boxed and compared with the nullable value; when no edit is in progress
            // the value is null and the result is false.
            return LettrageIdEnModification.Equals(lettrageId);
        }

        #endregion

        #region Méthodes internes

        /// <summary>
        /// Vérifier si l'identifiant de ligne comptable a un lien vers un lettrage
        /// </summary>
        /// <param name="mvtId">Identifiant de la ligne de mouvement</param>
        /// <returns>Si le mouvement a un lettrage, retourne vrai, sinon retourne faux</returns>
        private bool EstMouvementLettre(Guid mvtId)
        {
            return ListeMvtId.ContainsKey(mvtId);
        }

        /// <summary>
        /// Obtenir l'identifiant du lettrage auquel la ligne comptable est rattaché.
        /// </summary>
        /// <param name="mvtId">Identifiant de la ligne de mouvement</param>
        /// <returns>L'identifiant du lettrage auquel la ligne comptable est rattaché, ou null si la ligne ne l'est pas</returns>
        private Guid? ObtenirLettrageMvt(Guid mvtId)
        {
            Guid lettrageId;
            if (ListeMvtId.TryGetValue(mvtId, out lettrageId))
            {
                return lettrageId;
            }
            return null;
        }

        #endregion
    }
}
