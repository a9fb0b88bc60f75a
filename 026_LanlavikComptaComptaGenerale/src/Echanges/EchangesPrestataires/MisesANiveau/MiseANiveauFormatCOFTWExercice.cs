/*
 * Upgrades the fiscal-year rows of an incoming COFTW exchange container. For each row of the
 * source table, it builds an Exercice from the row's start and end dates and the dossier of
 * Definition. DeterminerTypeActionSurExercice then compares that period with the dossier's stored
 * exercises through Fournisseur, and may record the matched exercise's id and dates in Definition.
 * Depending on the outcome, an exercise row and a TVA periodicity row are added to the container.
 * Rows whose decision fails are keyed by their dates, and if any exist, Definition is flagged as
 * blocked and their line positions are added to EntrepotDonnees.
 */
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Classe de mise à niveau d'un échanges de type Exercice venant d'un format COWin ASP
    /// </summary>
    public class MiseANiveauFormatCOFTWExercice : MiseANiveauFormatCOFTWEchangePrestBase
    {
        /// <summary>
        /// Initialise les nouvelles instances de la classe.
        /// </summary>
        public MiseANiveauFormatCOFTWExercice(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatCOFTWEchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees) : base(fournisseur, definition, entrepotDonnees)
        {
        }

        #region IMiseANiveau

        /// <summary>
        /// Met à niveau les données du conteneur.
        /// </summary>
        /// <param name="conteneur">Conteneur.</param>
        /// <returns></returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // All the work is delegated, so the returned result is the merged result of every
            // exercise row in the container.
            return ConteneurExerciceVersEntiteExercice(conteneur);
        }

        /// <summary>
        /// Conteneurs exercice vers entité exercice.
        /// </summary>
        /// <param name="conteneur">Conteneur.</param>
        /// <returns>Résultat métier.</returns>
        private BusinessResult ConteneurExerciceVersEntiteExercice(IDataTransferContainer conteneur)
        {
            // A null container yields an empty result and changes nothing in Definition or
            // EntrepotDonnees.
            BusinessResult resultat = new BusinessResult();
            if (conteneur != null)
            {
                EchangeCOFTWExercice source = new EchangeCOFTWExercice();
                // Holds one key per row whose decision failed; it is filled during the loop and
                // only read once every row has been processed.
                List<EntityKey> listeErreursCritiquesBloquantes = new List<EntityKey>();
                foreach (IDataTransferContainerRow exerciceRow in conteneur[source.NomTable])
                {
                    // The dossier comes from Definition rather than from the row, so every row is
                    // checked against the same dossier.
                    Exercice exerciceCourant = new Exercice
                    {
                        DtDeb = exerciceRow.Field<DateTime>(source.DtDebut.InfosChamp.ColumnName),
                        DtFin = exerciceRow.Field<DateTime>(source.DtFin.InfosChamp.ColumnName),
                        DossierId = Definition.DossierId
                    };

                    // The merge carries each row's errors and warnings into the overall result,
                    // while this row's own IsSuccess decides the branch; one failing row does not
                    // stop later rows from being processed.
                    BusinessResult<TypeModificationExercice?> typeActionSurExercice = DeterminerTypeActionSurExercice(exerciceCourant);
                    resultat.Merge(typeActionSurExercice);
                    if (typeActionSurExercice.IsSuccess)
                    {
                        // A null value means the period was matched to an existing open exercise;
                        // in that case neither an exercise row nor a TVA row is added.
                        if (typeActionSurExercice.Value.HasValue)
                        {
                            // With identical dates to a stored exercise (same reference), no
                            // exercise row is added, but the TVA periodicity below is still
                            // processed.
                            if (typeActionSurExercice.Value != TypeModificationExercice.CreationExerciceAutoriseeMemeRef)
                            {
                                // The added row holds the exercise first and the action type
                                // second.
                                conteneur.AddRow(source.NomEntite, new object[] {
                                    exerciceCourant,
                                    typeActionSurExercice.Value
                                });
                            }
                            // The TVA declaration date is nullable, and when it is absent no TVA
                            // row is added for this exercise.
                            DateTime? dtDeclTVA = exerciceRow.Field<DateTime?>(source.DtDeclarationTVA.InfosChamp.ColumnName);
                            if (dtDeclTVA.HasValue)
                            {
                                // The source code is first mapped to a target value and then
                                // turned into PeriodiciteTVA; for example, source code 3 with a
                                // December declaration date maps to 0.
                                var periodiciteTVA = EnumHelper.GetValueOfEnum<PeriodiciteTVA>(DonneCorrespondancePeriodiciteTVA(exerciceRow.Field<int>(source.PeriodiciteTVA.InfosChamp.ColumnName), dtDeclTVA.Value));
                                var source2 = new EchangeEntrepriseDescriptionInfosTVA();
                                conteneur.AddRow(source2.NomEntite, new object[]
                                {
                                    periodiciteTVA
                                });
                            }
                        }
                    }
                    else
                    {
                        // The key is built from the failing row's dates, which is what the helper
                        // below uses to find the rejected lines.
                        listeErreursCritiquesBloquantes.Add(EntityKey.Create(new IdFonctionnelExerciceCOFTW
                        {
                            DtDebut = exerciceCourant.DtDeb,
                            DtFin = exerciceCourant.DtFin
                        }));
                    }
                   
                }
                if (listeErreursCritiquesBloquantes.HasElement())
                {
                    // Any single failing row marks the whole processing as blocked by a critical
                    // error.
                    Definition.ErreurCritiqueBloquantTraitement = true;

                    EntrepotDonnees.ListePositionElements.AddRange(ReceptionFormatCOFTWHelper.DonnerListePositionLignesRejeteesExercice(conteneur, listeErreursCritiquesBloquantes));
                }
            }
            return resultat;
        }

        /// <summary>
        /// Détermine le type d'action à réaliser sur l'exercice concerné
        /// </summary>
        /// <param name="exerciceCourant">L'exercice concerné</param>
        /// <returns>Type de résultat métier</returns>
        private BusinessResult<TypeModificationExercice?> DeterminerTypeActionSurExercice(Exercice exerciceCourant)
        {
            // The default is AucunChangement; a null value later means the exercise resolved to an
            // existing open one and needs no row.
            var typeActionSurExercice = new BusinessResult<TypeModificationExercice?>();
            typeActionSurExercice.Value = TypeModificationExercice.AucunChangement;

            // Merging here makes a failed lookup fail the whole decision, which sends the code to
            // the else branch below.
            BusinessResult<Exercice> exerciceDossier = Fournisseur.DonnerExercice(exerciceCourant.DossierId, exerciceCourant.DtDeb, exerciceCourant.DtFin);
            typeActionSurExercice.Merge(exerciceDossier);

            BusinessResult<Exercice> exerciceEnCoursDecechange;
            BusinessResult<Exercice> exerciceFinEnCoursDecechange;
            BusinessResult interResultatRules;
            //V1273 : Mise à niveau pour l'échange V1260
            if (typeActionSurExercice.IsSuccess && (Definition.EstEchangeAvecV1260 == false))
            {
                // Reuse applies when the stored exercise is open and encloses the incoming period.
                // For example, an incoming half-year inside an open stored full year resolves to
                // that stored year.
                if (exerciceDossier.Value != null && exerciceCourant.DtDeb.IsGreaterThanOrEqualTo(exerciceDossier.Value.DtDeb)
                    && exerciceCourant.DtFin.IsLessThanOrEqualTo(exerciceDossier.Value.DtFin)
                    && exerciceDossier.Value.EtatExerciceId == EtatExercice.Ouvert)
                {
                    Definition.Exercice1Id = exerciceDossier.Value.Id;
                    Definition.DateDebutExercice1 = exerciceDossier.Value.DtDeb;
                    Definition.DateFinExercice1 = exerciceDossier.Value.DtFin;
                    typeActionSurExercice.Value = null;
                }

                // Reached only when no enclosing open exercise was found; each bound of the period
                // is then looked up separately.
                if (typeActionSurExercice.Value.HasValue)
                {
                    exerciceEnCoursDecechange = Fournisseur.DonnerExerciceDepuisDate(exerciceCourant.DossierId, exerciceCourant.DtDeb);
                    typeActionSurExercice.Merge(exerciceEnCoursDecechange);
                    exerciceFinEnCoursDecechange = Fournisseur.DonnerExerciceDepuisDate(exerciceCourant.DossierId, exerciceCourant.DtFin);
                    typeActionSurExercice.Merge(exerciceFinEnCoursDecechange);

                    // Both bounds must fall in the very same stored exercise for it to be reused.
                    if (typeActionSurExercice.IsSuccess && exerciceEnCoursDecechange.Value != null
                        && exerciceFinEnCoursDecechange.Value != null && exerciceEnCoursDecechange.Value.Id.IsEqual(exerciceFinEnCoursDecechange.Value.Id))
                    {
                        if (exerciceEnCoursDecechange.Value.EtatExerciceId == EtatExercice.Ouvert)
                        {
                            Definition.Exercice1Id = exerciceEnCoursDecechange.Value.Id;
                            Definition.DateDebutExercice1 = exerciceEnCoursDecechange.Value.DtDeb;
                            Definition.DateFinExercice1 = exerciceEnCoursDecechange.Value.DtFin;
                            typeActionSurExercice.Value = null;
                        }
                        else
                        {
                            // The period falls inside a closed exercise, which cannot be reopened
                            // by an exchange, so an error is recorded.
                            typeActionSurExercice.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.OuvertureDossierSurExerciceClos");
                        }
                    }

                    // Continues only while there is no error and the period is still unresolved.
                    if (typeActionSurExercice.IsSuccess && typeActionSurExercice.Value != null)
                    {
                        // Creation is considered only when neither bound lies in any stored
                        // exercise. If one bound does, or the two bounds fall in different
                        // exercises, the period would overlap existing ones and an error is raised
                        // with both dates.
                        if (exerciceEnCoursDecechange.Value == null && exerciceFinEnCoursDecechange.Value == null)
                        {
                            interResultatRules = MiseANiveauExerciceRules.ControlerCreationExercice(exerciceCourant, Fournisseur);
                            typeActionSurExercice.Merge(interResultatRules);
                            if (interResultatRules.IsSuccess)
                            {
                                // The new exercise is marked open while the value keeps its
                                // default AucunChangement, so the caller still adds a row for it.
                                exerciceCourant.EtatExerciceId = EtatExercice.Ouvert;
                            }
                        }
                        else
                        {
                            typeActionSurExercice.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.CommonErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ExerciceImpossibleACreer", new object[]
                            {
                                exerciceCourant.DtDeb,
                                exerciceCourant.DtFin
                            });
                        }
                    }

                    if (!typeActionSurExercice.IsSuccess)
                    {
                        // Any error in this path cancels the notifiable processing.
                        Notifiable.Cancellation();
                    }
                }
            }
            else
            {
                // This branch is reached for V1260 exchanges, and also when the first lookup
                // failed.
                if (typeActionSurExercice.IsSuccess && exerciceDossier.Value != null)
                {
                    // The incoming exercise takes the stored id and code, so later steps target
                    // the existing record instead of a new one.
                    exerciceCourant.Id = exerciceDossier.Value.Id;
                    exerciceCourant.CodeAlpha = exerciceDossier.Value.CodeAlpha;
                    Definition.Exercice1Id = exerciceDossier.Value.Id;
                    Definition.DateDebutExercice1 = exerciceDossier.Value.DtDeb;
                    Definition.DateFinExercice1 = exerciceDossier.Value.DtFin;
                    if (!exerciceCourant.DtDeb.IsEqualTo(exerciceDossier.Value.DtDeb) || !exerciceCourant.DtFin.IsEqualTo(exerciceDossier.Value.DtFin))
                    {
                        // When the dates differ, creation is refused for this row.
                        typeActionSurExercice.Value = TypeModificationExercice.CreationExerciceNonAutorise;

                        if (exerciceCourant.DtFin.IsEqualTo(exerciceDossier.Value.DtFin))
                        {
                            typeActionSurExercice.AddWarning(BusinessErrorKinds.Empty, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ModificationDateFinExercice", exerciceDossier.Value.DtFin, exerciceCourant.DtFin);
                        }
                    }
                    else
                    {
                        // When both dates are identical, the caller skips the exercise row but
                        // still processes the TVA data.
                        typeActionSurExercice.Value = TypeModificationExercice.CreationExerciceAutoriseeMemeRef;
                    }
                }
                else
                {
                    // Only the start date is used to find a containing exercise here, unlike the
                    // two-bound check in the other branch.
                    exerciceEnCoursDecechange = Fournisseur.DonnerExerciceDepuisDate(exerciceCourant.DossierId, exerciceCourant.DtDeb);
                    typeActionSurExercice.Merge(exerciceEnCoursDecechange);
                    if (exerciceEnCoursDecechange.IsSuccess)
                    {
                        if (exerciceEnCoursDecechange.Value != null)
                        {
                            // The incoming period starts inside a stored exercise, so it takes
                            // that exercise's id and is not created.
                            exerciceCourant.Id = exerciceEnCoursDecechange.Value.Id;
                            typeActionSurExercice.Value = TypeModificationExercice.CreationExerciceNonAutorise;

                            if (exerciceCourant.DtFin.IsEqualTo(exerciceEnCoursDecechange.Value.DtFin))
                            {
                                typeActionSurExercice.AddWarning(BusinessErrorKinds.Empty, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ModificationDateFinExercice", exerciceEnCoursDecechange.Value.DtFin, exerciceCourant.DtFin);
                            }
                        }
                        else
                        {
                            // No stored exercise contains the start date, so the creation rules
                            // decide. On failure the processing is cancelled; on success the
                            // exercise is opened.
                            interResultatRules = MiseANiveauExerciceRules.ControlerCreationExercice(exerciceCourant, Fournisseur);
                            typeActionSurExercice.Merge(interResultatRules);
                            if (interResultatRules.IsSuccess)
                            {
                                exerciceCourant.EtatExerciceId = EtatExercice.Ouvert;
                            }
                            else
                            {
                                Notifiable.Cancellation();
                            }
                        }
                    }
                }
            }

            // The value returned is null, AucunChangement, CreationExerciceNonAutorise or
            // CreationExerciceAutoriseeMemeRef; on errors, the caller relies only on IsSuccess.
            return typeActionSurExercice;
        }

        /// <summary>
        /// A partir des données Valeur d'enumeration de la périodicité TVA COFTW
        /// et de la date de déclaration TVA on détermine la périodicité TVA cible à partir de l'énumération Lanlavik PeriodiciteTVA
        /// </summary>
        /// <param name="valeurEnumPeriodiciteTVA">valeur d'enumeration PériodiciteTVA COFTW</param>
        /// <param name="dtDclTVA">date de déclaration TVA</param>
        /// <returns></returns>
        /// <remarks>
        /// Valeur NonApplicable = 0
        /// Valeur BiMensuel = 1
        /// Valeur Trimestriel = 2
        /// Valeur MensuelArrieré = 3
        /// </remarks>
        private static int DonneCorrespondancePeriodiciteTVA(int valeurEnumPeriodiciteTVA, DateTime dtDclTVA)
        {
            // Any source code not handled below, including 0, falls through and yields 0.
            int _periodiciteTVA = 0;
            // The mapping is 1 to 2, 2 to 1, and 3 to 0 or 3 depending on the declaration month.
            switch (valeurEnumPeriodiciteTVA)
            {
                //PériodiciteTVA COFTW : MensuelArrieré = 3
                case 3:
                        //PériodiciteTVA COMPTA : MémeMois = 0
                        //Trimestriel : SousTotal = 3
                        if (dtDclTVA.Month == 12)
                        {
                            _periodiciteTVA = 0;//Mémé mois
                        }
                        else
                        {
                            _periodiciteTVA = 3;//MoisPrecedent
                        }
                    break;
                //COFTW : Bimensuel = 1, COMPTA:Bimensuelle = 2
                case 1:
                    _periodiciteTVA = 2;//Bimensuelle
                    break;
                //COFTW : Trimestriel = 2, COMPTA: Trimestriel = 1
                case 2:
                    _periodiciteTVA = 1;//Trimestriel
                    break;
            }
            return _periodiciteTVA;
        }
        #endregion
    }
}
