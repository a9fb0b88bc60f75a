using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieCompteEmprunt;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
    /// <summary>
    /// Définition des régles métiers sur les comptes d'emprunts affichés dans un module visuel (écran ou tâche)
    /// </summary>
    public static class CompteEmpruntRulesVisuel
    {
        /// <summary>
        /// Test que le libellé entré fasse bien partie de ceux importés de l'étalon.
        /// </summary>
        public static void TesterRadicalLePlusProche(CompteEmpruntSaisieVisuel compteEmprunt,
            string code, 
            Dictionary<string, Guid> radicauxDossier, 
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicaux,
            IObjectProvider contexte,
            BusinessResult br)
        {
            // brInterne is not merged into br. A failed search shows up only as the
            // RadicalLePlusProcheNonTrouve violation added below.
            BusinessResult brInterne;
            // Recherche du radical le plus proche
            KeyValuePair<string, Guid>? radical = ConsultationModuleRules
                 .RechercherRadicalCompteLePlusProche(code, contexte.InstanceFor<ContextDossierCourant>(
                     ContextDossierCourant.Description).TailleNumeroCompte, 
                     radicauxDossier, radicauxEtalon, radicauxStandards,
                     out EnumRadicalOrigine origine, out brInterne);

            // Il est possible que l'on ne trouve pas de libellé le plus proche et cela renvoi une violation, on supprime cette violation pour gérer cela après.
            // Afin de savoir si un radical le plus proche existe ou non, on se sert des clefs
            if (!radical.HasValue 
                || (compteEmprunt.Niveau == Common.EnumNiveauCompte.Detail && code.Length < radical.Value.Key.Length))
            {
                // The violation is attached to the Code property of the account, so it is reported
                // on that field.
                br.EntitiesRef[compteEmprunt].PropertiesRef["Code"].Violations.Add(BusinessErrorKindsCompta.Emprunts.RadicalLePlusProcheNonTrouve,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.RadicalLePlusProcheNonTrouve, code);
            }
        }

        /// <summary>
        /// Méthode d'ajout du radical le plus proche 
        /// </summary>
        public static CompteEmpruntSaisieVisuel AjouterRadicalPlusProche(CompteEmpruntSaisieVisuel compteEmprunt,
            Dictionary<string, Guid> radicauxDossier,
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicaux,
            EntityCollection<CompteEmpruntSaisieVisuel> planComptable,
            IObjectProvider contexte,
            out BusinessResult br)
        {
            CompteEmpruntSaisieVisuel radical;
            // The plan is passed by ref. When the nearest radical is missing from the plan, it is
            // inserted just above compteEmprunt. Guid.Empty is passed as the previous radical, so
            // the presence scan always runs.
            AjouterRadicalLePlusProcheInterne(compteEmprunt, radicauxDossier, radicauxEtalon, radicauxStandards, listeRadicaux,
                contexte, ref planComptable, out br, Guid.Empty, out radical);

            // Si des violations, renvoi null
            if (!BusinessResultHelperCompta.IsSuccess(br))
            {
                // Returns null on any violation, even if a radical was found and inserted.
                return null;
            }

            // The radical can also be null when its id is in the dictionaries but not in
            // listeRadicaux.
            return radical;
        }

        /// <summary>
        /// Méthode de suppression du radical le plus proche selon le mode
        /// </summary>
        public static void RetirerRadicalPlusProcheSelonMode(Compta.Common.EnumProvenance mode,
             CompteEmpruntSaisieVisuel compteEmprunt,
            Dictionary<string, Guid> radicauxDossier,
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicaux,
            EntityCollection<CompteEmpruntSaisieVisuel> planComptable,
            IObjectProvider contexte,
            out BusinessResult br)
        {
            // br is replaced by the result of the search just below, and again by each recursive
            // call. The caller sees the outcome of the last search only.
            br = new BusinessResult();
            
            // Recherche du radical le plus proche
            KeyValuePair<string, Guid>? radicalPlusProche = ConsultationModuleRules
                .RechercherRadicalCompteLePlusProche(compteEmprunt.Code, contexte.InstanceFor<ContextDossierCourant>(
                    ContextDossierCourant.Description).TailleNumeroCompte,
                    radicauxDossier, radicauxEtalon, radicauxStandards,
                    out EnumRadicalOrigine origine, out br);

            CompteEmpruntSaisieVisuel radical = null;

            if (radicalPlusProche.HasValue)
            {
                radical = RechercherCompteDansListeAPartirId(listeRadicaux, radicalPlusProche.Value.Value);

                // Recherche de compte de plus bas niveau ayant une correspondance sur le radical et ayant un id différent de l'id du compte en cours
                if (radical != null && radical.NiveauCompte != mode)
                {
                    // Starts just after the radical. The walk assumes the plan is ordered so that
                    // the sub-accounts of a radical follow it directly.
                    int indexCompte = planComptable.IndexOf(radical) + 1;
                    bool modif = false;
                    // Walks the consecutive entries whose code starts with the radical code,
                    // ignoring case. It stops at the end of the plan, at the first entry outside
                    // the prefix, or as soon as modif turns true.
                    while (indexCompte < planComptable.Count
                        && planComptable[indexCompte].Code.IndexOf(radical.Code, StringComparison.OrdinalIgnoreCase) == 0
                        && !modif)
                    {
                        // modif becomes true at the first sub-account that is not the current
                        // account. The radical is then still used by another account and is kept.
                        modif = !planComptable[indexCompte].Id.Equals(compteEmprunt.Id);

                        indexCompte += 1;
                    }

                    //Modification du plan comptable seulement si l'on ne remplace pas un sous compte correspondant au radical
                    if (!modif)
                    {
                        // The removal runs over a copy so that Remove on planComptable does not
                        // disturb the enumeration.
                        EntityCollection<CompteEmpruntSaisieVisuel> planComptableParcouru =
                            new EntityCollection<CompteEmpruntSaisieVisuel>();
                        planComptableParcouru.LoadFrom(planComptable);
                        foreach (CompteEmpruntSaisieVisuel compteAInspecter in planComptableParcouru)
                        {
                            // Puis dans le cas ou ce sont tous les comptes du dossier, on supprime ceux le sur parémétrage dossier champ modif dossier a null
                            if (string.Equals(compteAInspecter.Code, radical.Code))
                            {
                                planComptable.Remove(radical);
                            }
                        }
                        
                        // Itération récursive si un radical mêre correspond afin de retirer tous les radicaux inutiles.
                        if (!string.Equals(compteEmprunt.Code, radical.Code))
                        {
                            RetirerRadicalPlusProcheSelonMode(mode, radical, radicauxDossier, radicauxEtalon, radicauxStandards,
                                listeRadicaux, planComptable, contexte, out br);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode de recherche du plus petit radical à partir d'un code
        /// </summary>
        public static CompteEmpruntSaisieVisuel RechercherRadicalCompteLePlusProche(CompteEmpruntSaisieVisuel compteEmprunt,
            Dictionary<string, Guid> radicauxDossier,
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicaux,
            IObjectProvider contexte,
            out BusinessResult br)
        {
            br = new BusinessResult();
            CompteEmpruntSaisieVisuel radical = null;
            // Recherche du radical le plus proche 
            KeyValuePair<string, Guid>? radicalPlusProche = ConsultationModuleRules
                .RechercherRadicalCompteLePlusProche(compteEmprunt.Code, contexte.InstanceFor<ContextDossierCourant>(
                    ContextDossierCourant.Description).TailleNumeroCompte,
                    radicauxDossier, radicauxEtalon, radicauxStandards,
                    out EnumRadicalOrigine origine, out br);

            // No nearest radical gives null without a violation. A radical id missing from
            // listeRadicaux gives null with a violation.
            if (radicalPlusProche.HasValue)
            {
                // Puis repérage dans la liste des radicaux de ce radical le plus proche
                radical = RechercherCompteDansListeAPartirId(listeRadicaux, radicalPlusProche.Value.Value);
                if (radical != null)
                {
                    // Puis le renvoi
                    return radical;
                }
                
                // Si le radical le plus proche n'est pas trouvé dans la liste des radicaux, une violation est renvoyée
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.RadicalLePlusProcheNonTrouve, BusinessViolationLevel.Error, 
                    EmpruntsErrorsCodes.RadicalLePlusProcheNonTrouve, compteEmprunt.Code);
            }
            return null;
        }

        /// <summary>
        /// Méthode d'ajout des radicaux du plan comptable des emprunts dossier
        /// </summary>
        public static void ChargerRadicauxDansPlanComptableEmpruntDossier(Dictionary<string, Guid> radicauxDossier, 
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicaux,
            EntityCollection<CompteEmpruntSaisieVisuel> planComptable,
            ListView<CompteEmpruntSaisieVisuelView> vuePlanComptable,
            out BusinessResult br)
        {
            // Chargement du plan comptable avec les radicaux
            EntityCollection<CompteEmpruntSaisieVisuel> radicauxOrphelins = ChargerRadicauxDansPlanComptableEmpruntEtRetournerRadicauxNonUtilises(radicauxDossier, radicauxEtalon, radicauxStandards,
                listeRadicaux, ref planComptable, vuePlanComptable, vuePlanComptable.Module, out br);

            // Orphan radicals are added only when loading raised no violation. Only those of
            // Dossier origin are added, appended at the end of the plan.
            if (br.IsSuccess && !EnumerableHelper.IsNullOrEmpty(radicauxOrphelins) )
            {
                planComptable.AddRange(radicauxOrphelins.Where(radical => radical.NiveauCompte == Compta.Common.EnumProvenance.Dossier));
            }
        }

        /// <summary>
        /// Méthode d'ajout des radicaux du plan comptable des emprunts étalon
        /// </summary>
        public static void ChargerRadicauxDansPlanComptableEmpruntEtalon(Dictionary<string, Guid> radicauxStandards,
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicaux,
            EntityCollection<CompteEmpruntSaisieVisuel> planComptable,
            ListView<CompteEmpruntSaisieVisuelView> vuePlanComptable,
            out BusinessResult br)
        {
            // Chargement du plan comptable avec les radicaux
            ChargerRadicauxDansPlanComptableEmpruntEtRetournerRadicauxNonUtilises(new Dictionary<string, Guid>(), new Dictionary<string, Guid>(), radicauxStandards,
                listeRadicaux, ref planComptable, vuePlanComptable, vuePlanComptable.Module, out br);
        }

        /// <summary>
        /// Méthode d'initialisation des valeurs du compte d'emprunt selon son origine dossier
        /// </summary>
        public static void InitialiserValeursCompteEmpruntVisuel(Guid dossierId,
            Dictionary<string, Guid> radicauxDossier,
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicaux,
            CompteEmpruntSaisieVisuel compteEmprunt,
            IObjectProvider contexte,
            out BusinessResult br)
        {
            br = new BusinessResult();

            // Only Dossier and Etalon origins are initialised. Any other origin leaves the account
            // unchanged with an empty br.
            switch (compteEmprunt.NiveauCompte)
            {
                case Compta.Common.EnumProvenance.Dossier:
                case Compta.Common.EnumProvenance.Etalon:
                    switch (compteEmprunt.Niveau)
                    {
                        // A level account takes its label from the matching general account of the
                        // dossier. A detail account copies the values of its nearest radical.
                        case Common.EnumNiveauCompte.Niveau:

                            InitialiserValeursCompteEmpruntDossier(contexte, compteEmprunt, out br);

                            break;

                        case Common.EnumNiveauCompte.Detail:

                            InitialiserValeursRadicalEmpruntDossier(dossierId, radicauxDossier, radicauxEtalon, radicauxStandards,
                                listeRadicaux, contexte, compteEmprunt, out br);

                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Méthode de tri pour les comptes du plan comptable d'emprunt
        /// </summary>
        public static IList<CompteEmpruntSaisieVisuel> TrierPlanComptable(IEnumerable<CompteEmpruntSaisieVisuel> planComptable,
            Dictionary<string, Guid> radicauxDossier,
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
            IObjectProvider contexte)
        {
            // Each account first gets a radical key, which the comparer can then group on.
            foreach (CompteEmpruntSaisieVisuel compte in planComptable)
            {
                // Recherche du radical le plus proche 
                KeyValuePair<string, Guid>? radicalPlusProche = ConsultationModuleRules
                    .RechercherRadicalCompteLePlusProche(compte.Code, contexte.InstanceFor<ContextDossierCourant>(
                        ContextDossierCourant.Description).TailleNumeroCompte,
                        radicauxDossier, radicauxEtalon, radicauxStandards,
                        out EnumRadicalOrigine origine, out BusinessResult br);

                // Violations
                if (br.HasViolations())
                {
                    // Stops the whole sort at the first violation of the search, using its
                    // message. No later account is processed.
                    throw new InvalidOperationException(br.AllViolations().FirstOrDefault().Message);
                }

                if (radicalPlusProche.HasValue)
                {
                    compte.RadicalAssocie = radicalPlusProche.Value.Key;                    
                }
                else
                {
                    // With no nearest radical, the account uses its own code as key, so every
                    // account has a non-empty key before sorting.
                    compte.RadicalAssocie = compte.Code;
                }
            }

            // Puis réordonnancement du plan comptable
            List<CompteEmpruntSaisieVisuel> listeTriee = new List<CompteEmpruntSaisieVisuel>(planComptable);
            listeTriee.Sort(new CompteEmpruntSaisieVisuelComparer());
            // Puis retour de la vue du plan comptable
            return listeTriee;
        }
        
        /// <summary>
        /// Méthode de màj des radicaux associés du plan comptable, a utilisé lors de la modif d'un code de compte et pour initialisatio du radical associé 
        /// dans le plan comptable
        /// </summary>
        public static void MettreAjourRadicauxAssociesPlanComptableSaufCompteEnCours(ListView<CompteEmpruntSaisieVisuelView> vuePlanComptable,
            CompteEmpruntSaisieVisuelView compteEnCours,
            Dictionary<string, Guid> radicauxDossier,
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicaux,
            IObjectProvider contexte,
            out BusinessResult br)
        {
            br = new BusinessResult();

            foreach (CompteEmpruntSaisieVisuelView compte in vuePlanComptable)
            {
                // Reference comparison: the account being edited is skipped even if another entry
                // holds the same code.
                if (compte != compteEnCours)
                {
                    // Recherche du radical le plus proche
                    KeyValuePair<string, Guid>? radicalPlusProche = ConsultationModuleRules
                        .RechercherRadicalCompteLePlusProche(compte.Code, contexte.InstanceFor<ContextDossierCourant>(
                            ContextDossierCourant.Description).TailleNumeroCompte,
                            radicauxDossier, radicauxEtalon, radicauxStandards,
                            out EnumRadicalOrigine origine, out br);

                    // br keeps the violation for the caller. Accounts already handled stay
                    // updated.
                    if (br.HasViolations())
                    {
                        // On sort de la boucle en cas de violation
                        break;
                    }

                    if (radicalPlusProche.HasValue)
                    {
                        // Only accounts whose key actually changes are touched, which avoids
                        // opening an edit on the others.
                        if (!string.Equals(radicalPlusProche.Value.Key, compte.RadicalAssocie))
                        {
                            // BeginEdit/EndEdit are called only when the view was not already in
                            // edit. An edit opened by the caller stays open, and the finally block
                            // closes only the edit opened here, even if a setter throws.
                            bool etaitEditableAppel = true;
                            if (!compte.IsEditing)
                            {
                                etaitEditableAppel = false;
                                compte.BeginEdit();
                            }
                            try
                            {
                                compte.RadicalAssocie = radicalPlusProche.Value.Key;
                                // Can be set to null when the radical id is not in listeRadicaux.
                                compte.LienRadical = RechercherCompteDansListeAPartirId(listeRadicaux, radicalPlusProche.Value.Value);
                            }
                            finally
                            {
                                if (!etaitEditableAppel)
                                {
                                    compte.EndEdit();
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Méthode de tri des comptes d'emprunts et de màj des radicaux associés dans la vue du plan comptable
        /// </summary>
        public static void TrierVuePlanComptable(ListView<CompteEmpruntSaisieVisuelView> vuePlanComptable,
            Dictionary<string, Guid> radicauxDossier,
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards)
        {
            // Puis màj de tous les radicaux associés
            foreach (CompteEmpruntSaisieVisuelView compte in vuePlanComptable)
            {
                if (compte.LienRadical != null)
                {
                    //il faut passer par la Entity car la vue perd la référence du lien avec le compte de radical lors du set valeur suivant 
                    compte.Entity.RadicalAssocie = compte.LienRadical.Code;
                }
                else
                {
                    // Sinon, on met simplement le code actuel
                    compte.Entity.RadicalAssocie = compte.Code;
                }
                
            }

            // Puis tri
            CompteEmpruntSaisieVisuelViewComparer comparer = new CompteEmpruntSaisieVisuelViewComparer();
            SortListViewHelper<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView> helper = new SortListViewHelper<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView>();
            // The one-off ascending sort must run before the sort on NumeroTri is set up.
            helper.SortAscendingListView(vuePlanComptable, comparer);
            // on maintient un tri au niveau de la vue: on trie sur le clé de tri
            InitialiserTriPlanComptable(vuePlanComptable);
        }

        /// <summary>
        /// On maintient un tri au niveau de la vue: on trie sur le clé de tri
        /// </summary>
        public static void InitialiserTriPlanComptable(ListView<CompteEmpruntSaisieVisuelView> vuePlanComptable)
        {
            SortListViewHelper<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView> helper = new SortListViewHelper<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView>();
            // Uses the property name so that the sort follows renames of NumeroTri.
            helper.RefreshListViewAscendingSort(vuePlanComptable, CompteEmpruntSaisieVisuelView.NumeroTriProperty.Name);
        }

        /// <summary>
        /// Méthode d'initialisation des valeurs de la nouvelle ligne de compte d'emprunt
        /// </summary>
        public static void SetValeursParDefautNouveauCompteEmprunt(CompteEmpruntSaisieVisuel nouveauCompteEmprunt,
            Compta.Common.EnumProvenance mode,
            bool modeCreationRadical,
            Guid dossierId,
            Guid exerciceId,
            IEnumerable<ComptaGenerale.Analytiques.Parametrages.Axe> listeAxe)
        {
            // The id is set first because the analytic transformation below takes it as owner id.
            nouveauCompteEmprunt.Id = Guid.NewGuid();
            
            nouveauCompteEmprunt.CompteAttente = string.Empty;
            nouveauCompteEmprunt.CompteBanque = string.Empty;
            nouveauCompteEmprunt.CompteCapital = string.Empty;
            nouveauCompteEmprunt.CompteChgeAPAssurance = string.Empty;
            nouveauCompteEmprunt.CompteChgeAPFrais = string.Empty;
            nouveauCompteEmprunt.CompteChgeAPInteret = string.Empty;
            nouveauCompteEmprunt.CompteChgeAssurance = string.Empty;
            nouveauCompteEmprunt.CompteChgeCAAssurance = string.Empty;            
            nouveauCompteEmprunt.CompteChgeCAFrais = string.Empty;    
            nouveauCompteEmprunt.CompteChgeCAInteret = string.Empty;       
            nouveauCompteEmprunt.CompteChgeFrais = string.Empty;
            nouveauCompteEmprunt.CompteChgeInteret = string.Empty;
            // A new account starts with an empty analytic list, never null.
            nouveauCompteEmprunt.AnalytiqueCompteEmprunt =
                new List<ComptaGenerale.Analytiques.ParamSaisieAffectation>();
            nouveauCompteEmprunt.ParamSaisieAffectationUI = ComptaGenerale.Analytiques.UIRules.ParamSaisieAffectationUITransformation.Transformer(
                dossierId, exerciceId, nouveauCompteEmprunt.Id, nouveauCompteEmprunt.AnalytiqueCompteEmprunt, listeAxe);
            // Uses the preferred repayment mode only when GestionModeRembt is set to true; null or
            // false gives Constant. ModeRembtEmpruntId is read with .Value, so it must be set
            // whenever GestionModeRembt is true.
            nouveauCompteEmprunt.ModeRemboursementEmprunt = 
               Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.GestionModeRembt.HasValue && 
               Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.GestionModeRembt.Value ? 
               Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.ModeRembtEmpruntId.Value : 
               EnumModeRemboursementEmprunt.Constant;
            // Puis initialisation de l'origine
            nouveauCompteEmprunt.NiveauCompte = mode;
            // Puis initialisation du niveau à partir du mode
            if (modeCreationRadical || mode == Compta.Common.EnumProvenance.Etalon || mode == Compta.Common.EnumProvenance.Lanlavik)
            {
                nouveauCompteEmprunt.Niveau = Common.EnumNiveauCompte.Detail;
            }
            else
            {
                nouveauCompteEmprunt.Niveau = Common.EnumNiveauCompte.Niveau;
            }
        }

        /// <summary>
        /// Méthode d'autorisation d'ajout du compte d'emprunt selon le mode
        /// </summary>
        public static void AutoriserAjoutCompteEmpruntVisuelSelonMode(CompteEmpruntSaisieVisuel compteEmprunt,
            Compta.Common.EnumProvenance mode,
            Compta.Common.EnumProvenance modeCompteEmprunt,
            Common.EnumNiveauCompte niveauCompteEmprunt,
            IObjectProvider contexte,
            out BusinessResult br)
        {
            // Add rules. Standard mode never allows an add. Etalon mode allows only an Etalon
            // detail account. Dossier mode allows a Dossier level account, and a Dossier detail
            // account subject to preferences. Every other combination gets
            // AjoutCompteInterditNiveau.
            switch (mode)
            {
                case Compta.Common.EnumProvenance.Lanlavik:
                    {
                        switch (niveauCompteEmprunt)
                        {
                            case Common.EnumNiveauCompte.Niveau:
                                {
                                    // On ne peut pas ajouter d'autre compte de niveau 1 standard
                                    RenvoyerErreurAjoutInterdit(compteEmprunt, out br);
                                }
                                break;

                            case Common.EnumNiveauCompte.Detail:
                                {
                                    switch (modeCompteEmprunt)
                                    {
                                        case Compta.Common.EnumProvenance.Lanlavik:
                                            {
                                                // Un radical standard ne peut pas être ajouté en mode standard
                                                AutoriserAjoutRadicalStandardEnModeStandard(compteEmprunt, out br);
                                            }
                                            break;

                                        default:
                                            {
                                                // En mode standard, seul les comptes standards peuvent être ajoutés
                                                RenvoyerErreurAjoutInterdit(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;

                            default:
                                {
                                    // En mode standard, seul les comptes standards peuvent être ajoutés
                                    RenvoyerErreurAjoutInterdit(compteEmprunt, out br);
                                }
                                break;
                        }
                    }
                    break;
                case Compta.Common.EnumProvenance.Etalon:
                    {
                        switch (niveauCompteEmprunt)
                        {
                            case Common.EnumNiveauCompte.Niveau:
                                {
                                    // On ne peut pas ajouter d'autre compte de niveau 1 étalon
                                    RenvoyerErreurAjoutInterdit(compteEmprunt, out br);
                                }
                                break;

                            case Common.EnumNiveauCompte.Detail:
                                {
                                    switch (modeCompteEmprunt)
                                    {
                                        case Compta.Common.EnumProvenance.Lanlavik:
                                            {
                                                // Ajout d'un radical standard n'est pas possible
                                                AutoriserAjoutRadicalStandardEnModeEtalon(compteEmprunt, out br);
                                            }
                                            break;

                                        case Compta.Common.EnumProvenance.Etalon:
                                            {
                                                // Ajout d'un radical étalon est possible
                                                AutoriserAjoutRadicalDossierEnModeEtalon(compteEmprunt, out br);
                                            }
                                            break;

                                        default:
                                            {
                                                // Ajout des autres comptes est interdit
                                                RenvoyerErreurAjoutInterdit(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;

                            default:
                                {   
                                    // Ajout des autres comptes est interdit
                                    RenvoyerErreurAjoutInterdit(compteEmprunt, out br);
                                }
                                break;
                        }
                    }
                    break;
                case Compta.Common.EnumProvenance.Dossier:
                    {
                        switch (niveauCompteEmprunt)
                        {
                            case Common.EnumNiveauCompte.Niveau:
                                {
                                    switch (modeCompteEmprunt)
                                    {
                                        case Compta.Common.EnumProvenance.Dossier:
                                            {
                                                // Ajout d'un compte de niveau 1 dossier est possible
                                                AutoriserAjoutCompteDossierEnModeDossier(compteEmprunt, out br);
                                            }
                                            break;

                                        default:
                                            {
                                                // Les autres comptes ne peuvent pas être ajouté en mode dossier
                                                RenvoyerErreurAjoutInterdit(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;

                            case Common.EnumNiveauCompte.Detail:
                                {
                                    switch (modeCompteEmprunt)
                                    {
                                        case Compta.Common.EnumProvenance.Lanlavik:
                                            {
                                                // Ajout d'un radical standard en mode dossier est interdit
                                                AutoriserAjoutRadicalStandardEnModeDossier(compteEmprunt, out br);
                                            }
                                            break;

                                        case Compta.Common.EnumProvenance.Etalon:
                                            {
                                                // Always refused: only Dossier radicals can be added
                                                // in Dossier mode.
                                                AutoriserAjoutRadicalEtalonEnModeDossier(compteEmprunt, out br);
                                            }
                                            break;

                                        case Compta.Common.EnumProvenance.Dossier:
                                            {
                                                // Ajout d'un radical dossier est possible
                                                AutoriserAjoutRadicalDossierEnModeDossier(compteEmprunt, contexte, out br);
                                            }
                                            break;

                                        default:
                                            {
                                                // Les autres comptes ne peuvent pas être ajouté en mode dossier
                                                RenvoyerErreurAjoutInterdit(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;

                            default:
                                {
                                    // Les autres comptes ne peuvent pas être ajouté en mode dossier
                                    RenvoyerErreurAjoutInterdit(compteEmprunt, out br);
                                }
                                break;
                        }
                    }
                    break;

                default:
                    {
                        // Pas d'ajout en mode inconnu
                        RenvoyerErreurAjoutInterdit(compteEmprunt, out br);
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Méthode d'autorisation de modification du compte d'emprunt selon le mode
        /// </summary>
        public static void AutoriserModificationCompteEmpruntVisuelSelonMode(CompteEmpruntSaisieVisuel compteEmprunt,
            Compta.Common.EnumProvenance mode,
            out BusinessResult br)
        {
            // Modification rules, driven by the account's own Niveau and NiveauCompte. Etalon mode
            // allows an Etalon detail account. Dossier mode allows Dossier level and detail
            // accounts. Everything else is refused.
            switch (mode)
            {
                case Compta.Common.EnumProvenance.Lanlavik:
                    {
                        switch (compteEmprunt.Niveau)
                        {
                            case Common.EnumNiveauCompte.Niveau:
                                {
                                    // On ne peut pas modifier de compte niveau en mode standard
                                    RenvoyerErreurModificationInterdite(compteEmprunt, out br);
                                }
                                break;

                            case Common.EnumNiveauCompte.Detail:
                                {
                                    switch (compteEmprunt.NiveauCompte)
                                    {
                                        case Compta.Common.EnumProvenance.Lanlavik:
                                            {
                                                // Un radical standard ne peut pas être modifié en mode standard
                                                AutoriserModificationRadicalStandardEnModeStandard(compteEmprunt, out br);
                                            }
                                            break;

                                        default:
                                            {
                                                // En mode standard, seul les comptes standards peuvent être modifiés
                                                RenvoyerErreurModificationInterdite(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;

                            default:
                                {
                                    // En mode standard, seul les comptes standards peuvent être modifiés
                                    RenvoyerErreurModificationInterdite(compteEmprunt, out br);
                                }
                                break;
                        }
                    }
                    break;

                case Compta.Common.EnumProvenance.Etalon:
                    {
                        switch (compteEmprunt.Niveau)
                        {
                            case Common.EnumNiveauCompte.Niveau:
                                {
                                    // Un compte de niveau 1 ne peut pas être modifié en mode étalon
                                    RenvoyerErreurModificationInterdite(compteEmprunt, out br);
                                }
                                break;

                            case Common.EnumNiveauCompte.Detail:
                                {
                                    switch (compteEmprunt.NiveauCompte)
                                    {
                                        case Compta.Common.EnumProvenance.Lanlavik:
                                            {
                                                // Un radical Standard ne peut pas être modifié
                                                AutoriserModificationRadicalStandardEnModeEtalon(compteEmprunt, out br);
                                            }
                                            break;

                                        case Compta.Common.EnumProvenance.Etalon:
                                            {
                                                // Un radical étalon peut être modifié
                                                AutoriserModificationRadicalDossierEnModeEtalon(compteEmprunt, out br);
                                            }
                                            break;

                                        default:
                                            {
                                                // Le reste ne peut pas être modifié
                                                RenvoyerErreurModificationInterdite(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;

                            default:
                                {   
                                    // Le reste ne peut pas être modifié
                                    RenvoyerErreurModificationInterdite(compteEmprunt, out br);
                                }
                                break;
                        }
                    }
                    break;

                case Compta.Common.EnumProvenance.Dossier:
                    {
                        switch (compteEmprunt.Niveau)
                        {
                            case Common.EnumNiveauCompte.Niveau:
                                {
                                    switch (compteEmprunt.NiveauCompte)
                                    {
                                        case Compta.Common.EnumProvenance.Dossier:
                                            {
                                                // Un compte de niveau 1 dossier peut être modifié
                                                AutoriserModificationCompteDossierEnModeDossier(compteEmprunt, out br);
                                            }
                                            break;

                                        default:
                                            {
                                                // Aucun autre compte de niveau 1 ne peut être modifié
                                                RenvoyerErreurModificationInterdite(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;

                            case Common.EnumNiveauCompte.Detail:
                                {
                                    switch (compteEmprunt.NiveauCompte)
                                    {
                                        case Compta.Common.EnumProvenance.Lanlavik:
                                            {
                                                // Un radical standard ne peut pas être modifié en mode dossier
                                                AutoriserModificationRadicalStandardEnModeDossier(compteEmprunt, out br);
                                            }
                                            break;

                                        case Compta.Common.EnumProvenance.Etalon:
                                            {
                                                // Un radical étalon ne peut pas être modifié en mode dossier
                                                AutoriserModificationRadicalEtalonEnModeDossier(compteEmprunt, out br);
                                            }
                                            break;

                                        case Compta.Common.EnumProvenance.Dossier:
                                            {
                                                // Seul ceux étant modifiable en mode dossier où venant du dossier ont été chargés, le reste renvoi des violations
                                                AutoriserModificationRadicalDossierEnModeDossier(compteEmprunt, out br);
                                            }
                                            break;

                                        default:
                                            {
                                                // Aucun autre compte de niveau 1 ne peut être modifié
                                                RenvoyerErreurModificationInterdite(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;

                            default:
                                {
                                    // Aucun autre compte de niveau 1 ne peut être modifié
                                    RenvoyerErreurModificationInterdite(compteEmprunt, out br);
                                }
                                break;
                        }
                    }
                    break;
                default:
                    {
                        //Aucun compte peut être modifié en mode inconnu
                        RenvoyerErreurModificationInterdite(compteEmprunt, out br);
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Méthode d'autorisation de suppression du compte d'emprunt selon le mode
        /// </summary>
        public static void AutoriserSuppressionCompteEmpruntVisuelSelonMode(CompteEmpruntSaisieVisuel compteEmprunt,
            Compta.Common.EnumProvenance mode,
            out BusinessResult br)
        {
            // Deletion rules with the same matrix as modification. A Dossier level account is also
            // refused when a loan is linked to it.
            switch (mode)
            {
                case Compta.Common.EnumProvenance.Lanlavik:
                    {
                        switch (compteEmprunt.Niveau)
                        {
                            case Common.EnumNiveauCompte.Niveau:
                                {
                                    // On ne peut pas supprimer de comptes de niveau 1
                                    RenvoyerErreurSuppressionInterdite(compteEmprunt, out br);
                                }
                                break;

                            case Common.EnumNiveauCompte.Detail:
                                {
                                    switch (compteEmprunt.NiveauCompte)
                                    {
                                        case Compta.Common.EnumProvenance.Lanlavik:
                                            {
                                                // Suppression d'un radical standard en mode standard est interdite
                                                AutoriserSuppressionRadicalStandardEnModeStandard(compteEmprunt, out br);
                                            }
                                            break;

                                        default:
                                            {
                                                RenvoyerErreurSuppressionInterdite(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;
                            default:
                                {
                                    RenvoyerErreurSuppressionInterdite(compteEmprunt, out br);
                                }
                                break;
                        }
                    }
                    break;
                case Compta.Common.EnumProvenance.Etalon:
                    {
                        switch (compteEmprunt.Niveau)
                        {
                            case Common.EnumNiveauCompte.Niveau:
                                {
                                    // On ne peut pas supprimer de comptes de niveau 1
                                    RenvoyerErreurSuppressionInterdite(compteEmprunt, out br);
                                }
                                break;

                            case Common.EnumNiveauCompte.Detail:
                                {
                                    switch (compteEmprunt.NiveauCompte)
                                    {
                                        case Compta.Common.EnumProvenance.Lanlavik:
                                            {
                                                // Suppression d'un radical standard en mode étalon est interdit
                                                AutoriserSuppressionRadicalStandardEnModeEtalon(compteEmprunt, out br);
                                            }
                                            break;

                                        case Compta.Common.EnumProvenance.Etalon:
                                            {
                                                // Suppression de radical étalon en mode étalon est autorisé
                                                AutoriserSuppressionRadicalDossierEnModeEtalon(compteEmprunt, out br);
                                            }
                                            break;

                                        default:
                                            {
                                                RenvoyerErreurSuppressionInterdite(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;

                            default:
                                {
                                    RenvoyerErreurSuppressionInterdite(compteEmprunt, out br);
                                }
                                break;
                        }
                    }
                    break;
                case Compta.Common.EnumProvenance.Dossier:
                    {
                        switch (compteEmprunt.Niveau)
                        {
                            case Common.EnumNiveauCompte.Niveau:
                                {
                                    switch (compteEmprunt.NiveauCompte)
                                    {
                                        case Compta.Common.EnumProvenance.Dossier:
                                            {
                                                // Suppression de compte dossier en mode dossier est autorisé
                                                AutoriserSuppressionCompteDossierEnModeDossier(compteEmprunt, out br);
                                            }
                                            break;
                                        default:
                                            {
                                                RenvoyerErreurSuppressionInterdite(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;
                        
                            case Common.EnumNiveauCompte.Detail:
                                {
                                    switch (compteEmprunt.NiveauCompte)
                                    {
                                        case Compta.Common.EnumProvenance.Lanlavik:
                                            {
                                                // Suppression des radicaux standard en mode dossier est interdit
                                                AutoriserSuppressionRadicalStandardEnModeDossier(compteEmprunt, out br);
                                            }
                                            break;

                                        case Compta.Common.EnumProvenance.Etalon:
                                            {
                                                // Suppression des radicaux étalon en mode dossier est interdit
                                                AutoriserSuppressionRadicalEtalonEnModeDossier(compteEmprunt, out br);
                                            }
                                            break;

                                        case Compta.Common.EnumProvenance.Dossier:
                                            {
                                                // Suppression d'un radical dossier est autorisée
                                                AutoriserSuppressionRadicalDossierEnModeDossier(compteEmprunt, out br);
                                            }
                                            break;

                                        default:
                                            {
                                                RenvoyerErreurSuppressionInterdite(compteEmprunt, out br);
                                            }
                                            break;
                                    }
                                }
                                break;
                            default:
                                {
                                    RenvoyerErreurSuppressionInterdite(compteEmprunt, out br);
                                }
                                break;
                        }
                    }
                    break;
                default:
                    {
                        // Suppression en mode inconnu est interdite
                        RenvoyerErreurSuppressionInterdite(compteEmprunt, out br);
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Test de présence du code dans la collection
        /// </summary>
        public static bool ValiderCodePresent(CompteEmpruntSaisieVisuel compteEmprunt,
            ref BusinessResult br)
        {
            // Test que le code soit renseigné
            bool codeNonPresent = !string.IsNullOrEmpty(compteEmprunt.Code);

            if (!codeNonPresent)
            {
                // br is created only when a violation has to be recorded. A caller passing null
                // gets null back when the code is set.
                if (br == null)
                    br = new BusinessResult();

                br.EntitiesRef[compteEmprunt].PropertiesRef["Code"].Violations.Add(BusinessErrorKindsCompta.Emprunts.CodeCompteObligatoire, BusinessViolationLevel.Error, EmpruntsErrorsCodes.CodeCompteObligatoire);
            }

            return codeNonPresent;
        }

        /// <summary>
        /// Méthode de test des règles selon le mode du dossier courant
        /// </summary>
        public static void ValiderEnregistrement(CompteEmpruntSaisieVisuelView vueCompteEmprunt,
            IObjectProvider contexte,
            BusinessResult br)
        {
            // Test code pas null
            if (string.IsNullOrEmpty(vueCompteEmprunt.Code))
            {
                br.EntitiesRef[vueCompteEmprunt.Entity].PropertiesRef["Code"].Violations.Add(
                    BusinessErrorKindsCompta.Emprunts.CodeCompteObligatoire, BusinessViolationLevel.Error,
                    EmpruntsErrorsCodes.CodeCompteObligatoire);
            }

            // Test libellé pas null
            if (string.IsNullOrEmpty(vueCompteEmprunt.Libelle))
            {
                br.EntitiesRef[vueCompteEmprunt.Entity].PropertiesRef["Libelle"].Violations.Add(
                    BusinessErrorKindsCompta.Emprunts.LibelleCompteObligatoire, BusinessViolationLevel.Error,
                    EmpruntsErrorsCodes.LibelleCompteObligatoire);
            }

            // Si c'est un radical, alors la correspondance est obligatoire
            if (vueCompteEmprunt.Niveau == Common.EnumNiveauCompte.Detail)
            {
                if (vueCompteEmprunt.CompteAttente == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteAttente)
                    || vueCompteEmprunt.CompteBanque == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteBanque)
                    || vueCompteEmprunt.CompteCapital == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteCapital)
                    || vueCompteEmprunt.CompteChgeAPAssurance == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteChgeAPAssurance)
                    || vueCompteEmprunt.CompteChgeAPFrais == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteChgeAPFrais)
                    || vueCompteEmprunt.CompteChgeAPInteret == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteChgeAPInteret)
                    || vueCompteEmprunt.CompteChgeAssurance == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteChgeAssurance)
                    || vueCompteEmprunt.CompteChgeCAAssurance == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteChgeCAAssurance)
                    || vueCompteEmprunt.CompteChgeCAFrais == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteChgeCAFrais)
                    || vueCompteEmprunt.CompteChgeCAInteret == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteChgeCAInteret)
                    || vueCompteEmprunt.CompteChgeFrais == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteChgeFrais)
                    || vueCompteEmprunt.CompteChgeInteret == null || string.IsNullOrEmpty(vueCompteEmprunt.CompteChgeInteret))
                {
                    // This violation goes on the result itself, not on a property of the entity.
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CompteCorrespondanceRadical,
                        BusinessViolationLevel.Error, EmpruntsErrorsCodes.CompteCorrespondanceRadical);
                }
            }

            // Test violations
            BusinessResultHelperCompta.HasViolations(br);
        }
        
        /// <summary>
        /// Méthode de test d'un compte d'emprunt selon le mode
        /// </summary>
        public static void ValiderCodeCompteEmpruntVisuelSelonMode(string code, 
             Common.EnumNiveauCompte niveau, Compta.Common.EnumProvenance mode,
             EntityCollection<CompteEmpruntSaisieVisuel> planComptable,
             Dictionary<string, Guid> radicauxDossier,
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
             IObjectProvider contexte, out BusinessResult br)
        {
            // Test que le compte n'appartient pas une liste de radicaux que l'on ne veut pas controler
            VerifierCompteAppartientARadicauxNonControles(code,  radicauxDossier, radicauxEtalon, radicauxStandards, contexte, out br);

            // A code under a radical excluded in the preferences stops validation here with that
            // violation.
            if (br.HasViolations())
            {
                // Si violations alors on sort de la méthode sans faire d'autre test
                return;
            }

            switch (mode)
            {
                case Compta.Common.EnumProvenance.Lanlavik:
                case Compta.Common.EnumProvenance.Etalon:
                case Compta.Common.EnumProvenance.Dossier:
                    {
                        //Règle de validation du code catégorie selon EnumProvenance
                        if (mode != Compta.Common.EnumProvenance.Dossier)
                        {
                            // En mode étalon, si le compte saisi est un compte de niveau 1, le code peut être différent des radicaux des données standards ou dossier
                            // si le niveau saisi est un radical, le compte peut exister que dans les radicaux de données standards
                            // Le code ne devraît pas être validé sur le fait qu'il soit différent de celui des radicaux des données dossier ASSURLIBELLE-396 juin 2012
                            CompteEmpruntRules.VerifierCodeRadicalEtalonOuDossier(code, planComptable.Where(entite => entite.NiveauCompte == Compta.Common.EnumProvenance.Etalon).Select(entite => entite.Code).ToList(),
                                contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out br);
                        }
                        else
                        {
                            switch (niveau)
                            {
                                case Common.EnumNiveauCompte.Niveau:
                                    {
                                        // En mode dossier, si le compte saisi est un compte de niveau 1, le compte ne peut pas exister sur le dossier appelant.
                                        CompteEmpruntRules.VerifierCodeDossier(code, planComptable.Select(entite => entite.Code).ToList(),
                                            contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out br);
                                    }
                                    break;
                                case Common.EnumNiveauCompte.Detail:
                                    {
                                        // En mode dossier, si le compte saisi est un compte de niveau 1, le code peut être différent des radicaux des données standards ou dossier,
                                        // si le niveau saisi est un radical, le compte peut exister que dans les radicaux de données standards
                                        // Le code ne devraît pas être validé sur le fait qu'il soit différent de celui des radicaux standard des ASSURLIBELLE-396 juin 2012
                                        CompteEmpruntRules.VerifierCodeRadicalEtalonOuDossier(code, planComptable.Where(entite => entite.NiveauCompte == Compta.Common.EnumProvenance.Dossier).Select(entite => entite.Code).ToList(),
                                            contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out br);
                                    }
                                    break;

                                default:
                                    {
                                        // Any other level yields an empty result. This replaces
                                        // the result of the exclusion check, which had no
                                        // violations at this point.
                                        br = new BusinessResult();
                                    }
                                    break;
                            }
                        }
                    }
                    break;

                default:
                    {
                        // An unknown mode is accepted with an empty result.
                        br = new BusinessResult();
                    }
                    break;
            }
        }

        /// <summary>
        /// Méthode de validation du compte capital
        /// </summary>
        public static BusinessResult ValiderCompteCapital(IObjectProvider contexte, string compteCapital,
            string codeRadical)
        {
            // Result
            BusinessResult brCompteCapital = new BusinessResult();

            // Traitement seulement si la compte capital est renseignée
            if (!string.IsNullOrEmpty(compteCapital))
            {
                // Test que le compte du capital appartient à un interval d'emprunt
                BusinessResult<List<IntervalleCompte>> brIntervalles = contexte.InstanceFor<IntervallesDataProvider>(
                    IntervallesDataProvider.Description).ListeCodeVersIntervalle(null,
                    contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                        .DossierCourant.Id, new List<short>()
                        {
                            IntervalleRules.CodeInterv_40_CptesEmpruntsTransfertEcri
                        });

                // on merge sur le brCompteCapital car intercepté par les context
                brCompteCapital.Merge(brIntervalles);


                // The range test runs only when the interval load succeeded. A null or empty
                // interval list is treated as out of range.
                if (brCompteCapital.IsSuccess)
                {
                    // Sinon si les intervalles sont vides, ou que le compte n'appartient pas à la plage, violation
                    if (EnumerableHelper.IsNullOrEmpty(brIntervalles.Value) ||
                        !IntervalleRules.EstDansIntervalle(compteCapital, brIntervalles.Value))
                    {
                        brCompteCapital.Violations.Add(
                            BusinessErrorKindsCompta.Emprunts.CompteCorrespondanceIntervalle,
                            BusinessViolationLevel.Error, EmpruntsErrorsCodes.CompteCorrespondanceIntervalle);
                    }
                }
                
                // Test que le compte des emprunts soit un sous compte de la catégorie associant
                if (!brCompteCapital.HasViolations())
                {
                    // Récupération du radical
                    string radical = codeRadical.TrimEnd((CaractereCompletionCompte.D).ToString()[0]);

                    if (compteCapital.IndexOf(radical, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        brCompteCapital.Violations.Add(
                            BusinessErrorKindsCompta.Emprunts.CompteCapitalSousCompteCodeCompteEmprunt,
                            BusinessViolationLevel.Error, EmpruntsErrorsCodes.CompteCapitalSousCompteCodeCompteEmprunt);
                    }
                }
            }

            return brCompteCapital;
        }
        
        #region privées

        /// <summary>
        /// Méthode d'ajout du radical le plus proche en interne afin de factorisé les 2 méthodes appelantes
        /// </summary>
        private static Guid AjouterRadicalLePlusProcheInterne(CompteEmpruntSaisieVisuel compteEmprunt,
            Dictionary<string, Guid> radicauxDossier,
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicaux,
            IObjectProvider contexte,
            ref EntityCollection<CompteEmpruntSaisieVisuel> planComptable, out BusinessResult br,
            Guid idRadicalPrecedent, out CompteEmpruntSaisieVisuel radicalLePlusProche)
        {
            br = new BusinessResult();
            radicalLePlusProche = null;
            // Recherche du radical le plus proche 
            KeyValuePair<string, Guid>? radicalPlusProche = ConsultationModuleRules
                .RechercherRadicalCompteLePlusProche(compteEmprunt.Code, contexte.InstanceFor<ContextDossierCourant>(
                    ContextDossierCourant.Description).TailleNumeroCompte,
                    radicauxDossier, radicauxEtalon, radicauxStandards,
                    out EnumRadicalOrigine origine, out br);

            // With no nearest radical, br gets a violation on Code and Guid.Empty is returned.
            // radicalLePlusProche stays null.
            if (radicalPlusProche.HasValue)
            {
                // Affectation de la variable de test
                bool totalementInjecte = false;

                // Test que le radical ne soit pas celui déjà parcouru
                if (!GuidHelper.IsEqual(idRadicalPrecedent, radicalPlusProche.Value.Value))
                {
                    // A radical counts as already present when an entry of the plan has its Id.
                    // The scan stops at the first match.
                    for (int i = 0; i < planComptable.Count && !totalementInjecte; i++)
                    {
                        totalementInjecte = GuidHelper.IsEqual(planComptable[i].Id, radicalPlusProche.Value.Value);
                    }
                }
                else
                {
                    // Same radical as the account just before, which was already placed in the
                    // previous call, so no new insertion is made.
                    totalementInjecte = true;
                }

                // Puis repérage dans la liste des radicaux de ce radical le plus proche
                radicalLePlusProche = RechercherCompteDansListeAPartirId(listeRadicaux, radicalPlusProche.Value.Value);

                if (!totalementInjecte)
                {
                    // Puis ajout juste avant le compte en cours
                    planComptable.Insert(planComptable.IndexOf(compteEmprunt), radicalLePlusProche);
                }

                // The radical id is returned even when nothing was inserted, so the caller can
                // chain it as the previous radical.
                return radicalPlusProche.Value.Value;
            }

            // Si le radical le plus proche n'est pas trouvé dans le plan comptable, une violation est renvoyée
            br.EntitiesRef[compteEmprunt].PropertiesRef["Code"].Violations.Add(BusinessErrorKindsCompta.Emprunts.RadicalLePlusProcheNonTrouve,
                BusinessViolationLevel.Error, EmpruntsErrorsCodes.RadicalLePlusProcheNonTrouve, compteEmprunt.Code);

            return Guid.Empty;
        }

        /// <summary>
        /// Méthode d'init des valeurs du compte selon le dossier
        /// </summary>
        private static void InitialiserValeursCompteEmpruntDossier(IObjectProvider contexte,
            CompteEmpruntSaisieVisuel compteEmprunt,
            out BusinessResult br)
        {
            // Controle si le code est un compte appartenant au dossier

            // Compte dossier
            BusinessResult<Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> resultCompteDossier = contexte
                .InstanceFor<Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>(
                    Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description)
                .ChargerCompteParNumero(
                    contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                        .DossierCourant.Id,
                    contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id,
                    CompteRules.CompleterCompte(compteEmprunt.Code, CaractereCompletionCompte.D, contexte.InstanceFor<ContextDossierCourant>(
                        ContextDossierCourant.Description).TailleNumeroCompte));

            // br is the lookup result itself, so a lookup failure reaches the caller as is.
            br = resultCompteDossier;

            // An unknown account leaves the label unchanged. A null label becomes an empty string.
            if (br.IsSuccess && resultCompteDossier.Value != null)
            {
                // Renvoi du libellé
                compteEmprunt.Libelle = resultCompteDossier.Value.CompteInfosExercice.Libelle ?? string.Empty;
            }
        }

        /// <summary>
        /// Méthode d'init des valeurs du radical selon le dossier
        /// </summary>
        private static void InitialiserValeursRadicalEmpruntDossier(Guid dossierId,
            Dictionary<string, Guid> radicauxDossier,
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicaux,
            IObjectProvider contexte,
            CompteEmpruntSaisieVisuel radicalEmprunt,
            out BusinessResult br)
        {
            br = new BusinessResult();

            // Variable de sortie
            EnumRadicalOrigine origineRadicalPlusProche;

            // Radical associé
            CompteEmpruntSaisieVisuel radicalAssociePresEtalonDossier = null;
            KeyValuePair<string, Guid>? radicalPlusProcheAssocie = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(radicalEmprunt.Code,
                contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                radicauxDossier, radicauxEtalon, radicauxStandards,
                out origineRadicalPlusProche, out br);

            if (radicalPlusProcheAssocie.HasValue)
            {
                // Assumes the radical id is also in listeRadicaux. The fields below are read from
                // it directly.
                radicalAssociePresEtalonDossier = RechercherCompteDansListeAPartirId(listeRadicaux, radicalPlusProcheAssocie.Value.Value);

                // A detail account takes the label, every linked account, the category, entry
                // generation and repayment mode of its nearest radical.
                radicalEmprunt.Libelle = radicalAssociePresEtalonDossier.Libelle;
                radicalEmprunt.CompteAttente = radicalAssociePresEtalonDossier.CompteAttente;
                radicalEmprunt.CompteBanque = radicalAssociePresEtalonDossier.CompteBanque;
                radicalEmprunt.CompteCapital = radicalAssociePresEtalonDossier.CompteCapital;
                radicalEmprunt.CompteChgeAPAssurance = radicalAssociePresEtalonDossier.CompteChgeAPAssurance;
                radicalEmprunt.CompteChgeAPFrais = radicalAssociePresEtalonDossier.CompteChgeAPFrais;
                radicalEmprunt.CompteChgeAPInteret = radicalAssociePresEtalonDossier.CompteChgeAPInteret;
                radicalEmprunt.CompteChgeAssurance = radicalAssociePresEtalonDossier.CompteChgeAssurance;
                radicalEmprunt.CompteChgeCAAssurance = radicalAssociePresEtalonDossier.CompteChgeCAAssurance;
                radicalEmprunt.CompteChgeCAFrais = radicalAssociePresEtalonDossier.CompteChgeCAFrais;
                radicalEmprunt.CompteChgeCAInteret = radicalAssociePresEtalonDossier.CompteChgeCAInteret;
                radicalEmprunt.CompteChgeFrais = radicalAssociePresEtalonDossier.CompteChgeFrais;
                radicalEmprunt.CompteChgeInteret = radicalAssociePresEtalonDossier.CompteChgeInteret;
                if (radicalAssociePresEtalonDossier.AnalytiqueCompteEmprunt != null)
                {
                    // The id is copied to a local so that the lambda captures the value rather
                    // than reading the property on each call.
                    var id = radicalEmprunt.Id;
                    // Each analytic setting is duplicated with the new account as owner and the
                    // given dossier, keeping exercice, axe and lines. The new account therefore
                    // does not share the radical's objects.
                    radicalEmprunt.AnalytiqueCompteEmprunt = radicalAssociePresEtalonDossier.AnalytiqueCompteEmprunt.Select(
                        i => ComptaGenerale.Analytiques.ParamSaisieAffectationRules.Dupliquer(i, 
                            dossierId, 
                            i.ExerciceId, 
                            i.AxeId, 
                            id, 
                            i.ListeLigneAffectationAnalytique)).ToList();
                }
                else
                {
                    // With no analytic settings on the radical, an empty list is set, never null.
                    radicalEmprunt.AnalytiqueCompteEmprunt =
                        new List<ComptaGenerale.Analytiques.ParamSaisieAffectation>();
                }
                radicalEmprunt.CategorieEmprunt = radicalAssociePresEtalonDossier.CategorieEmprunt;
                radicalEmprunt.GenerationEcriture = radicalAssociePresEtalonDossier.GenerationEcriture;
                radicalEmprunt.ModeRemboursementEmprunt = radicalAssociePresEtalonDossier.ModeRemboursementEmprunt;
                
                return;
            }

            // Reached only when no nearest radical exists.
            br.Violations.Add(BusinessErrorKindsCompta.Emprunts.RadicalLePlusProcheNonTrouve,
                BusinessViolationLevel.Error,
                EmpruntsErrorsCodes.RadicalLePlusProcheNonTrouve, radicalEmprunt.Code);
        }

        /// <summary>
        /// Méthode de chargement en plan comptable avec renvoi du liste des radicaux non associés
        /// </summary>
        private static EntityCollection<CompteEmpruntSaisieVisuel> ChargerRadicauxDansPlanComptableEmpruntEtRetournerRadicauxNonUtilises(Dictionary<string, Guid> radicauxDossier, 
            Dictionary<string, Guid> radicauxEtalon, 
            Dictionary<string, Guid> radicauxStandards,
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicaux,
            ref EntityCollection<CompteEmpruntSaisieVisuel> planComptable,
            ListView<CompteEmpruntSaisieVisuelView> vuePlanComptable,
            IObjectProvider contexte,
            out BusinessResult br)
        {
            BusinessResult brActivite;
            // Récupération du premier id
            Guid premierRadicalEmpruntDossierId = Guid.Empty;

            // Initialisation du BR
            br = new BusinessResult();

            // Parcours le plan comptable qui n'est pas encore chargé avec les radicaux
            CompteEmpruntSaisieVisuel radicalPlusProche;
            
            // The loop runs over a copy because AjouterRadicalLePlusProcheInterne inserts into
            // planComptable. Enumerating the live collection while it grows would break the
            // foreach.
            EntityCollection<CompteEmpruntSaisieVisuel> planParcouru = new EntityCollection<CompteEmpruntSaisieVisuel>();
            planParcouru.LoadFrom(planComptable);

            List<CompteEmpruntSaisieVisuelView> vuePlanParcouru = new List<CompteEmpruntSaisieVisuelView>();
            vuePlanParcouru.AddRange(vuePlanComptable);

            // Starts as a copy of every radical. Each radical linked to an account is removed, so
            // what is returned holds only the radicals that no account of the plan uses.
            EntityCollection<CompteEmpruntSaisieVisuel> listeRadicauxRestante = new EntityCollection<CompteEmpruntSaisieVisuel>();
            listeRadicauxRestante.LoadFrom(listeRadicaux);

            foreach (CompteEmpruntSaisieVisuel parcours in planParcouru)
            {
                // The returned radical id is passed back in as idRadicalPrecedent for the next
                // account. Consecutive accounts with the same nearest radical therefore skip the
                // presence scan, so that radical is inserted only once. When no radical is found,
                // Guid.Empty is returned, and the next account scans the plan again.
                premierRadicalEmpruntDossierId = AjouterRadicalLePlusProcheInterne(parcours, radicauxDossier, radicauxEtalon, radicauxStandards,
                    listeRadicaux, contexte, ref planComptable, out brActivite, premierRadicalEmpruntDossierId, out radicalPlusProche);
                // planParcouru and vuePlanParcouru are snapshots taken before any insertion, so an
                // account's position in planParcouru is used as its position in the view copy.
                // This only works while the view lists the same accounts in the same order as the
                // plan when the method starts. Radicals inserted into planComptable during the
                // loop do not shift these indexes.
                vuePlanParcouru[planParcouru.IndexOf(parcours)].LienRadical = radicalPlusProche;

                // Mise à jour de la liste des radicaux restants
                listeRadicauxRestante.Remove(radicalPlusProche);

                // Merge de la violation obtenue avec le mère
                br.Merge(brActivite);
            }

            // Radicals linked to no account of the plan. The Dossier caller adds the
            // Dossier-origin ones to the plan.
            return listeRadicauxRestante;
        }

        /// <summary>
        /// Méthode d'envoi d'erreur dans le cas où le mode de départ ne permet pas l'ajout
        /// </summary>
        private static void RenvoyerErreurAjoutInterdit(CompteEmpruntSaisieVisuel compte, out BusinessResult br)
        {
            // Each refusal helper starts a new result, which replaces anything the caller had in
            // br.
            br = new BusinessResult();

            br.Violations.Add(
                BusinessErrorKindsCompta.Emprunts.AjoutCompteInterditNiveau,
                BusinessViolationLevel.Error, EmpruntsErrorsCodes.AjoutCompteInterditNiveau);
        }

        /// <summary>
        /// Méthode d'autorisation d'ajout d'un compte dossier de niveau 1 en mode dossier
        /// </summary>
        private static void AutoriserAjoutCompteDossierEnModeDossier(CompteEmpruntSaisieVisuel compte, out BusinessResult br)
        {
            br = new BusinessResult();
        }

        /// <summary>
        /// Méthode d'autorisation d'ajout d'un radical dossier en mode dossier
        /// </summary>
        private static void AutoriserAjoutRadicalDossierEnModeDossier(CompteEmpruntSaisieVisuel radical, IObjectProvider contexte, out BusinessResult br)
        {
            br = new BusinessResult();

            // Seul le radical dossier peut être ajouter en mode dossier
            //ALM 57115
            if (!Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.CreationRadicalPC.Value)
            {
                // The refusal replaces br. The étalon test below still adds to that same result.
                RenvoyerErreurAjoutInterdit(radical, out br);
            }

            // Message d'information comme quoi l'on n'est rattaché à un étalon, donc des compte vont sans doute être écrasé lors du prochain calage étalon
            if (contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEtalonEmpruntContratPresActif)
            {
                // Ajout au BR de violation
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.AjoutRadicalInterditEtalonAttache, BusinessViolationLevel.Error,
                    EmpruntsErrorsCodes.AjoutRadicalInterditEtalonAttache);
            }
        }

        /// <summary>
        /// Méthode d'autorisation d'ajout d'un radical étalon en mode dossier
        /// </summary>
        private static void AutoriserAjoutRadicalEtalonEnModeDossier(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // Seul le radical dossier peut être ajouté en mode dossier
            RenvoyerErreurAjoutInterdit(radical, out br);
        }

        /// <summary>
        /// Méthode d'autorisation d'ajout d'un radical standard en mode dossier
        /// </summary>
        private static void AutoriserAjoutRadicalStandardEnModeDossier(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // Seul le radical dossier peut être ajouter en mode dossier
            RenvoyerErreurAjoutInterdit(radical, out br);
        }

        /// <summary>
        /// Méthode d'autorisation d'ajout d'un radical dossier en mode étalon
        /// </summary>
        private static void AutoriserAjoutRadicalDossierEnModeEtalon(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // Radical étalon peut être ajouté en mode étalon
            br = new BusinessResult();
        }

        /// <summary>
        /// Méthode d'autorisation d'ajout d'un radical standard en mode étalon
        /// </summary>
        private static void AutoriserAjoutRadicalStandardEnModeEtalon(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // Radical standard ne peut pas être ajouté en mode étalon
            RenvoyerErreurAjoutInterdit(radical, out br);
        }

        /// <summary>
        /// Méthode d'autorisation d'ajout d'un radical standard en mode standard
        /// </summary>
        private static void AutoriserAjoutRadicalStandardEnModeStandard(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // Radical standard ne peut pas être ajouté en mode standard
            RenvoyerErreurAjoutInterdit(radical, out br);
        }

        /// <summary>
        /// Méthode d'envoi d'erreur dans le cas où le mode de départ ne permet pas la modification
        /// </summary>
        private static void RenvoyerErreurModificationInterdite(CompteEmpruntSaisieVisuel compte, out BusinessResult br)
        {
            br = new BusinessResult();

            br.Violations.Add(
                BusinessErrorKindsCompta.Emprunts.ModificationCompteInterditeOrigine,
                BusinessViolationLevel.Error, EmpruntsErrorsCodes.ModificationCompteInterditeOrigine);
        }

        /// <summary>
        /// Méthode d'autorisation de modification d'un compte de niveau 1 dossier en mode dossier
        /// </summary>
        private static void AutoriserModificationCompteDossierEnModeDossier(CompteEmpruntSaisieVisuel compte, out BusinessResult br)
        {
            br = new BusinessResult();
        }

        /// <summary>
        /// Méthode d'autorisation de modification d'un radical dossier en mode dossier
        /// </summary>
        private static void AutoriserModificationRadicalDossierEnModeDossier(CompteEmpruntSaisieVisuel compte, out BusinessResult br)
        {
            br = new BusinessResult();
        }

        /// <summary>
        /// Méthode d'autorisation de modification d'un radical étalon en mode dossier
        /// </summary>
        private static void AutoriserModificationRadicalEtalonEnModeDossier(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // Renvoi d'erreur de modif impossible
            RenvoyerErreurAjoutInterdit(radical, out br);
        }

        /// <summary>
        /// Méthode d'autorisation de modification d'un radical standard en mode dossier
        /// </summary>
        private static void AutoriserModificationRadicalStandardEnModeDossier(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // Renvoi d'erreur de modif impossible
            RenvoyerErreurAjoutInterdit(radical, out br);
        }

        /// <summary>
        /// Méthode d'autorisation de modification d'un radical dossier en mode étalon
        /// </summary>
        private static void AutoriserModificationRadicalDossierEnModeEtalon(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // En mode étalon, le radical dossier peut être modifié seulement après pash en modif du radical étalon et eventuellement du radical standard
            br = new BusinessResult();
        }

        /// <summary>
        /// Méthode d'autorisation de modification d'un radical standard en mode étalon
        /// </summary>
        private static void AutoriserModificationRadicalStandardEnModeEtalon(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // Renvoi d'erreur de modif impossible
            RenvoyerErreurAjoutInterdit(radical, out br);
        }

        /// <summary>
        /// Méthode d'autorisation de modification d'un radical standard en mode standard
        /// </summary>
        private static void AutoriserModificationRadicalStandardEnModeStandard(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            //Modif compte standard ne peut pas se faire en mode standard bien qu'il est possible de modifier un compte
            RenvoyerErreurModificationInterdite(radical, out br);
        }

        /// <summary>
        /// Méthode d'envoi d'erreur dans le cas où le mode de départ ne permet pas la suppression
        /// </summary>
        private static void RenvoyerErreurSuppressionInterdite(CompteEmpruntSaisieVisuel compte, out BusinessResult br)
        {
            br = new BusinessResult();

            br.Violations.Add(
                BusinessErrorKindsCompta.Emprunts.SuppressionCompteInterditeNiveau,
                BusinessViolationLevel.Error, EmpruntsErrorsCodes.SuppressionCompteInterditeNiveau);
        }

        /// <summary>
        /// Méthode d'autorisation de suppression d'un compte de niveau 1 dossier en mode dossier
        /// </summary>
        private static void AutoriserSuppressionCompteDossierEnModeDossier(CompteEmpruntSaisieVisuel compte, out BusinessResult br)
        {
            br = new BusinessResult();

            // The service sets br through its out parameter, replacing the result created above. A
            // linked loan adds SuppressionCompteInterditeEmpruntLie to it.
            if (ServiceProviderHelper<IEmpruntService>.Instance.EstCompteEmpruntLieAEmprunt(compte.Id, out br))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.SuppressionCompteInterditeEmpruntLie,
                    BusinessViolationLevel.Error, EmpruntsErrorsCodes.SuppressionCompteInterditeEmpruntLie);
            }

        }

        /// <summary>
        /// Méthode d'autorisation de suppression d'un radical dossier en mode dossier
        /// </summary>
        private static void AutoriserSuppressionRadicalDossierEnModeDossier(CompteEmpruntSaisieVisuel compte, out BusinessResult br)
        {
            br = new BusinessResult();
        }

        /// <summary>
        /// Méthode d'autorisation de suppression d'un radical étalon en mode dossier
        /// </summary>
        private static void AutoriserSuppressionRadicalEtalonEnModeDossier(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // Renvoi d'erreur de suppression impossible
            RenvoyerErreurSuppressionInterdite(radical, out br);
        }

        /// <summary>
        /// Méthode d'autorisation de suppression d'un radical standard en mode dossier
        /// </summary>
        private static void AutoriserSuppressionRadicalStandardEnModeDossier(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // Renvoi d'erreur de suppression impossible
            RenvoyerErreurSuppressionInterdite(radical, out br);
        }

        /// <summary>
        /// Méthode d'autorisation de suppression d'un radical dossier en mode étalon
        /// </summary>
        private static void AutoriserSuppressionRadicalDossierEnModeEtalon(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // En mode étalon, le radical dossier peut être supprimé sauf s'il y a ne une correspondance avec un étalon ou standard
            br = new BusinessResult();
        }

        /// <summary>
        /// Méthode d'autorisation de suppression d'un radical standard en mode étalon
        /// </summary>
        private static void AutoriserSuppressionRadicalStandardEnModeEtalon(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            // Renvoi d'erreur de suppression impossible
            RenvoyerErreurSuppressionInterdite(radical, out br);
        }

        /// <summary>
        /// Méthode d'autorisation de suppression d'un radical standard en mode standard
        /// </summary>
        private static void AutoriserSuppressionRadicalStandardEnModeStandard(CompteEmpruntSaisieVisuel radical, out BusinessResult br)
        {
            //Suppression compte standard ne peut pas se faire en mode standard bien qu'il est possible de modifier un compte
            RenvoyerErreurSuppressionInterdite(radical, out br);
        }

        /// <summary>
        /// Méthode de recherche d'un compte d'une liste à partir de l'id
        /// </summary>
        private static CompteEmpruntSaisieVisuel RechercherCompteDansListeAPartirId(EntityCollection<CompteEmpruntSaisieVisuel> listeCompte, Guid id)
        {
            // Linear scan: the first account with this id, or null when none matches.
            foreach (CompteEmpruntSaisieVisuel compte in listeCompte)
            {
                if (compte.Id.Equals(id))
                {
                    return compte;
                }
            }
            return null;
        }

        /// <summary>
        /// Méthode de vérification que le compte n'appartient pas à un radical non contrôlé des préférences
        /// </summary>
        private static void  VerifierCompteAppartientARadicauxNonControles(string compte,
            Dictionary<string, Guid> radicauxDossier, 
            Dictionary<string, Guid> radicauxEtalon,
            Dictionary<string, Guid> radicauxStandards,
            IObjectProvider contexte, out BusinessResult br)
        {
            // Initialisation du BR
            br = new BusinessResult();

            // recherche du radical le plus proche
            KeyValuePair<string, Guid>? radicalLePlusProcheBrut = ConsultationModuleRules
                 .RechercherRadicalCompteLePlusProche(compte, 
                     contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, 
                     radicauxDossier, radicauxEtalon, radicauxStandards,
                     out EnumRadicalOrigine origine, out BusinessResult brRecherche);

            // br was just created, so only the presence of a nearest radical decides. The search
            // result stays in brRecherche and is not checked.
            if (!br.HasViolations() && radicalLePlusProcheBrut.HasValue)
            {
                // Récupération des radicaux contenu dans les préférences en ne prennant que les radicaux
                List<string> listeRadicauxAControler = new List<string>();
                // No preference value means no radical is excluded.
                if (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.ListeRadicalNonControle != null)
                {
                    // Several excluded radicals are separated by ';'. Example: "164;168" gives
                    // "164" and "168". Without ';' the whole value is one radical.
                    if (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.ListeRadicalNonControle.IndexOf(";", StringComparison.Ordinal) >= 0)
                    {
                        listeRadicauxAControler.AddRange(Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.ListeRadicalNonControle.Split(new[] { ';' }));
                    }
                    else
                    {
                        listeRadicauxAControler.Add(Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.ListeRadicalNonControle);
                    }
                }

                // Exact, case-sensitive match against the nearest radical key. Parts are not
                // trimmed, so "164; 168" does not exclude "168".
                if (listeRadicauxAControler.Where(element => element.Equals(radicalLePlusProcheBrut.Value.Key)).Any())
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CreationCompteAppartientRadicalNonControlePreferences,
                        BusinessViolationLevel.Error, EmpruntsErrorsCodes.CreationCompteAppartientRadicalNonControlePreferences);
                }
            }
        }

        #endregion
    }
}
