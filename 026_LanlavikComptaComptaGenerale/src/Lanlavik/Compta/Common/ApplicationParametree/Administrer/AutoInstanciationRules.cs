namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;

    /// <summary>
    /// Méthodes métiers pour un <see cref="AutoInstanciation"/>.
    /// </summary>
    public static class AutoInstanciationRules
    {
        /// <summary>
        /// Vérifie la formule de condition d'un <see cref="AutoInstanciation"/>.
        /// </summary>
        /// <param name="formule">Formule à vérifier.</param>
        /// <param name="paramAutoInstanciation">Paramètre d'auto-instanciation concerné par la verification.</param>
        /// <param name="fournisseurDonnee">Repository des définitions de données.</param>
        /// <returns>Une <see cref="BusinessResult"/> vierge en cas de succès, une <see cref="BusinessResult"/> contenant les erreurs sinon.</returns>
        public static BusinessResult VerifierFormuleCondition(DonneeFormule formule, ParamAutoInstanciation paramAutoInstanciation, Func<Guid, BusinessResult<DonneeDefinition>> fournisseurDonnee)
        {
            // With a divisor of 1 the modulo is zero only for whole numbers, so a constant such as
            // 3 passes and 2.5 fails.
            const int Diviseur = 1;
            BusinessResult result = new BusinessResult();
            bool formuleConditionOK = false;
            // A condition without a compiled expression is accepted with no error.
            if (formule.ExpressionCompilee != null)
            {
                // la formule est valide si elle est une constante entière, une donnée booléenne ou un noeud de type classe, nuple ou condition
                NoeudConstant noeudConstant = formule.ExpressionCompilee as NoeudConstant;
                if (noeudConstant != null)
                {
                    // A constant that is not a decimal, for example a string, leaves the condition
                    // marked as incorrect.
                    decimal? valeurConstant = noeudConstant.Valeur as decimal?;
                    if (valeurConstant.HasValue)
                    {
                        decimal? resultatModulo = valeurConstant % Diviseur;
                        formuleConditionOK = resultatModulo == 0;
                    }
                }
                else if (formule.ExpressionCompilee is NoeudDonneeSaisie || formule.ExpressionCompilee is NoeudDonneeCalculee)
                {
                    // Entered and calculated data both derive from NoeudDonnee, so the cast holds
                    // for either branch.
                    BusinessResult<DonneeDefinition> definitionDonneeResult = fournisseurDonnee((formule.ExpressionCompilee as NoeudDonnee).Id);
                    result.Merge(definitionDonneeResult);
                    // When the lookup fails its errors are merged and the condition is also
                    // reported as incorrect.
                    formuleConditionOK = result.IsSuccess && definitionDonneeResult.Value.TypeDonnee == EnumTypeDonnee.Bool;
                }
                else if (formule.ExpressionCompilee.TypeNoeud == EnumTypeDonnee.InstanceClasseMetier || formule.ExpressionCompilee.TypeNoeud == EnumTypeDonnee.InstanceNuple || formule.ExpressionCompilee.TypeNoeud == EnumTypeDonnee.Condition)
                {
                    formuleConditionOK = true;
                }

                // The error is attached to the parameter's stored condition expression, not to the
                // formula passed in.
                if (!formuleConditionOK)
                {
                    result.AddError<string>(
                        () => paramAutoInstanciation.ConditionDonneeFormule.ExpressionMetier,
                        BusinessErrorKindsApplicationParametree.FormuleConditionIncorrecte,
                        BusinessErrorResApplicationParametree.AutoInstanciation.FormuleConditionIncorrecte);
                }

                // Vérification pas de mappage contexte ou DP dans condition résumée
                if (result.IsSuccess && formule.ExpressionCompilee is INoeudMappage)
                {
                    // Checked only once the type is accepted, so a mapping node never gets both
                    // errors at once.
                    result.AddError<string>(
                        () => paramAutoInstanciation.ConditionDonneeFormule.ExpressionMetier,
                        BusinessErrorKindsApplicationParametree.FormuleConditionNiContexteNiDP,
                        BusinessErrorResApplicationParametree.AutoInstanciation.FormuleConditionNiContexteNiDP);
                }
            }

            return result;
        }

        /// <summary>
        /// Vérifie la formule de chemin d'un <see cref="AutoInstanciation"/>.
        /// </summary>
        /// <param name="formule">Formule à vérifier.</param>
        /// <param name="autoInstanciation">Auto-instanciation concernée par la verification.</param>
        /// <param name="paramAutoInstanciation">Paramètre d'auto-instanciation concerné par la verification.</param>
        /// <param name="fournisseurClasseMetier">Repository des classe métiers.</param>
        /// <param name="fournisseurRelationClasseMetier">Repository des relation classe métiers.</param>
        /// <returns>Une <see cref="BusinessResult{TValue}"/> contenant l'id de la classe metier ciblée et celle de la classe declencheuse, <see cref="BusinessResult"/> contenant les erreurs sinon.</returns>
        public static BusinessResult<Tuple<Guid?, Guid>> VerifierFormuleChemin(DonneeFormule formule, AutoInstanciation autoInstanciation, ParamAutoInstanciation paramAutoInstanciation, Func<Guid, BusinessResult<ClasseMetier>> fournisseurClasseMetier, Func<Guid, BusinessResult<RelationClasseMetierPourUtilisation>> fournisseurRelationClasseMetier)
        {
            BusinessResult<Tuple<Guid?, Guid>> result = new BusinessResult<Tuple<Guid?, Guid>>();
            // When the path expression text is unchanged, nothing is checked and the value stays
            // null; callers must handle a missing tuple.
            if (!string.Equals(paramAutoInstanciation.CheminDonneeFormule.ExpressionMetier, formule.ExpressionMetier))
            {
                Guid? classeMetierDeclencheurId = null;
                Guid classeMetierCibleId = Guid.Empty;
                // noeudOK is set for a class instance, a relation instance, or a bare relation;
                // any other root leads to the incorrect class error.
                NoeudInstanceClasseOuNuple noeudOK = null; // Attention le noeud OK est soit une NoeudInstanceClasseMetier soit un NoeudInstanceClasseParRelation si un II avec un MC à modifier sinon null !
                NoeudInstanceClasseParRelation noeudInstanceClasseParRelation = formule.ExpressionCompilee as NoeudInstanceClasseParRelation;
                NoeudInstanceClasseMetier noeudInstanceClasseMetier = formule.ExpressionCompilee as NoeudInstanceClasseMetier;
                if (noeudInstanceClasseMetier == null)
                {
                    // La formule est une relation
                    if (noeudInstanceClasseParRelation == null)
                    {
                        NoeudRelationClasseMetier noeudRelationClasseMetier = formule.ExpressionCompilee as NoeudRelationClasseMetier;
                        if (noeudRelationClasseMetier != null)
                        {
                            // A bare relation is wrapped in a relation instance so that the
                            // compilation stack and target lookup treat both forms alike.
                            noeudInstanceClasseParRelation = new NoeudInstanceClasseParRelation() { NoeudRelation = noeudRelationClasseMetier };
                            noeudOK = noeudInstanceClasseParRelation;
                        }
                    }
                    else
                    {
                        noeudOK = noeudInstanceClasseParRelation;
                    }
                }
                else
                {
                    noeudOK = noeudInstanceClasseMetier;
                }

                if (noeudOK != null)
                {
                    List<NoeudInstanceClasseOuNuple> pileCompilation = NoeudRules.ConstruirePileCompilation(noeudOK);

                    // verification des valeurs de noeuds de la pile
                    result.Merge(VerifierFormuleChemin(pileCompilation, paramAutoInstanciation));
                    if (result.IsSuccess)
                    {
                        if (noeudInstanceClasseMetier == null)
                        {
                            // For a relation path the first stack entry is the triggering class
                            // and the relation's child class is the target.
                            classeMetierDeclencheurId = pileCompilation[0].Id;
                            BusinessResult<RelationClasseMetierPourUtilisation> relationClasseMetierResult = fournisseurRelationClasseMetier(noeudInstanceClasseParRelation.NoeudRelation.Id);
                            result.Merge(relationClasseMetierResult);
                            if (result.IsSuccess)
                            {
                                classeMetierCibleId = relationClasseMetierResult.Value.ClasseMetierEnfantId;
                            }
                        }
                        else
                        {
                            // Le noeud n'est pas une relation mais une classe metier.
                            classeMetierDeclencheurId = null;
                            // A path made of a class alone has no triggering class, which is why
                            // the first tuple item is nullable.
                            classeMetierCibleId = noeudInstanceClasseMetier.Id;
                        }
                    }
                }
                else
                {
                    result.AddError<string>(
                        () => paramAutoInstanciation.CheminDonneeFormule.ExpressionMetier,
                        BusinessErrorKindsApplicationParametree.FormuleCheminIncorrecteClasse,
                        BusinessErrorResApplicationParametree.AutoInstanciation.FormuleCheminIncorrecteClasse);
                }

                // Test si ClasseMetierCible est tête de classe de relation ayant un context et que la classe, on ne veut pas déclencher un II avec modif MC
                if (result.IsSuccess)
                {
                    // If an earlier step failed this is skipped, and the target id may still be
                    // Guid.Empty.
                    BusinessResult<ClasseMetier> classeMetierResult = fournisseurClasseMetier(classeMetierCibleId);
                    result.Merge(classeMetierResult);
                    if (result.IsSuccess && classeMetierResult.Value != null)
                    {
                        // A target with a mapping type can only be reached through a relation from
                        // a parent; a bare class path here is rejected.
                        if (classeMetierResult.Value.TypeClasseMappage.HasValue && noeudInstanceClasseMetier != null)
                        {
                            result.AddError<string>(
                                () => paramAutoInstanciation.CheminDonneeFormule.ExpressionMetier,
                                BusinessErrorKindsApplicationParametree.ClasseMetierCibleContexteOuDPCheminSansParent,
                                BusinessErrorResApplicationParametree.AutoInstanciation.ClasseMetierCibleContexteOuDPCheminSansParent);
                        }
                        else if (classeMetierResult.Value.EstEtalon)
                        {
                            result.AddError<string>(
                            () => paramAutoInstanciation.CheminDonneeFormule.ExpressionMetier,
                                BusinessErrorKindsApplicationParametree.ClasseMetierDeclencheeEtalonInterdit,
                                BusinessErrorResApplicationParametree.AutoInstanciation.ClasseMetierDeclencheeEtalonInterdit);
                        }
                    }
                }

                // Les tests suivants concernent la classe metier cible ET la classe metier declencheuse stockées dans la BDD/Entité (pas au sens du param mais au sens des données stockées)
                if (result.IsSuccess)
                {
                    // Once delivered, the stored target and trigger classes are frozen, whatever
                    // the parameter being edited.
                    if (autoInstanciation.EstLivre)
                    {
                        // Interdiction de changer la valeur stockée en BD/Entité
                        if (!GuidHelper.IsEqual(autoInstanciation.ClasseMetierId, classeMetierCibleId))
                        {
                            result.AddError<string>(
                                () => paramAutoInstanciation.CheminDonneeFormule.ExpressionMetier,
                                BusinessErrorKindsApplicationParametree.ClasseMetierDeclencheeNonModifiableSiLivre,
                                BusinessErrorResApplicationParametree.AutoInstanciation.ClasseMetierDeclencheeNonModifiableSiLivre);
                        }

                        // Interdiction de changer la valeur stockée en BD/Entité
                        if (!GuidHelper.IsEqual(autoInstanciation.ClasseMetierDeclencheurId, classeMetierDeclencheurId))
                        {
                            result.AddError<string>(
                                () => paramAutoInstanciation.CheminDonneeFormule.ExpressionMetier,
                                BusinessErrorKindsApplicationParametree.ClasseMetierDeclencheuseNonModifiableSiLivre,
                                BusinessErrorResApplicationParametree.AutoInstanciation.ClasseMetierDeclencheuseNonModifiableSiLivre);
                        }
                    }
                    else
                    {
                        // Le livre a des parametres multiples (dates effets differentes), le changement de classe est interdit
                        if (autoInstanciation.ListeParamAutoInstanciation.Count > 1)
                        {
                            // With several parameters (different start dates) all must share the
                            // same classes, so a change from any of them is refused.
                            if (!GuidHelper.IsEqual(autoInstanciation.ClasseMetierId, classeMetierCibleId))
                            {
                                result.AddError<string>(
                                    () => paramAutoInstanciation.CheminDonneeFormule.ExpressionMetier,
                                    BusinessErrorKindsApplicationParametree.ClasseMetierDeclencheeChangeEntreParam,
                                    BusinessErrorResApplicationParametree.AutoInstanciation.ClasseMetierDeclencheeChangeEntreParam);
                            }

                            if (!GuidHelper.IsEqual(autoInstanciation.ClasseMetierDeclencheurId, classeMetierDeclencheurId))
                            {
                                result.AddError<string>(
                                    () => paramAutoInstanciation.CheminDonneeFormule.ExpressionMetier,
                                    BusinessErrorKindsApplicationParametree.ClasseMetierDeclencheuseChangeEntreParam,
                                    BusinessErrorResApplicationParametree.AutoInstanciation.ClasseMetierDeclencheuseChangeEntreParam);
                            }
                        }
                    }
                }

                // The tuple is set even when errors were added, so it holds whatever ids were
                // reached before the failure.
                result.Value = Tuple.Create(classeMetierDeclencheurId, classeMetierCibleId);
            }

            return result;
        }

        /// <summary>
        /// Vérifie la formule de chemin d'un <see cref="ParamAutoInstanciation"/>.
        /// </summary>
        /// <param name="pileCompilation">Pile de compilation de la formule.</param>
        /// <param name="pai">Paramètre en cours.</param>
        /// <returns>Le résultat de vérification.</returns>
        private static BusinessResult VerifierFormuleChemin(List<NoeudInstanceClasseOuNuple> pileCompilation, ParamAutoInstanciation pai)
        {
            BusinessResult result = new BusinessResult();
            int i = 0;

            // Est-ce la derniere expression (cible et pas declencheuse) ?
            foreach (NoeudInstanceClasseOuNuple noeud in pileCompilation)
            {
                // i is 1-based, so i == 1 is the first level and i == Count the last.
                i++;

                // vérif la présence d'un critère de sélection : interdit au premier et au dernier niveau
                if (NoeudContientCritereSelection(noeud))
                {
                    // A selection criterion is allowed only on intermediate levels; a one-level
                    // path therefore always rejects it.
                    if (i == pileCompilation.Count || i == 1)
                    {
                        result.AddError<string>(
                            () => pai.CheminDonneeFormule.ExpressionMetier,
                            BusinessErrorKindsApplicationParametree.FormuleCheminIncorrecteCritere,
                            BusinessErrorResApplicationParametree.AutoInstanciation.FormuleCheminIncorrecteCritere);
                        // Each check stops at the first error, so at most one path error is
                        // reported.
                        break;
                    }
                }

                // il doit y avoir soit des noeuds de classe soit des noeuds de relation
                NoeudInstanceClasseMetier noeudInstance = noeud as NoeudInstanceClasseMetier;
                NoeudInstanceClasseParRelation noeudInstanceParRelation = noeud as NoeudInstanceClasseParRelation;
                if (noeudInstance == null && noeudInstanceParRelation == null)
                {
                    result.AddError<string>(
                        () => pai.CheminDonneeFormule.ExpressionMetier,
                        BusinessErrorKindsApplicationParametree.FormuleCheminIncorrecteTypeNoeud,
                        BusinessErrorResApplicationParametree.AutoInstanciation.FormuleCheminIncorrecteTypeNoeud);
                    break;
                }
                else
                {
                    // si noeud relation alors pas de relation inverse
                    if (noeudInstanceParRelation != null &&
                        noeudInstanceParRelation.NoeudRelation is NoeudRelationClasseMetier noeudRelationClasseMetier)
                    {
                        // Inverse relations are refused at any level of the path.
                        if (noeudRelationClasseMetier.EstRelationInverse)
                        {
                            result.AddError<string>(
                                () => pai.CheminDonneeFormule.ExpressionMetier,
                                BusinessErrorKindsApplicationParametree.FormuleCheminIncorrecteRelationInverse,
                                BusinessErrorResApplicationParametree.AutoInstanciation.FormuleCheminIncorrecteRelationInverse);
                            break;
                        }
                        else if (noeudRelationClasseMetier.EstRelationFiltree && i == pileCompilation.Count)
                        {
                            result.AddError<string>(
                                () => pai.CheminDonneeFormule.ExpressionMetier,
                                BusinessErrorKindsApplicationParametree.FormuleCheminIncorrecteRelationFiltree,
                                BusinessErrorResApplicationParametree.AutoInstanciation.FormuleCheminIncorrecteRelationFiltree);
                            break;
                        }
                    }
                }
            }

            return result;
        }

        private static bool NoeudContientCritereSelection(NoeudInstanceClasseOuNuple noeudInstance)
        {
            if (noeudInstance != null)
            {
                // The list from ObtenirListeManipulations only acts as a null guard; the loop
                // reads ListeManipulationInstances on the node itself.
                List<Noeud> listeManipulations = NoeudRules.ObtenirListeManipulations(noeudInstance);
                if (listeManipulations != null)
                {
                    foreach (Noeud noeud in noeudInstance.ListeManipulationInstances)
                    {
                        if (noeud.TypeNoeud == EnumTypeDonnee.Operateur)
                        {
                            // Only the unary VariableEstLivre operator counts as a selection
                            // criterion; other operators are ignored.
                            if (noeud is NoeudUnaire noeudUnaire
                                && noeudUnaire.Operateur == EnumOperateurUnaire.VariableEstLivre)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// A partir d'une liste de paramètres d'auto-instanciation, construit un dictionnaire contenant une liste de paramètres d'auto-instanciation actifs par date
        /// </summary>
        /// <param name="listeARepartir">Liste des auto-instanciations dont on doit extraire la liste de parametre pour les repartir par date</param>
        /// <returns>Dictionnaire contenant les paramètres actifs à chaque date (date de début d'application)</returns>
        public static Dictionary<DateTime, List<ParamAutoInstanciation>> RepartirListeParamAutoInstanciationParPlageApplication(List<AutoInstanciation> listeARepartir)
        {
            Dictionary<DateTime, List<ParamAutoInstanciation>> retour = new Dictionary<DateTime, List<ParamAutoInstanciation>>();
            // Every distinct start date across all auto-instanciations becomes a key; a null date
            // maps to DateTime.MinValue.
            IEnumerable<DateTime?> datesDebutApplicationDistinctes = listeARepartir.SelectMany(ai => ai.ListeParamAutoInstanciation).Select(pai => pai.DateDebutApplication).Distinct();

            // OrderBy puts null before any date, so the MinValue key is filled first.
            foreach (DateTime? dateDebutApplication in datesDebutApplicationDistinctes.OrderBy(d => d))
            {
                List<ParamAutoInstanciation> parametrageActifALaDate = new List<ParamAutoInstanciation>();
                retour[dateDebutApplication ?? DateTime.MinValue] = parametrageActifALaDate;
                foreach (AutoInstanciation ai in listeARepartir)
                {
                    // Tri par ordre décroissant des dates de début d'application. On prend le premier paramètrage valide (sa date de début d'application doit être inférieure ou égale à la date recherchée)
                    parametrageActifALaDate.Add(ai.ListeParamAutoInstanciation.OrderByDescending(pai => pai.DateDebutApplication)
                        .FirstOrDefault(pai => (pai.DateDebutApplication ?? DateTime.MinValue).IsLessThanOrEqualTo(dateDebutApplication ?? DateTime.MinValue, DateComparisonType.DateOnly)));
                }
            }

            return retour;
        }
    }
}
