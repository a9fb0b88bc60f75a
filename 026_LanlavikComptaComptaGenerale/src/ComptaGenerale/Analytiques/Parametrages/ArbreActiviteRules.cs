using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages {
    /// <summary>
    /// Utilitaires fonctionnels permettant de gérer les <see cref="ArbreActivite"/>
    /// </summary>
    public static class ArbreActiviteRules {
        /// <summary>
        /// Initiliaser un <see cref="ArbreActivite"/> avec des données par défauts.
        /// </summary>
        /// <param name="listeNoeudsRacine">La liste des <see cref="NoeudActivite"/> initiaux qui serontpar défaut dans le noeud racine</param>
        /// <returns>Retourne un <see cref="ArbreActivite"/> initialisé.</returns>
        public static ArbreActivite InitialiserArbre(List<NoeudActivite> listeNoeudsRacine) {
            // The root is a synthetic node with code "ROOT"; its children are the top-level
            // activities, and every search in this class starts from its children, so the root
            // itself is never tested as a parent.
            return new ArbreActivite() {
                Root = new NoeudActivite() {
                    CodeActivite = new CodeActivite() {
                        Code = "ROOT"
                    },
                    Libelle = "Root",
                    ListeNoeudEnfant = listeNoeudsRacine != null ? listeNoeudsRacine : new List<NoeudActivite>()
                }
            };
        }

        /// <summary>
        /// Permet de construire un arbre d'<see cref="NoeudActivite"/> représentant les activités et leur hierarchie à l'aide d'une liste d'<see cref="IActivite"/>.
        /// </summary>
        /// <param name="listeActivites">La liste d'<see cref="IActivite"/>.</param>
        /// <returns>Retourne un <see cref="ArbreActivite"/> construit à l'aide de données issues d'une liste de <see cref="IActivite"/></returns>
        public static ArbreActivite ContruireArbre(IEnumerable<IActivite> listeActivites) {

            // On s'assure que la liste est ordonnée.
            listeActivites = ActiviteRules.TrierListeActivites(listeActivites);

            // The tree is built in one pass over the sorted list, so a parent must come before its
            // children. For example "AB" sorts before "ABC", so "AB" is already in the tree when
            // "ABC" looks for it.
            ArbreActivite arbre = InitialiserArbre(null);
            NoeudActivite noeudCourant = null;
            NoeudActivite noeudParent = null;

            foreach (var activite in listeActivites) {
                // Each node gets a fresh empty child list here, so parent links are set only
                // through the FindParent result below.
                noeudCourant = InitialiserNoeudDepuisActivite(activite, null);

                // FindParent returns the deepest matching ancestor. For example, with "A" and "AB"
                // both in the tree, "ABC" is attached under "AB" and not under "A".
                noeudParent = FindParent(noeudCourant, arbre.Root);

                if (noeudParent != null) {
                    noeudCourant.ActiviteParenteId = noeudParent.Id;
                    noeudParent.ListeNoeudEnfant.Add(noeudCourant);
                    // Marking the parent as a sur-activité is what tells consumers that this node
                    // has children.
                    noeudParent.EstSurActivite = true;
                }

                // An activity whose code does not start with any existing code becomes a top-level
                // node, so its ActiviteParenteId stays null.
                if (noeudParent == null) {
                    //activité de niveau racine.
                    noeudParent = noeudCourant;
                    noeudCourant.ActiviteParenteId = null;
                    arbre.Root.ListeNoeudEnfant.Add(noeudCourant);
                }
            }

            return arbre;
        }

        /// <summary>
        /// Permet d'ajouter une <see cref="IActivite"/> dans l'élément courant d'un arbre <see cref="ArbreActivite"/>
        /// </summary>
        /// <param name="arbre">L'arbre dans lequel sera ajouté une <see cref="IActivite"/>.</param>
        /// <param name="activite">La <see cref="IActivite"/> situé dans le noeud courant de l'arbre d'activité.</param>
        public static void AjouterActivite(ArbreActivite arbre, IActivite activite) {
            // The node takes its Id from the activity, so it can be matched against a node that is
            // already in the tree.
            NoeudActivite noeudCourant = InitialiserNoeudDepuisActivite(activite, null);

            //on vérifie si le noeud est déjà dans l'arbre
            NoeudActivite noeudDansArbre = RechercherNoeud(noeudCourant.Id, arbre.Root);
            // If the Id is already present, the node is updated in place and keeps its position. A
            // changed code does not move it to a new parent, so the tree can drift from the
            // hierarchy the codes imply.
            if (noeudDansArbre != null) {
                //si on a trouvé le noeud on met juste à jour le libellé et le code
                noeudDansArbre.Libelle = noeudCourant.Libelle;
                noeudDansArbre.CodeActivite = noeudCourant.CodeActivite;
                return;
            }

            // Unlike ContruireArbre, this method does no sorting. Adding a parent after its
            // children leaves those children under the old parent or at the root.
            NoeudActivite noeudParent = FindParent(noeudCourant, arbre.Root);
            if (noeudParent != null) {
                // The parent is resolved from the codes already in the tree, so the result depends
                // on which activities were added before this one.
                noeudCourant.ActiviteParenteId = noeudParent.Id;
                noeudParent.ListeNoeudEnfant.Add(noeudCourant);
                noeudParent.EstSurActivite = true;
            }

            if (noeudParent == null) {
                //activité de niveau racine.
                arbre.Root.ListeNoeudEnfant.Add(noeudCourant);
            }
        }

        /// <summary>
        /// Recherche le noeud parent d'un <see cref="NoeudActivite"/> à l'intérieur d'un arbre d'activité.
        /// </summary>
        /// <param name="noeud">Le <see cref="NoeudActivite"/> que l'on souhaite rechercher.</param>
        /// <param name="rootNode"><see cref="NoeudActivite"/>Racine dans lequel rechercher le noeud.</param>
        private static NoeudActivite FindParent(NoeudActivite noeud, NoeudActivite rootNode) {
            NoeudActivite resultat = null;

            // The search walks depth-first and stops at the first branch that yields a parent, so
            // a node gets exactly one parent even if it could match under several siblings.
            foreach (var item in rootNode.ListeNoeudEnfant) {
                if (CheckIfChild(noeud, item)) {
                    // The search goes deeper before accepting this item, so a more specific
                    // ancestor wins over a less specific one.
                    resultat = FindParent(noeud, item);
                    // The second CheckIfChild call repeats the test on line 105, so it is always
                    // true at this point. In effect the rule is: use this item when nothing deeper
                    // matched.
                    if (resultat == null && CheckIfChild(noeud, item)) {
                        resultat = item;
                    }
                    if (resultat != null) {
                        break;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Méthode qui permet de vérifier qu'un noeud est enfant d'un autre noeud.
        /// </summary>
        /// <param name="noeud">le noeud que l'on souhaite vérifier</param>
        /// <param name="noeudParent">le noeud que l'on souhaite vérifier</param>
        internal static bool CheckIfChild(IActivite noeud, IActivite noeudParent) {
            bool resultat = false;

            // A null node, null code or empty code never takes part in the hierarchy, so such
            // activities always become top-level nodes.
            if (noeud == null || noeud.CodeActivite == null || string.IsNullOrEmpty(noeud.CodeActivite.Code)
                || noeudParent == null || noeudParent.CodeActivite == null || string.IsNullOrEmpty(noeudParent.CodeActivite.Code)) {
                return false;
            }

            //On ne vérifie pas si le noeud est égal au noeud parent;
            //on ne veut pas avoir de dépendance circulaire.
            if (CodeActiviteRules.AreEquals(noeud.CodeActivite, noeudParent.CodeActivite)) {
                return false;
            }

            // The child relation is a plain case-insensitive prefix test on Code with no length
            // rule. "A1" counts as a parent of "A10" as well as of "A1X".
            if (noeud.CodeActivite.Code.StartsWith(noeudParent.CodeActivite.Code, System.StringComparison.OrdinalIgnoreCase)) {
                // The Decoupe values must match exactly, ignoring case. "AB.01" is a child of
                // "A.01" but not of "A" or "A.02". Because string.Equals treats two nulls as
                // equal, codes with no Decoupe nest among themselves.
                if (string.Equals(noeudParent.CodeActivite.Decoupe, noeud.CodeActivite.Decoupe, System.StringComparison.OrdinalIgnoreCase)) {
                    resultat = true;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Rechercher un <see cref="NoeudActivite"/> avec son identifiant unique dans un arbre <see cref="ArbreActivite"/>
        /// </summary>
        /// <param name="noeudId">ID unique du noeud <see cref="NoeudActivite"/></param>
        /// <param name="rootNode"><see cref="NoeudActivite"/> que l'on doit rechercher comme racine de notre arbre. Normalement <see cref="ArbreActivite.Root"/></param>
        /// <returns>Retourne un noeud si on a trouvé le noeud dans l'arbre.</returns>
        public static NoeudActivite RechercherNoeud(System.Guid noeudId, NoeudActivite rootNode) {
            NoeudActivite noeudResultat = null;

            // The Id is tested before the children, so passing the root's own Id returns the root.
            // If the Id is absent, the result is null after a full depth-first walk.
            if (Lanlavik.GuidHelper.IsEqual(noeudId, rootNode.Id)) {
                return rootNode;
            }

            foreach (var noeud in rootNode.ListeNoeudEnfant) {
                noeudResultat = RechercherNoeud(noeudId, noeud);
                if (noeudResultat != null) {
                    break;
                }
            }

            return noeudResultat;
        }

        /// <summary>
        /// Permet d'initialiser un <see cref="NoeudActivite"/> à partir d'un <see cref="IActivite"/>.
        /// </summary>
        /// <param name="activite">L'<see cref="IActivite"/> situé dans le noeud courant de l'arbre d'activité.</param>
        /// <param name="activiteParenteId">Identifiant de l'activité parente</param>
        public static NoeudActivite InitialiserNoeudDepuisActivite(IActivite activite, System.Guid? activiteParenteId) {
            NoeudActivite noeud = new NoeudActivite();

            // The node reuses the activity's Id, which is what lets RechercherNoeud find an
            // activity through its node.
            ActiviteRules.Dupliquer(noeud, activite, activite.Id, true, true, true, true);

            noeud.EstGroupe = ActiviteRules.EstGroupe(activite);
            noeud.EstSurActivite = false;
            noeud.ActiviteParenteId = activiteParenteId;
            noeud.ListeNoeudEnfant = new List<NoeudActivite>();

            // An empty Decoupe is normalised to null so that string.Equals in CheckIfChild treats
            // "" and null the same. Without this, "A" with an empty Decoupe would not be a parent
            // of "AB" with a null Decoupe.
            if (string.IsNullOrEmpty(noeud.CodeActivite.Decoupe)) {
                noeud.CodeActivite.Decoupe = null;
            }

            return noeud;
        }

        /// <summary>
        /// Permet d'initialiser un <see cref="IActivite"/> à partir d'un <see cref="NoeudActivite"/>.
        /// </summary>
        /// <param name="noeud">Le <see cref="NoeudActivite"/> d'arbre <see cref="ArbreActivite"/>.</param>
        public static Activite InitialiserActiviteDepuisNoeud(NoeudActivite noeud) {
            Activite activite = new Activite();

            ActiviteRules.Dupliquer(activite, noeud, noeud.Id, true, true, true, true);

            return activite;
        }

        /// <summary>
        /// Donne l'id de l'activité parente d'une activité.
        /// </summary>
        /// <param name="activite"> activité pour laquelle chercher l'activité parente</param>
        /// <param name="rootNode"> Noeud Racine </param>
        /// <returns> Retourne l'id du noeud activité parent ou null s'il n'y en un pas</returns>
        public static System.Guid? DonnerActiviteParenteId(IActivite activite, NoeudActivite rootNode) {
            NoeudActivite parent = DonnerNoeudActiviteParent(activite, rootNode);
            if (parent != null) {
                return parent.Id;
            }

            return null;
        }

        /// <summary>
        /// Donne l'id de l'activité parente d'une activité.
        /// </summary>
        /// <param name="activite"> activité pour laquelle chercher l'activité parente</param>
        /// <param name="arbreActivite"> arbre </param>
        /// <returns> Retourne l'id du noeud activité parent ou null s'il n'y en un pas</returns>
        public static System.Guid? DonnerActiviteParenteId(IActivite activite, ArbreActivite arbreActivite) {
            return DonnerActiviteParenteId(activite, arbreActivite.Root);
        }

        /// <summary>
        /// Donne le noeud activité parent d'une activité.
        /// </summary>
        /// <param name="activite"> activité pour laquelle chercher l'activité parente</param>
        /// <param name="rootNode"> Noeud Racine </param>
        /// <returns> Retourne le noeud activité parent ou null s'il n'y en un pas</returns>
        public static NoeudActivite DonnerNoeudActiviteParent(IActivite activite, NoeudActivite rootNode) {
            // The activity is wrapped in a temporary node, so an activity that is not in the tree
            // still gets the parent its code implies.
            return FindParent(InitialiserNoeudDepuisActivite(activite, null), rootNode);
        }

        /// <summary>
        /// Donne le noeud activité parent d'une activité.
        /// </summary>
        /// <param name="activite"> activité pour laquelle chercher l'activité parente</param>
        /// <param name="arbreActivite"> arbre </param>
        /// <returns> Retourne le noeud activité parent ou null s'il n'y en un pas</returns>
        public static NoeudActivite DonnerNoeudActiviteParent(this IActivite activite, ArbreActivite arbreActivite) {
            return DonnerNoeudActiviteParent(activite, arbreActivite.Root);
        }

        /// <summary>
        /// Donne la liste des activités du noeud source
        /// </summary>
        /// <param name="arbreActivite"> arbre source </param>
        /// <param name="trierListe"> indique si la liste doit être trié </param>
        /// <returns> Retourne la liste d'activité demandée </returns>
        public static List<Activite> DonnerListeActivite(ArbreActivite arbreActivite, bool trierListe) {
            return DonnerListeActivite(arbreActivite.Root, trierListe);
        }

        /// <summary>
        /// Donne la liste des activités du noeud source
        /// </summary>
        /// <param name="noeudSource"> noeud source.</param>
        /// <param name="trierListe"> indique si la liste doit être trié </param>
        /// <returns> Retourne la liste d'activité demandée </returns>
        public static List<Activite> DonnerListeActivite(NoeudActivite noeudSource, bool trierListe) {
            List<Activite> resultat = new List<Activite>();

            // The root's own synthetic node is never added; only real activities are collected, in
            // pre-order.
            foreach (var noeud in noeudSource.ListeNoeudEnfant) {
                DonnerListeActivite(resultat, noeud);
            }

            if (trierListe) {
                resultat = ActiviteRules.TrierListeActivites(resultat).ToList();
            }

            return resultat;
        }

        /// <summary>
        /// Permet de construire une liste d'<see cref="Activite"/> depuis un élément <see cref="NoeudActivite"/>
        /// </summary>
        /// <param name="resultat">La liste des <see cref="Activite"/> a construire.</param>
        /// <param name="noeudCourant">Noeud courant de  La <see cref="NoeudActivite"/>  dan l'arbre.</param>
        private static void DonnerListeActivite(List<Activite> resultat, NoeudActivite noeudCourant) {
            resultat.Add(InitialiserActiviteDepuisNoeud(noeudCourant));

            foreach (var noeud in noeudCourant.ListeNoeudEnfant) {
                DonnerListeActivite(resultat, noeud);
            }
        }

        /// <summary>
        /// Donne un sous arbre des activités de l'arbre multibranches et ne ramenant que les activités
        /// correpondant au masque de code activité défini.
        /// </summary>
        /// <param name="masqueActivite"> masque demandé </param>
        /// <param name="listeActivites"> liste des activités en sources </param>
        /// <returns> Retourne l'arbre résultat </returns>
        public static Lanlavik.Data.BusinessResult<ArbreActivite> DonnerArbreActivite(ICodeActivite masqueActivite, IEnumerable<IActivite> listeActivites) {
            Lanlavik.Data.BusinessResult<ArbreActivite> resultat = new Lanlavik.Data.BusinessResult<ArbreActivite>();

            // The mask filters the flat list first and the tree is rebuilt afterwards. A matching
            // child whose parent is filtered out therefore ends up at the top level or under a
            // more distant matching ancestor.
            Lanlavik.Data.BusinessResult<IEnumerable<IActivite>> listeActivitesResultat = MasqueActiviteRules.DonnerListeActivites(masqueActivite, listeActivites);
            resultat.Merge(listeActivitesResultat);

            if (resultat.IsSuccess) {
                // On failure, Value is left unset and only the errors from the mask are carried.
                resultat.Value = ContruireArbre(listeActivitesResultat.Value);
            }

            return resultat;
        }

        /// <summary>
        /// Donne un sous arbre des activités de l'arbre multibranches et ne ramenant que les activités
        /// correpondant au masque de code activité défini.
        /// </summary>
        /// <param name="masqueActivite"> masque demandé </param>
        /// <param name="arbreActivite"> arbre en source </param>
        /// <returns> Retourne l'arbre résultat </returns>
        public static Lanlavik.Data.BusinessResult<ArbreActivite> DonnerArbreActivite(ICodeActivite masqueActivite, ArbreActivite arbreActivite) {
            return DonnerArbreActivite(masqueActivite, arbreActivite.Root);
        }

        /// <summary>
        /// Donne un sous arbre des activités de l'arbre multibranches et ne ramenant que les activités
        /// correpondant au masque de code activité défini.
        /// </summary>
        /// <param name="masqueActivite"> masque demandé </param>
        /// <param name="rootNode"> noeud racine de l'arbre en source </param>
        /// <returns> Retourne l'arbre résultat </returns>
        public static Lanlavik.Data.BusinessResult<ArbreActivite> DonnerArbreActivite(ICodeActivite masqueActivite, NoeudActivite rootNode) {
            // je recupére la liste des activités.
            IEnumerable<IActivite> listeActivites = DonnerListeActivite(rootNode, false);

            // puis j'appelle la méthode surchargée
            return DonnerArbreActivite(masqueActivite, listeActivites);
        }

        /// <summary>
        /// Résout la liste des activités sur lesquelles est activité en hiérarchie l'activité passé en paramètre
        /// </summary>
        /// <param name="activiteSource">activité source</param>
        /// <param name="listeActivites">liste des activités de l'entité financière</param>
        /// <returns>Retourne la liste des activités sus activités de l'activité source</returns>
        public static IEnumerable<IActivite> DonnerListeSurActivite(IActivite activiteSource, IEnumerable<IActivite> listeActivites) {
            // The tree is rebuilt on every call. Callers that query many activities should build
            // it once and use the ArbreActivite overload.
            ArbreActivite arbre = ContruireArbre(listeActivites);

            return DonnerListeSurActivite(activiteSource, arbre);
        }

        /// <summary>
        /// Résout la liste des activités sur lesquelles est activité en hiérarchie l'activité passé en paramètre
        /// </summary>
        /// <param name="activiteSource">activité source</param>
        /// <param name="arbreActivites">arbre des activités de l'entité financière</param>
        /// <returns>Retourne la liste des activités sus activités de l'activité source</returns>
        public static IEnumerable<IActivite> DonnerListeSurActivite(IActivite activiteSource, ArbreActivite arbreActivites) {
            List<IActivite> listeSurActivite = new List<IActivite>();

            // The source must be in the tree by Id; otherwise an empty list is returned even if
            // its code has ancestors.
            NoeudActivite noeudSource = RechercherNoeud(activiteSource.Id, arbreActivites.Root);
            if (noeudSource != null) {
                NoeudActivite noeudSurActivite = DonnerNoeudActiviteParent(activiteSource, arbreActivites);
                // The loop climbs one level at a time by code prefix until a top-level node is
                // reached. It ends because every parent's code is strictly shorter or otherwise
                // different, as CheckIfChild rejects equal codes.
                while (noeudSurActivite != null) {
                    listeSurActivite.Add((IActivite)InitialiserActiviteDepuisNoeud(noeudSurActivite));
                    noeudSurActivite = DonnerNoeudActiviteParent(noeudSurActivite, arbreActivites);
                }
            }

            return ActiviteRules.TrierListeActivites(listeSurActivite);
        }

        /// <summary>
        /// Convertion d'un arbre en chaine de caractères.
        /// </summary>
        /// <param name="arbreActivite"> arbre en source </param>
        /// <returns> Retourne une chaine représentative de l'arbre passé en paramètre.</returns>
        public static string ConvertToString(ArbreActivite arbreActivite) {
            System.Text.StringBuilder resultat = new System.Text.StringBuilder();

            foreach (var noeud in arbreActivite.Root.ListeNoeudEnfant) {
                ConvertToString(resultat, noeud, 0);
            }

            return resultat.ToString();
        }

        private static void ConvertToString(System.Text.StringBuilder sb, NoeudActivite noeud, int niveau) {
            string libelle = noeud.CodeActivite.Code;
            if (!string.IsNullOrEmpty(noeud.CodeActivite.Decoupe)) {
                libelle += "." + noeud.CodeActivite.Decoupe;
            }
            // Each level is indented by 5 spaces. For example, a node at level 2 with code "AB"
            // becomes ten spaces followed by "AB".
            sb.AppendLine(libelle.PadLeft(libelle.Length + niveau * 5)); // pour montrer graphiquement la hierarchie des noeuds

            foreach (var n in noeud.ListeNoeudEnfant) {
                ConvertToString(sb, n, niveau + 1);
            }
        }

        /// <summary>
        /// Permet de construire un arbre d'<see cref="NoeudActivite"/> représentant les activités et leur hierarchie à l'aide d'une liste d'<see cref="IActivite"/>.
        /// avec gestion des codes de type CEA (code pouvant contenir des parties de code en commun et commencant toutes les parties par différentes lettres : C.E.A.B)
        /// </summary>
        /// <param name="listeActivites">La liste d'<see cref="IActivite"/>.</param>
        /// <returns>Retourne un <see cref="ArbreActivite"/> construit à l'aide de données issues d'une liste de <see cref="IActivite"/></returns>
        public static ArbreActivite ConstruireArbreCEA(IEnumerable<IActivite> listeActivites) {
            // On s'assure que la liste est ordonnée.
            listeActivites = ActiviteRules.TrierListeActivites(listeActivites);

            // This method differs from ContruireArbre in three ways: a node may get several
            // parents, ActiviteParenteId is never set, and the same node instance is shared across
            // branches.
            ArbreActivite arbre = InitialiserArbre(null);
            NoeudActivite noeudCourant = null;

            List<NoeudActivite> noeudsParents = null;

            foreach (var activite in listeActivites)
            {
                noeudCourant = InitialiserNoeudDepuisActivite(activite, null);

                noeudsParents = FindParentsCEA(noeudCourant, arbre.Root);
                if (noeudsParents.Any()) // pour le CEA on peut avoir plusieurs parents
                {
                    foreach (var noeudParent in noeudsParents)
                    {
                        // The same node object is added under every parent. Any change to it,
                        // including its later children, shows up in every branch that contains it.
                        noeudParent.ListeNoeudEnfant.Add(noeudCourant);
                        noeudParent.EstSurActivite = true;
                    }
                    // Once a node is placed under at least one parent, it is not also added at the
                    // top level.
                    continue; // on ne peut pas avoir deux fois le code,
                              // passage noeudSuivant (on permet de placer les sous sous sous activité si elle sont en dehors d du Root seuleemnt
                }
                //activité de niveau racine.
                arbre.Root.ListeNoeudEnfant.Add(noeudCourant);
            }

            return arbre;
        }

        /// <summary>
        /// Recherche les noeuds parents d'un <see cref="NoeudActivite"/> à l'intérieur d'un arbre d'activité.
        /// avec gestion des parents multiples liés à la gestion des codes CEA
        /// </summary>
        /// <param name="noeud">Le <see cref="NoeudActivite"/> que l'on souhaite rechercher.</param>
        /// <param name="rootNode"><see cref="NoeudActivite"/>Racine dans lequel rechercher le noeud.</param>
        private static List<NoeudActivite> FindParentsCEA(NoeudActivite noeud, NoeudActivite rootNode)
        {
            List<NoeudActivite> resultat = new List<NoeudActivite>();

            foreach (var item in rootNode.ListeNoeudEnfant)
            {
                if (CheckIfChildCEA(noeud, item))
                {
                    // As in FindParent, the search prefers the deepest matches. Here, however,
                    // every matching branch is explored, not only the first one.
                    List<NoeudActivite> parentsTemp = FindParentsCEA(noeud, item);
                    if (parentsTemp.Any())
                    {
                        foreach (var noeudParent in parentsTemp)
                        {
                            // Contains compares by reference, which removes duplicates when
                            // branches share a node instance because it was attached to several
                            // parents.
                            if (!resultat.Contains(noeudParent))
                                resultat.Add(noeudParent);
                        }
                    }
                    else
                    {
                        if (!resultat.Contains(item))
                            resultat.Add(item);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Méthode qui permet de vérifier qu'un noeud est enfant d'un autre noeud.
        /// Cette règle permet de vérifier des parents au format CEA malgré le fait que le format CEA ne le permet pas sémantiquement
        /// </summary>
        /// <param name="noeud">le noeud que l'on souhaite vérifier</param>
        /// <param name="noeudParent">le noeud que l'on souhaite vérifier</param>
        internal static bool CheckIfChildCEA(IActivite noeud, IActivite noeudParent)
        {
            bool resultat = false;

            if (noeud == null || noeud.CodeActivite == null || string.IsNullOrEmpty(noeud.CodeActivite.Code)
                || noeudParent == null || noeudParent.CodeActivite == null || string.IsNullOrEmpty(noeudParent.CodeActivite.Code))
            {
                return false;
            }

            //On ne vérifie pas si le noeud est égal au noeud parent;
            //on ne veut pas avoir de dépendance circulaire.
            if (CodeActiviteRules.AreEquals(noeud.CodeActivite, noeudParent.CodeActivite))
            {
                return false;
            }

            if (noeud.CodeActivite.Code.StartsWith(noeudParent.CodeActivite.Code, System.StringComparison.OrdinalIgnoreCase))
            {
                // si le parent ne comporte pas de découpe, c'est le parent direct, peu importe les découpes de l'enfant
                // si le parent comporte une découpe Alors on test l'égalité des deux découpes, 
                // si l'enfant a une découpe qui est différente du parent on ne considère pas l'enfant comme tel
                if (string.IsNullOrWhiteSpace(noeudParent.CodeActivite.Decoupe) ||
                    (!string.IsNullOrWhiteSpace(noeud.CodeActivite.Decoupe) && object.Equals(noeud.CodeActivite.Decoupe, noeudParent.CodeActivite.Decoupe)))
                {
                    resultat = true;
                }
            }

            return resultat;
        }
    }
}
