using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using System.Linq.Expressions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Classe regroupant differentes regles appliquées aux activites
    /// </summary>
    public static class ActiviteRules
    {
        /// <summary>
        /// La taille par defaut du libellé d'une activite.
        /// </summary>
        public static readonly int TAILLELIBELLE = 40;

        /// <summary>
        /// Verifier suppression de l'activité.
        /// </summary>
        /// <param name="activite"></param>
        /// <param name="listeActivite"></param>
        /// <returns></returns>
        public static bool VerifierSuppressionActivite(IActivite activite, IEnumerable<IActivite> listeActivite)
        {
            bool activiteIsUtilise = false;
            if (listeActivite != null)
            {
                // The result is true when at least one activity in the list has a group line
                // pointing at this activity, and false when none does. A null list skips the
                // search and returns true.
                activiteIsUtilise = listeActivite.Where(a => a.ListeLigneGroupeActivite != null && a.ListeLigneGroupeActivite.Exists(l => l.ActiviteId.Equals(activite.Id))).IsEmpty();
            }
            return !activiteIsUtilise;
        }

        /// <summary>
        /// Controle de l'uniciteé du code activité
        /// </summary>
        /// <param name="listeActivite"></param>
        /// <param name="codeActivite"></param>
        public static BusinessResult ControlerUniciteCodeActivite(ICodeActivite codeActivite, IEnumerable<IActivite> listeActivite)
        {
            if (null == codeActivite)
            {
                throw new ArgumentNullException("codeActivite");
            }

            if (null == listeActivite)
            {
                throw new ArgumentNullException("listeActivite");
            }

            BusinessResult result = new BusinessResult();

            // Uniqueness means no activity in the list has an equal code. The error message shows
            // the assembled code.
            if (Rechercher(codeActivite, listeActivite) != null)
            {
                result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Activites.CreationActiviteUniciteCode, 
                    BusinessErrorResCompta.Analytique.Parametrages.Activites.CreationActiviteUniciteCode,
                    CodeActiviteRules.AssemblerCodeActivite(codeActivite));
            }
            return result;
        }

        /// <summary>
        /// Controle l'activité (
        /// </summary>
        /// <param name="activite"></param>
        /// <returns></returns>
        public static BusinessResult ControlerActivite(IActivite activite)
        {
            if (null == activite)
            {
                throw new ArgumentNullException("activite");
            }

            var result = new BusinessResult();

            // verif obligatoire du code activité.
            var resultCodeActivite = ControlerCodeActivite(activite.CodeActivite);
            result.Merge(resultCodeActivite);
            // The label is checked only when the code is valid, so an activity with a bad code
            // gets code errors only.
            if (resultCodeActivite.IsSuccess && String.IsNullOrEmpty(activite.Libelle))
            {
                result.AddError(() => activite.Libelle, BusinessErrorKindsCompta.Analytique.Parametrages.Activites.LibelleActiviteObligatoire,
                    BusinessErrorResCompta.Analytique.Parametrages.Activites.LibelleActiviteObligatoire);
            }

            return result;
        }

        /// <summary>
        /// Controle ligne d'un groupe d'activité
        /// </summary>
        /// <param name="ligneGroupeActivite"></param>
        /// <returns></returns>
        public static BusinessResult ControlerLigneGroupeActivite(LigneGroupeActivite ligneGroupeActivite)
        {
            if (null == ligneGroupeActivite)
            {
                throw new ArgumentNullException("ligneGroupeActivite");
            }

            var result = new BusinessResult();
            var resultCodeActivite = ControlerCodeActivite(ligneGroupeActivite.RadicalCodeActivite);
            result.Merge(resultCodeActivite);

            return result;
        }

        /// <summary>
        /// Controle que le code activité est valide
        /// </summary>
        /// <param name="codeActivite"></param>
        public static BusinessResult ControlerCodeActivite(ICodeActivite codeActivite)
        {
            if (null == codeActivite)
            {
                throw new ArgumentNullException("codeActivite");
            }

            var result = new BusinessResult();
            
            if (String.IsNullOrEmpty(codeActivite.Code))
            {
                result.AddError(() => codeActivite.Code, BusinessErrorKindsCompta.Analytique.Parametrages.Activites.CodeActiviteObligatoire,
                    BusinessErrorResCompta.Analytique.Parametrages.Activites.CodeActiviteObligatoire);
            }
            else if (codeActivite.Code.Contains(".") || (!string.IsNullOrEmpty(codeActivite.Decoupe) && codeActivite.Decoupe.Contains(".")))
            {
                result.AddError(() => codeActivite.Code, COBusinessErrorKinds.DonneeIncorrecte,
                    "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Erreurs.CodeActiviteOuDecoupeAvecPointInterdit");
            }
            
            return result;
        }

        /// <summary>
        /// Controle que le code activité est valide dans le cas d'un stringspécifique de code activité
        /// </summary>
        /// <param name="codeActivite">Le string du code Activité contenant l'éventuel séparateur de code--> si on passe par un controle spécifique pour pouvoir saisire le pointeur dans le code activité pour la validation en cours de saisie.</param>
        public static BusinessResult ControlerCodeActivite(string codeActivite)
        {
            var result = new BusinessResult();

            if (String.IsNullOrEmpty(codeActivite))
            {
                result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Activites.CodeActiviteObligatoire,
                    BusinessErrorResCompta.Analytique.Parametrages.Activites.CodeActiviteObligatoire);
            }

            return result;
        }
        
        /// <summary>
        /// Controle la quantite associée lorsque l'on cree une activite quantite.
        /// </summary>
        /// <param name="activite">Activité sur laquelle on veut associée la quantité.</param>
        /// <param name="quantiteId">Quantité que l'on veut associ)er</param>
        /// <param name="activiteQuantiteEstDejaPresente">Indique si l'activiteQuantite pour laquelle, on fait le controle est déjà présente dans l'activité.
        /// </param>
        public static BusinessResult ControlerQuantiteAssociee(IActivite activite, Guid quantiteId, bool activiteQuantiteEstDejaPresente)
        {
            if (null == activite)
            {
                throw new ArgumentNullException("activite");
            }

            var result = new BusinessResult();

            // An empty Guid counts as no quantity chosen, so the duplicate check is never reached
            // for it.
            if (GuidHelper.IsNullOrEmpty(quantiteId))
            {
                if (GuidHelper.IsNullOrEmpty(quantiteId))
                {
                    result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Activites.QuantiteActiviteObligatoire,
                        BusinessErrorResCompta.Analytique.Parametrages.Activites.QuantiteActiviteObligatoire);
                }
            }
            else
            {
                // The activity's quantity list must not be null here. Initialiser and the
                // duplication paths always set it to a list.
                var listeQuantitesId =
                    activite.ListeActiviteQuantite.Where(aq => aq.QuantiteId.Equals(quantiteId));
                //Controle d'un doublon.
                if ((listeQuantitesId.HasOnlyOneElement() && !activiteQuantiteEstDejaPresente) ||
                    (listeQuantitesId.HasMoreOneElement() && activiteQuantiteEstDejaPresente))
                {
                    result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Activites.AssociationQuantiteActiviteDoublon,
                        BusinessErrorResCompta.Analytique.Parametrages.Activites.AssociationQuantiteActiviteDoublon);

                }
            }

            return result;
        }

        /// <summary>
        /// Controle de l'activite Quantite
        /// </summary>
        /// <param name="activite"></param>
        /// <param name="activiteQuantite"></param>
        /// <param name="activiteQuantiteEstDejaPresente">Indique si l'activiteQuantite sur lequel on fait le controle est déjà présente dans l'activité.</param>
        /// <returns></returns>
        public static BusinessResult ControlerActiviteQuantite(IActivite activite, ActiviteQuantite activiteQuantite, bool activiteQuantiteEstDejaPresente)
        {
            if (activiteQuantite == null)
            {
                throw new ArgumentNullException("activiteQuantite");
            }

            var result = new BusinessResult();

            // The violations are re-attached to the QuantiteId property so the error shows on that
            // field. Their kind and message stay unchanged.
            foreach (BusinessViolation bv in ControlerQuantiteAssociee(activite, activiteQuantite.QuantiteId, activiteQuantiteEstDejaPresente).Violations)
            {
                result.AddError(() => activiteQuantite.QuantiteId, bv.ErrorKind, bv.Message);
            }

            return result;
        }

        /// <summary>
        /// Controle de la ligne d'un groupe d'activités
        /// </summary>
        /// <param name="activite"></param>
        /// <param name="ligneGroupeActivite"></param>
        /// <returns></returns>
        public static BusinessResult ControlerLigneGroupeActivite(IActivite activite, LigneGroupeActivite ligneGroupeActivite)
        {
            if (ligneGroupeActivite == null)
            {
                throw new ArgumentNullException("ligneGroupeActivite");
            }

            var result = new BusinessResult();
            var resultCodeActivite = ControlerCodeActivite(ligneGroupeActivite.RadicalCodeActivite);
            result.Merge(resultCodeActivite);
            return result;
        }

        /// <summary>
        /// Initialisation d'une activité.
        /// </summary>
        /// <param name="activite">Activité à initaliser.</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id Exercice</param>
        public static void Initialiser(IActivite activite, Guid dossierId, Guid exerciceId, Axe axeAnalytique)
        {
            // Only the axis is checked. A null activite fails on the first property assignment.
            if (null == axeAnalytique)
            {
                throw new ArgumentNullException("axeAnalytique", "L'axe analytique doit être renseigné");
            }

            activite.Id = Guid.NewGuid();
            activite.DossierId = dossierId;
            activite.ExerciceId = exerciceId;
            activite.AxeAnalytiqueId = axeAnalytique.Id;
            // The code starts empty, and both line lists start as empty lists, not null.
            activite.CodeActivite = new CodeActivite();
            activite.ListeActiviteQuantite = new List<ActiviteQuantite>();
            activite.ListeLigneGroupeActivite = new List<LigneGroupeActivite>();
            // The structure flag comes from the axis. A new activity always starts assignable.
            activite.EstStructure = axeAnalytique.EstStructure;
            activite.EstAffectable = true;

        }

        /// <summary>
        /// Recherche sur le codeActivité.
        /// </summary>
        /// <param name="codeActivite"></param>
        /// <param name="listeActivite"></param>
        /// <returns></returns>
        public static T Rechercher<T>(ICodeActivite codeActivite, IEnumerable<T> listeActivite)
            where T : IActivite
        {
            if (null == codeActivite)
            {
                throw new ArgumentNullException("codeActivite");
            }

            if (null == listeActivite)
            {
                throw new ArgumentNullException("listeActivite");
            }

            // The first activity whose code equals the searched one wins. If none matches,
            // default(T) is returned, which is null for reference types.
            var activites = listeActivite.Where(a => CodeActiviteRules.AreEquals(a.CodeActivite, codeActivite));

            T activite = activites.FirstOrDefault();

            return activite;

        }

        /// <summary>
        /// Controle de l'ajout d'une activite dans le groupe
        /// </summary>
        /// <param name="activiteGroupe">Activité sur laquelle on veut ajouter un groupe d'activité : </param>
        /// <param name="proposedActivite">Activité que l'on souhaite ajouté au groupe d'activité</param>
        /// <returns></returns>
        public static BusinessResult ControlerAjoutActiviteDansGroupe(this IActivite activiteGroupe, IActivite proposedActivite)
        {
            var result = new BusinessResult();

            // Si on est en ajout de ligne la proposed activité n'a pas de code
            if (proposedActivite != null)
            {
                // The activity cannot go into its own group, nor into one whose code is above or
                // below its own in the tree.
                if (EstSurOuSousActivite(activiteGroupe, proposedActivite))
                {
                    result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Activites.AjoutActiviteDansSonPropreGroupe,
                        BusinessErrorResCompta.Analytique.Parametrages.Activites.AjoutActiviteDansSonPropreGroupe, CodeActiviteRules.AssemblerCodeActivite(proposedActivite.CodeActivite));
                }
                else
                {
                    // Each existing line adds its own error when it overlaps, so one proposal can
                    // produce several errors.
                    foreach (LigneGroupeActivite ligneGA in activiteGroupe.ListeLigneGroupeActivite)
                    {
                        if (ligneGA.RadicalCodeActivite != null && !String.IsNullOrEmpty(ligneGA.RadicalCodeActivite.Code))
                        {
                            // The radical code is wrapped in a temporary Activite so the same tree
                            // check can compare it. Lines with no radical or an empty code are
                            // skipped.
                            if (EstSurOuSousActivite(new Activite { CodeActivite = ligneGA.RadicalCodeActivite }, proposedActivite))
                            {
                                result.AddError(BusinessErrorKindsCompta.Analytique.Parametrages.Activites.AjoutActiviteDejaPresenteDansGroupe,
                        BusinessErrorResCompta.Analytique.Parametrages.Activites.AjoutActiviteDejaPresenteDansGroupe, CodeActiviteRules.AssemblerCodeActivite(activiteGroupe.CodeActivite), CodeActiviteRules.AssemblerCodeActivite(proposedActivite.CodeActivite));
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Vérifie que le code d'une activité n'est pas surchargé ou sousChargé par un autre code d'activité
        /// </summary>
        /// <param name="activite1"></param>
        /// <param name="activite2"></param>
        /// <returns>true si le code contient le début de l'autre code</returns>
        public static bool EstSurOuSousActivite(IActivite activite1, IActivite activite2)
        {
            // True when the codes are equal or when either activity is a descendant of the other,
            // so the argument order does not matter.
            if (CodeActiviteRules.AreEquals(activite1.CodeActivite, activite2.CodeActivite)
                || ActiviteRules.EstSousActivite(activite2, activite1)
                || ActiviteRules.EstSurActivite(activite2, activite1))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Valorisation de l'activité de l'exercice N-1
        /// </summary>
        /// <param name="activiteN1">Activité N-1</param>
        /// <param name="activiteN">Activité N</param>
        /// <param name="dossierId">Id dossier</param>
        /// <param name="exerciceN1Id">Id de l'exercice N-1</param>
        /// <param name="axeN1Id">Id de l'axe N-1</param>
        /// <returns>Retourne l'activité N valorisée avec les données de l'activite N-1 si elle existe</returns>
        public static Activite ValoriserActiviteN1(Activite activiteN1, Activite activiteN, Guid dossierId, Guid exerciceN1Id, Guid axeN1Id)
        {
            Activite result = new Activite();

            // The N activity is copied without quantities or group lines. Its identity fields are
            // then overwritten, so only the code, label and flags carry over.
            ActiviteRules.Dupliquer(result, activiteN, activiteN.Id, false, false, false, false);
            // With no N-1 activity, a new Id is created in the given dossier, exercice and axis.
            // Otherwise the copy takes the identity of the existing N-1 activity so it replaces
            // that record.
            if (null == activiteN1)
            {
                result.Id = Guid.NewGuid();
                result.DossierId = dossierId;
                result.ExerciceId = exerciceN1Id;
                result.AxeAnalytiqueId = axeN1Id;
            }
            else
            {
                result.Id = activiteN1.Id;
                result.DossierId = activiteN1.DossierId;
                result.ExerciceId = activiteN1.ExerciceId;
                result.AxeAnalytiqueId = activiteN1.AxeAnalytiqueId;
            }

            return result;
        }

        /// <summary>
        /// The copied quantities are appended to what the activity already has; nothing is removed
        /// first. Both arguments must be non-null or the call does nothing.
        /// </summary>
        public static void ReporterQuantitesActivite(IActivite activite, IActivite activiteParente, bool estRepriseValeurQuantite, bool estReprisCumulAuto)
        {
            if (activite != null && activiteParente != null)
            {
                if (activite.ListeActiviteQuantite == null)
                {
                    activite.ListeActiviteQuantite = new List<ActiviteQuantite>();
                }

                // The copies point at activite.Id, so the Id must be set before this call.
                var duplicatedItems = ReporterQuantitesActivite(activiteParente, activite.Id, estRepriseValeurQuantite, estReprisCumulAuto);
                activite.ListeActiviteQuantite.AddRange(duplicatedItems);
            }
        }

        /// <summary>
        /// Duplication des liste de quantités de l'acitivité source vers l'activité cible destination.
        /// </summary>
        /// <param name="activiteSource">Activité source de la duplication</param>
        /// <param name="activiteDestinationId">l'identifiant de l'activité destination de la duplication</param>
        public static List<ActiviteQuantite> ReporterQuantitesActivite(IActivite activiteSource, Guid activiteDestinationId, bool estRepriseValeurQuantite, bool estReprisCumulAuto)
        {
            var result = new List<ActiviteQuantite>();
            if (null != activiteSource && activiteSource.ListeActiviteQuantite != null && activiteSource.ListeActiviteQuantite.Count > 0)
            {
                ActiviteQuantite actQteDupliquee = null;
                foreach (var actQte in activiteSource.ListeActiviteQuantite)
                {
                    // Each copy keeps the source line's quantity, axis, exercice and dossier. Only
                    // the activity id changes.
                    actQteDupliquee = DupliquerActiviteQuantite(actQte, estRepriseValeurQuantite, estReprisCumulAuto, actQte.QuantiteId, activiteDestinationId, actQte.AxeId, actQte.ExerciceId, actQte.DossierId);
                    result.Add(actQteDupliquee);
                }
            }

            return result;
        }

        /// <summary>
        /// Facade de Dupliquer pour l'interface IActivite
        /// </summary>
        /// <param name="activiteSource"></param>
        /// <param name="cibleId"></param>
        /// <param name="exerciceCibleId"></param>
        /// <param name="axeCibleId"></param>
        /// <param name="dupliquerActQte"></param>
        /// <param name="estRepriseValeurQuantite"></param>
        /// <param name="estReprisCumulAuto"></param>
        /// <param name="dupliquerLigneGroupe"></param>
        /// <returns></returns>
        public static Activite DupliquerFacade(IActivite activiteSource, Guid cibleId,Guid dossierCibleId, Guid exerciceCibleId, Guid axeCibleId, bool dupliquerActQte, bool estRepriseValeurQuantite, bool estReprisCumulAuto, bool dupliquerLigneGroupe)
        {
            Activite result = new Activite();
            Dupliquer(result, activiteSource, cibleId, dupliquerActQte,
                                         estRepriseValeurQuantite, estReprisCumulAuto, dupliquerLigneGroupe); 
            result.DossierId = dossierCibleId;
            result.ExerciceId = exerciceCibleId;
            result.AxeAnalytiqueId = axeCibleId;

            // The copied quantity lines still carry the source exercice and axis, so they are
            // moved to the target ones here.
            if (dupliquerActQte)
            {
                foreach (ActiviteQuantite actQte in result.ListeActiviteQuantite)
                {
                    actQte.ExerciceId = exerciceCibleId;
                    actQte.AxeId = axeCibleId;
                }
            }

            return result;
        }
        /// <summary>
        /// Duplication d'une activité et de son contenu avec les listes de membres cochés par l'utilisateur 
        /// </summary>
        /// <param name="activiteSource">Défini l'activité et son contenu que l'on veut dupliquer.</param>
        /// <param name="dupliquerActQte">Défini si on duplique les activités quantités.</param>
        /// <param name="dupliquerLigneGroupe">Défini si on duplique les lignes du groupe d'activités.</param>
        public static Activite Dupliquer(IActivite activiteSource,
                                                    bool dupliquerActQte, bool estRepriseValeurQuantite, bool estReprisCumulAuto, bool dupliquerLigneGroupe)
        {
            // Each call gives the copy a fresh Id. All other fields come from the source.
            Guid nouvelId = Guid.NewGuid();
            Activite result = new Activite();
            Dupliquer(result, activiteSource, nouvelId, dupliquerActQte,
                                            estRepriseValeurQuantite, estReprisCumulAuto, dupliquerLigneGroupe);
            return result;
        }

        public static void Dupliquer<T>(this T activiteDestination, IActivite activiteSource, Guid nouvelId, bool dupliquerActQte, 
                                                            bool estRepriseValeurQuantite, bool estReprisCumulAuto, bool dupliquerLigneGroupe) where T : IActivite, new()
        {
            if (activiteDestination == null)
            {
                throw new ArgumentNullException("activiteDestination");
            }

            if (activiteSource == null)
            {
                throw new ArgumentNullException("activiteSource");
            }
            
            //- Colonnes communes.
            activiteDestination.Id = nouvelId;
            activiteDestination.ActiRefCode = activiteSource.ActiRefCode;
            activiteDestination.AxeAnalytiqueId = activiteSource.AxeAnalytiqueId;
            activiteDestination.CodeActivite = CodeActiviteRules.Dupliquer(activiteSource.CodeActivite);
            activiteDestination.DossierId = activiteSource.DossierId;
            activiteDestination.EstAffectable = activiteSource.EstAffectable;
            activiteDestination.EstCreationSousActivitePossible = activiteSource.EstCreationSousActivitePossible;
            activiteDestination.EstRepriseResultatGroupeSousActivite = activiteSource.EstRepriseResultatGroupeSousActivite;
            activiteDestination.EstStructure = activiteSource.EstStructure;
            activiteDestination.ExerciceId = activiteSource.ExerciceId;
            activiteDestination.Libelle = activiteSource.Libelle;

            //- Activités quantités
            if (dupliquerActQte)
            {

                // When quantities are requested, the target list is always replaced by a new list,
                // even if the source has none. This drops any lines the destination already held.
                activiteDestination.ListeActiviteQuantite = new List<ActiviteQuantite>();

                if (activiteSource.ListeActiviteQuantite != null && activiteSource.ListeActiviteQuantite.Count > 0)
                {
                    ReporterQuantitesActivite(activiteDestination, activiteSource, estRepriseValeurQuantite, estReprisCumulAuto);

                }
            }

            //- Ligne groupe d'activités
            if (dupliquerLigneGroupe)
            {
                // When group lines are requested, the target list is always replaced the same way.
                activiteDestination.ListeLigneGroupeActivite = new List<LigneGroupeActivite>();
                if (activiteSource.ListeLigneGroupeActivite != null && activiteSource.ListeLigneGroupeActivite.Count > 0)
                {
                    foreach (LigneGroupeActivite ligneGroupe in activiteSource.ListeLigneGroupeActivite)
                    {
                        // The copied group lines keep the source ActiviteId. Remapping is done
                        // elsewhere, for example by DupliquerParametrageGroupeActivite.
                        activiteDestination.ListeLigneGroupeActivite.Add(DupliquerLigneGroupeActivite(ligneGroupe, ligneGroupe.ActiviteId));
                    }
                }
            }
        }

        public static ActiviteQuantite DupliquerActiviteQuantite(ActiviteQuantite actQteSource, bool estRepriseValeurQuantite,
                                    bool estReprisCumulAuto, Guid quantiteCibleId, Guid activiteCibleId, Guid axeCibleId, Guid exerciceCibleId, Guid dossierCibleId)
        {
            ActiviteQuantite actQteDupliquee = new ActiviteQuantite()
            {
                ActiviteId = activiteCibleId,
                AxeId = axeCibleId,
                DossierId = dossierCibleId,
                ExerciceId = exerciceCibleId,
                QuantiteId = quantiteCibleId,
                Ordre = actQteSource.Ordre,
                EstCumulAutoSousActivite = estReprisCumulAuto ? actQteSource.EstCumulAutoSousActivite : false,
                Valeur = estRepriseValeurQuantite ? actQteSource.Valeur : 0.00M
            };
            return actQteDupliquee;
        }

        public static LigneGroupeActivite DupliquerLigneGroupeActivite(LigneGroupeActivite ligneGroupeSource, Guid? activiteCibleId)
        {
            var ligneGroupeActiviteDupliquee = new LigneGroupeActivite()
            {
                ActiviteId = activiteCibleId,
                RadicalCodeActivite = CodeActiviteRules.Dupliquer(ligneGroupeSource.RadicalCodeActivite),
                Ordre = ligneGroupeSource.Ordre,
                Pourcentage = ligneGroupeSource.Pourcentage
            };
            return ligneGroupeActiviteDupliquee;
        }

        /// <summary>
        /// Construit une liste avec toutes les copies des activités de la liste d'activités sources sélectionnées par l'utilisateur.
        /// </summary>
        /// <param name="listeActiviteSource">Liste de toutes les activités sources sélectionnnées par l'utilisateur. Les activités sources sont dupliquées
        /// et viennent se placer en fin de la liste d'activités de l'axe analytique de la configuration de duplication</param>
        /// <param name="dicoCorrespIdAxe">Correspondance - dansle but d'actualiser les références internes aux nouveaux axes crées.</param>
        /// <param name="dicoCorrespIdActivite">Correspondance <"Id Activité source","Id Activité cible">  
        ///                                             - dans le but d'actualiser les références au sein des groupes d'activités notamment.</param>
        /// <param name="dicoCorrespIdQte">Correspondance - dans le but d'actualiser les références internes aux nouvelles qtés pour les activités quantités</param>
        public static List<Activite> DupliquerParametrageActivite(List<Activite> listeActiviteSource, Guid dossierId, Guid exerciceCibleId, bool reportValeursQte, 
                                                                Dictionary<Guid, Guid> dicoCorrespIdAxe, Dictionary<Guid, Guid> dicoCorrespIdActivite,
                                                                Dictionary<Guid, Guid> dicoCorrespIdQte)
        {
            List<Activite> result = new List<Activite>();

            foreach (Activite activiteSource in listeActiviteSource)
            {
                Guid axeAnalytiqueCibleId;
                // An axis missing from the map leaves Guid.Empty as the target axis. TryGetValue
                // does not throw in that case.
                dicoCorrespIdAxe.TryGetValue(activiteSource.AxeAnalytiqueId, out axeAnalytiqueCibleId);
                // Group lines are not copied here (last argument false). They reference other
                // activities whose new ids are known only after the whole list is copied.
                // DupliquerParametrageGroupeActivite handles them afterwards.
                Activite nouvelleActivite = DupliquerFacade(activiteSource, Guid.NewGuid(), dossierId, exerciceCibleId, axeAnalytiqueCibleId, true,
                                                            reportValeursQte, true, false);

                //On duplique les liaisons avec Quantites et on balaie le dictionnaire de correspondance des qtés pour actualiser les identifiants non communs entre source et cible.
                if (activiteSource.ListeActiviteQuantite != null)
                {
                    var listeActQteCible = new List<ActiviteQuantite>();
                    foreach (var actQteSource in activiteSource.ListeActiviteQuantite)
                    {
                        Guid actQteQuantiteCibleId;
                        // A quantity missing from the map gives Guid.Empty as its QuantiteId.
                        dicoCorrespIdQte.TryGetValue(actQteSource.QuantiteId, out actQteQuantiteCibleId);

                        var actQteCible = DupliquerActiviteQuantite(actQteSource, reportValeursQte, true,
                                                    actQteQuantiteCibleId, nouvelleActivite.Id, nouvelleActivite.AxeAnalytiqueId,
                                                                nouvelleActivite.ExerciceId, nouvelleActivite.DossierId);

                        listeActQteCible.Add(actQteCible);
                    }
                    nouvelleActivite.ListeActiviteQuantite = listeActQteCible;
                }
                result.Add(nouvelleActivite);
                // Add throws if the source id is already in the map. A list with the same activity
                // twice, or a map reused between runs, fails here.
                dicoCorrespIdActivite.Add(activiteSource.Id, nouvelleActivite.Id);
            }

            return result;
        }

        /// <summary>
        /// Duplique les liste des LigneGroupeActivite en utilisant le résultat de la méthode 
        /// <see cref="DupliquerParametrageActivite(List{Activite}, Guid, Guid, bool, Dictionary{Guid, Guid}, Dictionary{Guid, Guid}, Dictionary{Guid, Guid})"/>.
        /// Ces liste sont valorisées dans les nouvelles activités de la liste cible des activités créée par la méthode
        /// <see cref="DupliquerParametrageActivite(List{Activite}, Guid, Guid, bool, Dictionary{Guid, Guid}, Dictionary{Guid, Guid}, Dictionary{Guid, Guid})"/>.
        /// </summary>
        /// <param name="listeActiviteSource">Liste des activités source pour dupliquer les lingnes de groupe d'activité <see cref="LigneGroupeActivite"/>.</param>
        /// <param name="dicoCorrespIdActivite">Dictionnaire de correspondance entre les id des activités source et l'id des activités cibles.</param>
        /// <param name="listeActiviteCible">Liste des activités résultat de la méthode <see cref="DupliquerParametrageActivite(List{Activite}, Guid, Guid, bool, Dictionary{Guid, Guid}, Dictionary{Guid, Guid}, Dictionary{Guid, Guid})"/>.</param>
        public static void DupliquerParametrageGroupeActivite(List<Activite> listeActiviteSource,
                                    Dictionary<Guid, Guid> dicoCorrespIdActivite, List<Activite> listeActiviteCible)
        {
            foreach (Activite actSource in listeActiviteSource)
            {
                if (actSource.ListeLigneGroupeActivite != null && actSource.ListeLigneGroupeActivite.Count > 0)
                {
                    // The indexer throws KeyNotFoundException if this source was not mapped by
                    // DupliquerParametrageActivite. Both calls must therefore get the same source
                    // list and map.
                    Guid activiteCibleId = dicoCorrespIdActivite[actSource.Id];
                    Activite activiteCible = listeActiviteCible.FirstOrDefault(act => GuidHelper.IsEqual(act.Id, activiteCibleId));
                    if (activiteCible != null)
                    {
                        var listeLgaCible = new List<LigneGroupeActivite>();

                        foreach (LigneGroupeActivite lgaSource in actSource.ListeLigneGroupeActivite)
                        {
                            // A line whose activity is outside the copied set gets a null
                            // ActiviteId. It does not keep the source id.
                            Guid? actiiviteIdCible = null;
                            if (lgaSource.ActiviteId.HasValue)
                            {
                                Guid actiiviteIdCibleLocal;
                                if (dicoCorrespIdActivite.TryGetValue(lgaSource.ActiviteId.Value, out actiiviteIdCibleLocal))
                                {
                                    actiiviteIdCible = actiiviteIdCibleLocal;
                                }
                            }

                            LigneGroupeActivite lgaCible = DupliquerLigneGroupeActivite(lgaSource, actiiviteIdCible);
                            listeLgaCible.Add(lgaCible);
                        }

                        // The target list is replaced, not merged. Calling this twice leaves only
                        // the lines from the last call.
                        activiteCible.ListeLigneGroupeActivite = listeLgaCible;
                    }
                }
            }
        }

        /// <summary>
        /// Trier une liste d'activités par leurs codes activités. <see cref="ICodeActivite"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="listeActivites">List d'activite <see cref="IActivite"/></param>
        /// <returns>Enumerable d'<see cref="IActivite"/></returns>
        public static IEnumerable<T> TrierListeActivites<T>(this IEnumerable<T> listeActivites)
            where T : IActivite
        {
            // OrderBy is stable, so activities the comparer sees as equal keep their input order.
            return listeActivites.OrderBy(a => (IActivite)a, new IActiviteComparer());
        }

        /// <summary>
        /// Permet de créer un <see cref="EntityKey"/> avec l'id de l'activité et l'id de l'exercice.
        /// </summary>
        /// <param name="activiteId"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        public static EntityKey CreerEntityKey(Guid activiteId, Guid exerciceId)
        {
            // The key is made of Id and ExerciceId together, so the same activity id can exist in
            // several exercices.
            var result = new EntityKey(typeof(Activite));
            result.AddValue("Id", activiteId);
            result.AddValue("ExerciceId", exerciceId);

            return result;
        }

        /// <summary>
        /// Determine si une activité possède un groupe d'activités.
        /// </summary>
        /// <param name="activite"><see cref="IActivite"/> à tester.</param>
        /// <returns>true si l'activité possède des lignes de groupe d'activités.</returns>
        public static bool EstGroupe(IActivite activite)
        {
            // A null activity or a null or empty line list counts as not a group.
            if (activite != null
                && activite.ListeLigneGroupeActivite != null
                && activite.ListeLigneGroupeActivite.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Détermine si une activité est sur une autre activité.
        /// </summary>
        /// <param name="activiteASituer"></param>
        /// <param name="activiteDeReference"></param>
        /// <returns></returns>
        public static bool EstSurActivite(IActivite activiteASituer, IActivite activiteDeReference)
        {
            // This is the same test as EstSousActivite with the two arguments swapped.
            return EstSousActivite(activiteDeReference, activiteASituer);
        }

        /// <summary>
        /// Détermine si une activité sous une autre activité.
        /// </summary>
        public static bool EstSousActivite(IActivite activiteASituer, IActivite activiteDeReference)
        {
            return ArbreActiviteRules.CheckIfChild(activiteASituer, activiteDeReference);
        }


        /// <summary>
        /// Permet de déterminer si l'exercice a une activité pour l'exercice précédent
        /// </summary>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="listeExercice">Liste des exercices.</param>
        /// <returns>Retourne true si l'activité existe pour l'exercice précédent, sinon false.</returns>
        public static bool EstExerciceAvecN1(Guid exerciceId, List<Exercice> listeExercice)
        {
            if (ExerciceRules.ObtenirExerciceSuivant(listeExercice, exerciceId) != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Recherche l'élément dans la liste à partir d'un code activité.
        /// </summary>
        /// <param name="code">Code à trouver.</param>
        /// <param name="list">Liste d'éléments de recherche.</param>
        /// <returns>Le résultat de la recherche.</returns>
        public static BusinessResult<ActiviteEtalon> RechercherActiviteEtalon(string code, List<ActiviteEtalon> list)
        {
            var result = new BusinessResult<ActiviteEtalon>();

            // A null or empty list returns a successful result with a null Value. A code that is
            // not found gives the same result.
            if (result.IsSuccess && list != null && list.Any())
            {
                var rechercheExacte = RechercherActiviteEtalonExact(code, list);
                result.Merge(rechercheExacte);

                if (rechercheExacte.IsSuccess)
                {
                    result.Value = rechercheExacte.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Recherche l'élément dans la liste à partir d'un code activité exact (avec le séparateur après le code activité).
        /// </summary>
        /// <param name="code">Le code activité de l'élement à trouver.</param>
        /// <param name="list">La liste d'éléments cherchés.</param>
        /// <returns>Le résultat de la recherche.</returns>
        static BusinessResult<ActiviteEtalon> RechercherActiviteEtalonExact(string code, List<ActiviteEtalon> list)
        {
            return new BusinessResult<ActiviteEtalon>
            {
                // Ne doit pas être en mode dichotomique, la liste n'est pas toujours triée dans certains cas, exp : Poste/Sections
                Value = list.FirstOrDefault(c =>
                    string.Compare(CodeActiviteRules.AssemblerCodeActivite(c.CodeActivite), code, StringComparison.OrdinalIgnoreCase) == 0)
            };
        }

        /// <summary>
        /// Permet de vérifier le fait qu'on peut créer une sous activité.
        /// </summary>
        /// <param name="codeActivite">Code de l'activité que l'on veut créer.</param>
        /// <param name="listeEtalon">Liste des activités étalons.</param>
        /// <returns>Retourne true s'il est possible de créer une sous activité, sinon false.</returns>
        public static bool EstPossibleCreerActivite(string codeActivite, List<Activite> listeEtalon)
        {
            bool result = true;

            // The function returns true without any tree check in three cases: the list is empty,
            // the code cannot be split, or the code already exists among the references.
            CodeActivite codeActiviteObj = CodeActiviteRules.DecouperCodeActivite(codeActivite);
            if (!listeEtalon.IsNullOrEmpty() && codeActiviteObj != null && !listeEtalon.Any(a => CodeActiviteRules.AreEquals(codeActiviteObj, a.CodeActivite)))
            {
                //Créer la sous activité
                Activite actToAdd = new Activite { CodeActivite = codeActiviteObj };

                //Chercher son père dans la liste des éatlons
                ArbreActivite tree = ArbreActiviteRules.ContruireArbre(listeEtalon);
                ArbreActiviteRules.AjouterActivite(tree, actToAdd);
                IEnumerable<IActivite> activites = ArbreActiviteRules.DonnerListeSurActivite(actToAdd, tree);

                //Une fois trouvé, récupérer s'il possède une sous activité
                if (!activites.IsNullOrEmpty())
                {
                    // The last activity returned by DonnerListeSurActivite decides. With no
                    // ancestor found, the result stays true.
                    IActivite lastItem = activites.Last();

                    if (lastItem != null)
                    {
                        result = lastItem.EstCreationSousActivitePossible;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de vérifier le fait qu'on peut créer une sous activité.
        /// </summary>
        /// <param name="codeActivite">Code de l'activité que l'on veut créer.</param>
        /// <param name="listeEtalons">Liste des activités étalons.</param>
        /// <returns>Retourne true s'il est possible de créer une sous activité, sinon false.</returns>
        public static bool EstPossibleCreerActivite(string codeActivite, List<ActiviteEtalon> listeEtalons)
        {
            // Each reference is converted to an Activite with a copied code, so the tree work
            // never changes the reference objects.
            var listeActivitesEtalons = new List<Activite>();
            foreach (var etalon in listeEtalons)
            {
                listeActivitesEtalons.Add(ActiviteEtalonToActivite(etalon));
            }
            return EstPossibleCreerActivite(codeActivite, listeActivitesEtalons);
        }

        /// <summary>
        /// Permet de convertir une Activité Etalon en Activité.
        /// </summary>
        /// <param name="etalon">Activité etalon<see cref="ActiviteEtalon"/>.</param>
        /// <returns><see cref="Activite"/>.</returns>
        public static Activite ActiviteEtalonToActivite(ActiviteEtalon etalon)
        {
            // ExerciceId is not set and the quantity and group lists stay unset. The overload
            // below sets the exercice.
            return new Activite
            {
                Id = etalon.ActiviteEtalonId,
                AxeAnalytiqueId = etalon.AxeEtalonId,
                CodeActivite = CodeActiviteRules.Dupliquer(etalon.CodeActivite),
                DossierId = etalon.DossierEtalonId,
                EstAffectable = etalon.EstAffectable,
                EstCreationSousActivitePossible = etalon.EstCreationSousActivitePossible,
                EstStructure = etalon.EstStructure,
                Libelle = etalon.Libelle
            };
        }

        /// <summary>
        /// Permet de convertir une Activité Etalon en Activité prennant en compte les valeurs de l'axe, de l'exercice et du dossier en paramètre.
        /// </summary>
        /// <param name="etalon">Activité etalon<see cref="ActiviteEtalon"/>.</param>
        /// <param name="axeId">Identifiant de la nouvelle activité.</param>
        /// <param name="exerciceId">Identifiant de l'exercice de la nouvelle activité.</param>
        /// <param name="dossierId">Identifiant du dossier de la nouvelle activité.</param>
        /// <returns><see cref="Activite"/>.</returns>
        public static Activite ActiviteEtalonToActivite(ActiviteEtalon etalon, Guid axeId, Guid exerciceId, Guid dossierId)
        {
            Activite result = ActiviteEtalonToActivite(etalon);
            result.AxeAnalytiqueId = axeId;
            result.ExerciceId = exerciceId;
            result.DossierId = dossierId;
            return result;
        }
    }
}
