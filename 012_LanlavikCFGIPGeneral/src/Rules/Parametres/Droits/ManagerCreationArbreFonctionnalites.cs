using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Droits;

namespace Lanlavik.CFGIP.General.Rules.Parametres.Droits
{
    /// <summary>
    /// Classe spécialisée pour la génération ordonnancée de l'arbre des fonctionnalités.
    /// </summary>
    /// <example>
    /// Afin de créer l'arbre des fonctionnalités suivant: \n
    ///  Fonctionnalite1 (ordre d'affichage 13) \n
    ///  Fonctionnalite1-SF1 (ordre d'affichage 3) \n
    ///  Fonctionnalite1-SF2 (ordre d'affichage 1) \n
    ///  Fonctionnalite1-SF2-SSF1 (ordre d'affichage 3) \n
    ///  Fonctionnalite1-SF2-SSF2 (ordre d'affichage 2) \n
    ///  Fonctionnalite2 (ordre d'affichage 22) \n
    ///  Fonctionnalite2-SF1 (ordre d'affichage 1) \n
    ///  Fonctionnalite2-SF1-SSF1 (ordre d'affichage 5) \n
    ///  Fonctionnalite2-SF1-SSF2 (ordre d'affichage 2) \n \n
    ///  
    /// L'ordre d'appel des méthodes pourra être le suivant: \n \n
    ///  
    /// AjouterNoeud(Fonctionnalite1-SF2-SSF1, Fonctionnalite1-SF2) \n
    /// AjouterNoeud(Fonctionnalite1-SF2-SSF2, Fonctionnalite1-SF2) \n
    /// AjouterNoeud(Fonctionnalite1-SF2, Fonctionnalite1) \n
    /// AjouterNoeud(Fonctionnalite1-SF1, Fonctionnalite1) \n
    /// AjouterNoeud(Fonctionnalite1, NULL ou new Fonctionnalite()) \n
    /// AjouterNoeud(Fonctionnalite2, NULL) \n
    /// AjouterNoeud(Fonctionnalite2-SF1-SSF2, Fonctionnalite2-SF1) \n
    /// AjouterNoeud(Fonctionnalite2-SF1, Fonctionnalite2) \n
    /// AjouterNoeud(Fonctionnalite2-SF1-SSF1, Fonctionnalite2-SF1) \n
    /// </example>
    public class ManagerCreationArbreFonctionnalites
    {
        #region Private members
        /// <summary>
        /// Created on first use by the Comparateur property.
        /// </summary>
        private FonctionnalitesComparer _comparateur;
        /// <summary>
        /// Roots whose ancestry is complete; nodes are kept sorted by display order at each level.
        /// </summary>
        private List<Fonctionnalite> _arbreFinal = new List<Fonctionnalite>();
        /// <summary>
        /// Holds parents seen only as a mother so far, with their children, until the parent itself
        /// is added and moves to the final tree.
        /// </summary>
        private List<Fonctionnalite> _arbreTemporaire = new List<Fonctionnalite>();
        #endregion

        #region Properties
        private List<Fonctionnalite> ArbreFinal => _arbreFinal;

        /// <summary>
        /// Obtient l'arbre des fonctionnalité après manipulations
        /// </summary>
        public List<Fonctionnalite> ArbreFonctionnalite => _arbreFinal;

        /// <summary>
        /// Obtient le comparateur utilisé pour trier les fonctionnalités
        /// </summary>
        public FonctionnalitesComparer Comparateur
        {
            get
            {
                if (_comparateur == null)
                {
                    _comparateur = new FonctionnalitesComparer();
                }

                return _comparateur;
            }
        }

        #endregion

        #region Class methods

        private bool ClesIdentiques(Fonctionnalite fonctionnalite1, Fonctionnalite fonctionnalite2)
        {
            bool cleEstOK = false;

            // A null on either side always counts as a different key.
            if (fonctionnalite1 != null && fonctionnalite2 != null)
            {
                //On compare que les primary keys de la fonctionnalité
                cleEstOK = fonctionnalite1.ApplicationId == fonctionnalite2.ApplicationId
                                      && fonctionnalite1.ModuleApplicatifCode == fonctionnalite2.ModuleApplicatifCode
                                      && fonctionnalite1.Code == fonctionnalite2.Code;
            }

            return cleEstOK;
        }

        /// <summary>
        /// Récupère et supprime la fonctionnalite dans l'arbre
        /// </summary>
        /// <param name="noeudRecherche">fonctionnalité à récupérer</param>
        /// <param name="arbreFonctionnalites">arbre contenant la fonctionnalité si elle y est</param>
        private Fonctionnalite ClonerEtSupprimerNoeud(Fonctionnalite noeudRecherche, List<Fonctionnalite> arbreFonctionnalites)
        {
            Fonctionnalite fonctionnaliteTrouve = null;

            foreach (Fonctionnalite fonctionnaliteTemporaire in arbreFonctionnalites)
            {
                //On teste que les clés sont identiques
                if (ClesIdentiques(fonctionnaliteTemporaire, noeudRecherche))
                {
                    // The deep copy is returned and the found node is removed, so the caller owns
                    // a detached subtree with its children.
                    fonctionnaliteTrouve = CloneableManager.DeepCopy(fonctionnaliteTemporaire);
                    // Removing inside the foreach is allowed only because the loop breaks at once
                    // after it.
                    arbreFonctionnalites.Remove(fonctionnaliteTemporaire);
                    break;
                }

                //On teste les sous-fonctionnalités
                if (fonctionnaliteTemporaire.Fonctionnalites != null)
                {
                    fonctionnaliteTrouve = ClonerEtSupprimerNoeud(noeudRecherche, fonctionnaliteTemporaire.Fonctionnalites);
                    if (fonctionnaliteTrouve != null)
                    {
                        break;
                    }
                }

            }

            return fonctionnaliteTrouve;
        }

        /// <summary>
        /// Ajoute une fonctionnalité fille au noeud adéquat.
        /// </summary>
        /// <param name="noeudFilsAAjouter">Noeud à ajouter au noeud père.</param>
        /// <param name="noeudPereATrouver">Noeud père qui doit contenir le noeud fils.</param>
        /// <param name="arbreFonctionnalites">Arbre dans lequel on effectue les vérifications du père et on place le fils.</param>
        /// <returns>True si le noeud a été trouvé, False s'il n'a pas été trouvé et n'a pas pu être ajouté.</returns>
        private bool AjouterNoeudFilleAuNoeudMere(Fonctionnalite noeudFilsAAjouter, Fonctionnalite noeudPereATrouver, List<Fonctionnalite> arbreFonctionnalites)
        {
            bool noeudAjoute = false;
            if (arbreFonctionnalites != null)
            {
                foreach (var noeudTemporaire in arbreFonctionnalites)
                {
                    if (ClesIdentiques(noeudTemporaire, noeudPereATrouver))
                    {
                        if (noeudTemporaire.Fonctionnalites == null)
                        {
                            noeudTemporaire.Fonctionnalites = new List<Fonctionnalite>();
                        }

                        noeudTemporaire.Fonctionnalites.Add(noeudFilsAAjouter);
                        // Children are re-sorted after every insertion so each level stays in
                        // display order.
                        noeudTemporaire.Fonctionnalites.Sort(Comparateur);

                        noeudAjoute = true;
                        break;
                    }

                    // Recurse into this node's children; a null child list is handled by the null
                    // check on entry.
                    noeudAjoute = AjouterNoeudFilleAuNoeudMere(noeudFilsAAjouter, noeudPereATrouver, noeudTemporaire.Fonctionnalites);
                    if (noeudAjoute)
                    {
                        break;
                    }
                }


            }

            return noeudAjoute;
        }

        /// <summary>
        /// Mise à jour de la fonctionnalité avec ses informations réelle (libellé et ordre d'affichage)
        /// </summary>
        /// <param name="fonctionnaliteACompleter">la fonctionnalité récupérée ou non de l'arbre temporaire</param>
        /// <param name="fonctionnaliteInformations">la fonction de base issue d'une requete</param>
        private void CompleterNoeud(Fonctionnalite fonctionnaliteACompleter, Fonctionnalite fonctionnaliteInformations)
        {
            fonctionnaliteACompleter.Libelle = fonctionnaliteInformations.Libelle;
            fonctionnaliteACompleter.OrdreAffichage = fonctionnaliteInformations.OrdreAffichage;
            // A null Complement leaves any existing one in place instead of clearing it.
            if (fonctionnaliteInformations.Complement != null)
            {
                fonctionnaliteACompleter.Complement = CloneableManager.DeepCopy(fonctionnaliteInformations.Complement);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Initialise les arbres.
        /// </summary>
        public void Initialiser()
        {
            // Both trees are cleared so a previous build leaves no pending parents behind.
            ArbreFinal.Clear();
            _arbreTemporaire.Clear();
        }

        /// <summary>
        /// Ajoute un noeud à l'arbre des fonctionnalités et gère et arrangement dans l'arborescence.
        /// </summary>
        /// <param name="fonctionnaliteFille">La Fonctionnalite fille à ajouter dans l'arbre.</param>
        /// <param name="fonctionnaliteMere">La Fonctionnalite mère de la Fonctionnalité fille à ajouter.</param>
        public void AjouterNoeud(Fonctionnalite fonctionnaliteFille, Fonctionnalite fonctionnaliteMere)
        {
            //Est ce que le noeud a un père ?
            Fonctionnalite noeud = null;

            // A mother that is null or has an empty Code marks the child as a root.
            if (fonctionnaliteMere == null || string.IsNullOrEmpty(fonctionnaliteMere.Code))
            {
                // A root may already sit in the temporary tree as a placeholder parent; taking it
                // from there keeps the children attached to it so far.
                noeud = ClonerEtSupprimerNoeud(fonctionnaliteFille, _arbreTemporaire);
                if (noeud == null)
                {
                    noeud = CloneableManager.DeepCopy(fonctionnaliteFille);
                }
                else
                {
                    // The placeholder was copied from a mother reference, so its label and order
                    // are replaced with the real values.
                    CompleterNoeud(noeud, fonctionnaliteFille);
                }

                //Si le noeud n'avait pas de mère, il aura des petits qui seront placés, sinon reste à vide
                if (noeud.Fonctionnalites == null)
                {
                    noeud.Fonctionnalites = new List<Fonctionnalite>();
                }

                ArbreFinal.Add(noeud);
                // Roots are re-sorted after each addition to keep the final tree in display order.
                ArbreFinal.Sort(Comparateur);
            }
            else
            {
                //On extrait le noeud du temporaire si existe.
                bool noeudExtraitTemporaire = true;

                // The node may already be in the final tree as a root with its children, because
                // roots can be added before their mother is known; it is moved under the mother.
                noeud = ClonerEtSupprimerNoeud(fonctionnaliteFille, ArbreFinal);
                if (noeud == null)
                {
                    noeud = ClonerEtSupprimerNoeud(fonctionnaliteFille, _arbreTemporaire);
                    if (noeud == null)
                    {
                        noeud = CloneableManager.DeepCopy(fonctionnaliteFille);
                        // A fresh copy already holds the real label and order, so it needs no
                        // completing.
                        noeudExtraitTemporaire = false;
                    }
                }

                if (noeudExtraitTemporaire)
                {
                    CompleterNoeud(noeud, fonctionnaliteFille);
                }

                if (noeud.Fonctionnalites == null)
                {
                    noeud.Fonctionnalites = new List<Fonctionnalite>();
                }

                // On recherche le père dans l'arbre final
                if (!AjouterNoeudFilleAuNoeudMere(noeud, fonctionnaliteMere, _arbreFinal))
                {
                    // If the mother is in neither tree, a placeholder copy of it is parked in the
                    // temporary tree holding this child, to be claimed when the mother itself is
                    // added.
                    if (!AjouterNoeudFilleAuNoeudMere(noeud, fonctionnaliteMere, _arbreTemporaire))
                    {
                        Fonctionnalite fonctionnaliteTemporaire = CloneableManager.DeepCopy(fonctionnaliteMere);
                        fonctionnaliteTemporaire.Fonctionnalites = new List<Fonctionnalite>();
                        fonctionnaliteTemporaire.Fonctionnalites.Add(noeud);
                        _arbreTemporaire.Add(fonctionnaliteTemporaire);
                        _arbreTemporaire.Sort(Comparateur);
                    }
                }
            }
        }

        #endregion
    }
}
