using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System.Globalization;
using System.Linq;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Mise a niveau du format d'exercice
    /// </summary>
    public class MiseANiveauFormatV13Exercice : MiseANiveauFormatV13EchangePrestBase
    {
        /// <summary>
        /// Constructeur principal avec initialisation de la notification
        /// </summary>
        /// <param name="fournisseur">Le fournisseur de donn?es</param>
        /// <param name="definition">La d?finition du format d'?change</param>
        public MiseANiveauFormatV13Exercice(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition) : base(fournisseur, definition)
        { }

        /// <summary>
        /// Methode de mise a niveau du contenu du conteneur pour le format d'exercice
        /// </summary>
        /// <param name="conteneur">le conteneur a mettre a niveau</param>
        /// <returns>BusinessResult contenant le resultat de la mise a jour</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // The conversion reads the exercise rows and their child period rows through the
            // relation, so it must run before the relation and tables are dropped.
            var result = ConteneurExerciceVersEntiteExercice(conteneur);

            // The relation links both tables, so it is dropped before either table.
            conteneur.DropRelation(new EchangeExercice().NomTable, new EchangePeriode().NomTable);
            conteneur.DropTable(new EchangeExercice().NomTable);
            conteneur.DropTable(new EchangePeriode().NomTable);

            return result;
        }


        /// <summary>
        /// Transforme le conteneur exercie en Entit? Exercice
        /// </summary>
        /// <param name="conteneur">le conteneur contenant l'exercice</param>
        /// <returns>BusinessResult contenant le resultat de la mise a jour</returns>
        private BusinessResult ConteneurExerciceVersEntiteExercice(IDataTransferContainer conteneur)
        {
            var result = new BusinessResult();
            Exercice exerciceCourant;
            BusinessResult resultExerciceCourant;
            var estPremierPassage = true;
            var exercice = new EchangeExercice();
            TypeModificationExercice typeModif;
            Exercice premierExerciceCree = null;

            if (conteneur == null)
                return result;

            foreach (IDataTransferContainerRow ligneExercice in conteneur[exercice.NomTable])
            {
                // After the first kept row, further rows are read only when exercise 2 is
                // selected. Otherwise only one exercise is converted.
                if (!estPremierPassage && !Definition.EstExercice2Selectionne)
                    continue;

                typeModif = TypeModificationExercice.Creation;
                exerciceCourant = new Exercice();
                resultExerciceCourant = new BusinessResult();

                exerciceCourant.DtDeb = ligneExercice.Field<DateTime>(exercice.DtDeb.ColumnName);
                exerciceCourant.DtFin = ligneExercice.Field<DateTime>(exercice.DtFin.ColumnName);

                // While no row has been taken yet, a row that fails this date test is skipped
                // without using up the first pass, so a later row can still become exercise 1.
                if (!estPremierPassage || Definition.DateDebutExercice1.ComparesDates(exerciceCourant.DtFin) <= 0)
                {
                    exerciceCourant.CodeAlpha = ligneExercice.Field<string>(exercice.CodeAlpha.ColumnName);
                    exerciceCourant.DossierId = Definition.DossierId;

                    // ExtraitreExercice looks up by dossier and dates and compares CodeAlpha, so
                    // those four fields are set before the call. The remaining fields are filled
                    // after it.
                    resultExerciceCourant.Merge(ExtraitreExercice(exerciceCourant, ref typeModif, ref premierExerciceCree));

                    exerciceCourant.Code = ligneExercice.Field<int>(exercice.Code.ColumnName);
                    exerciceCourant.DtCloture = ligneExercice.Field<DateTime?>(exercice.DtCloture.ColumnName);
                    exerciceCourant.EstSvgArchive = ligneExercice.Field<bool>(exercice.EstSvgArchive.ColumnName);
                    exerciceCourant.DernierNoPiece = ligneExercice.Field<string>(exercice.DernierNoPiece.ColumnName);
                    exerciceCourant.EtatStockId = EnumHelper.GetValueOfEnum<EtatExercice>(ligneExercice.Field<int>(exercice.EtatStockId.ColumnName));
                    exerciceCourant.EtatContratId = EnumHelper.GetValueOfEnum<EtatExercice>(ligneExercice.Field<int>(exercice.EtatContratId.ColumnName));
                    exerciceCourant.EtatEmpruntId = EnumHelper.GetValueOfEnum<EtatExercice>(ligneExercice.Field<int>(exercice.EtatEmpruntId.ColumnName));
                    exerciceCourant.EtatImmoId = EnumHelper.GetValueOfEnum<EtatExercice>(ligneExercice.Field<int>(exercice.EtatImmoId.ColumnName));

                    // This runs after ExtraitreExercice so the Id taken from the base is the one
                    // recorded. It runs even when the row's result failed.
                    estPremierPassage = GererPremierPassageEtIdentifiantsExercice(exerciceCourant, estPremierPassage);

                    if (resultExerciceCourant.IsSuccess)
                    {
                        // Periods and the exercise row are added only for a row whose lookup and
                        // creation checks succeeded.
                        resultExerciceCourant.Merge(AjouteConteteurPeriodeEtLigneExerciceAContneurExercice(conteneur, exerciceCourant, exercice, typeModif, ligneExercice));
                    }

                    result.Merge(resultExerciceCourant);
                }
            }

            return result;
        }


        /// <summary>
        /// Gere les identifiants d'ex?rcices
        /// </summary>
        /// <param name="exerciceCourant">L'exercice courant</param>
        /// <param name="estPremierPassage">Si c'est le premier passage</param>
        /// <returns>Retourne si c'est le premier passage</returns>
        private bool GererPremierPassageEtIdentifiantsExercice(Exercice exerciceCourant, bool estPremierPassage)
        {
            if (estPremierPassage)
            {
                Definition.Exercice1Id = exerciceCourant.Id;
                Definition.CodeExercice1 = exerciceCourant.Code;
                estPremierPassage = false;
            }
            else
            {
                // Every row after the first overwrites the exercise 2 values, so the last row kept
                // wins.
                Definition.Exercice2Id = exerciceCourant.Id;
                Definition.CodeExercice2 = exerciceCourant.Code;
            }

            return estPremierPassage;
        }

        /// <summary>
        /// Extrait l'exercice en fonction de ses dates, si l'exercice n'existe pas en LIS, il est cr??
        /// </summary>
        /// <param name="exerciceCourant">L'exercice courant ? cr?er/modifier</param>
        /// <param name="typeModif">Irestera creation, permettra de dire que l'exercice a ete modifie</param>
        /// <param name="premierExerciceCree">Le premier exercice qui a ete cree</param>
        /// <returns></returns>
        private BusinessResult ExtraitreExercice(Exercice exerciceCourant, ref TypeModificationExercice typeModif, ref Exercice premierExerciceCree)
        {
            var result = new BusinessResult();

            // This is an exact lookup on both dates. If it fails or finds nothing, the start-date
            // lookup in GererExerciceInexistant is tried next.
            var exerciceExistant = Fournisseur.DonnerExercice(exerciceCourant.DossierId, exerciceCourant.DtDeb, exerciceCourant.DtFin);

            result.Merge(exerciceExistant);

            if (exerciceExistant.IsSuccess && exerciceExistant.Value != null)
            {
                exerciceCourant.Id = exerciceExistant.Value.Id;
                // typeModif stays Creation unless a matching exercise exists in the base.
                typeModif = DeterminerTypeModification(exerciceCourant, exerciceExistant.Value);
                // The warning carries the stored end date first, then the received one.
                if (exerciceCourant.DtFin.IsEqualTo(exerciceExistant.Value.DtFin) == false)
                    result.AddWarning(BusinessErrorKinds.Empty, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ModificationDateFinExercice", exerciceExistant.Value.DtFin, exerciceCourant.DtFin);
            }
            else
            {
                result.Merge(GererExerciceInexistant(exerciceCourant, ref typeModif, ref premierExerciceCree));
            }
            return result;
        }

        /// <summary>
        /// Ajoute la periode et l'exercice au conteneur d'exercice
        /// </summary>
        /// <param name="conteneur">Le conteneur principal</param>
        /// <param name="exerciceCourant">L'exercice courant, chang? dans certains cas (p.ex. exercice ? cr?er)</param>
        /// <param name="exercice">L'exercice de base pour L'echange</param>
        /// <param name="typeModif">Le type de modification de l'exercice</param>
        /// <param name="ligneExercice">La ligne d'exercice dans le conteneur de base</param>
        private BusinessResult AjouteConteteurPeriodeEtLigneExerciceAContneurExercice(IDataTransferContainer conteneur, Exercice exerciceCourant, EchangeExercice exercice, TypeModificationExercice typeModif, IDataTransferContainerRow ligneExercice)
        {
            var aDesSituations = false;

            var resultPeriode = AjouterConteneurPeriode(conteneur, ligneExercice, typeModif, exerciceCourant);
            if (resultPeriode.IsSuccess)
            {
                aDesSituations = resultPeriode.Value;
            }

            // An exercise in Upadate mode is added only when at least one selected interim period
            // was added for it. Creation and NouveauExercice always add the row.
            if (typeModif == TypeModificationExercice.Creation
              || (typeModif == TypeModificationExercice.Upadate && aDesSituations)
              || typeModif == TypeModificationExercice.NouveauExercice)
            {
                conteneur.AddRow(exercice.NomEntite, exerciceCourant, typeModif);
            }

            // Only the period result is returned. Adding the exercise row does not change it.
            return resultPeriode;
        }

        /// <summary>
        /// Gere le cas ou L'exercice est inexistant
        /// </summary>
        /// <param name="exerciceCourant">L'exercice,qui pourrait ? ?tre cr??</param>
        /// <param name="typeModif">Le type de modification</param>
        /// <param name="premierExerciceCree">Le premier exercice cr??, qui n'est pas null s'il a ?t? cr??</param>
        /// <returns>Retourne un resultat</returns>
        private BusinessResult GererExerciceInexistant(Exercice exerciceCourant, ref TypeModificationExercice typeModif, ref Exercice premierExerciceCree)
        {
            var result = new BusinessResult();

            // This second lookup uses the start date only, so it finds a stored exercise whose end
            // date or code has changed.
            var exerciceANouveauCree = Fournisseur.DonnerExerciceDepuisDate(exerciceCourant.DossierId, exerciceCourant.DtDeb);
            result.Merge(exerciceANouveauCree);

            if (exerciceANouveauCree.IsSuccess == false)
                return result;

            if (exerciceANouveauCree.Value != null)
            {
                //L'exercice est different (code, date), mais modification de l'id par celui en base => mettre a jour l'exercice
                exerciceCourant.Id = exerciceANouveauCree.Value.Id;
                // NouveauExercice keeps the stored Id, so the row updates that exercise instead of
                // creating one.
                typeModif = TypeModificationExercice.NouveauExercice;

                if (DateTime.Compare(exerciceCourant.DtFin, exerciceANouveauCree.Value.DtFin) != 0)
                    result.AddWarning(BusinessErrorKinds.Empty, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ModificationDateFinExercice", exerciceANouveauCree.Value.DtFin, exerciceCourant.DtFin);
            }
            else
            {
                //Premier passage => verification de la creation
                var resultVerification =
                    premierExerciceCree == null
                        ? MiseANiveauExerciceRules.ControlerCreationExercice(exerciceCourant, Fournisseur)
                        : MiseANiveauExerciceRules.ControlerCreationSecondExercice(premierExerciceCree, exerciceCourant, Fournisseur);

                result.Merge(resultVerification);

                if (resultVerification.IsSuccess)
                {
                    // Only a newly created exercise is forced to the open state.
                    exerciceCourant.EtatExerciceId = EtatExercice.Ouvert;
                    // Only the first successful creation is kept, so a later creation is always
                    // checked against it.
                    if (premierExerciceCree == null)
                        premierExerciceCree = exerciceCourant;
                }
                else
                {
                    // A refused creation cancels the notification in addition to returning the
                    // failing result.
                    Notifiable.Cancellation();
                }
            }

            return result;
        }

        /// <summary>
        /// Determine le type de modification L'exercice est en changement de date, ou en modification d'information
        /// </summary>
        /// <param name="exerciceCourant">L'exercice courant a modifier</param>
        /// <param name="exerciceEnBase">L'exercice en base de donn?es</param>
        /// <returns>Retourne le type de modification de modification</returns>
        private static TypeModificationExercice DeterminerTypeModification(Exercice exerciceCourant, Exercice exerciceEnBase)
        {
            // Codes are compared ignoring case, so "ab" and "AB" count as equal and give Upadate
            // when the dates also match.
            if (exerciceCourant.DtDeb.IsEqualTo(exerciceEnBase.DtDeb) == false || exerciceCourant.DtFin.IsEqualTo(exerciceEnBase.DtFin) == false || string.Compare(exerciceCourant.CodeAlpha, exerciceEnBase.CodeAlpha, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return TypeModificationExercice.NouveauExercice;
            }
            return TypeModificationExercice.Upadate;
        }
        /// <summary>
        /// Methode de mise a niveau du contenu du conteneur pour les p?riodes
        /// </summary>
        /// <param name="conteneur">le conteneur a mettre a niveau</param>
        /// <param name="ligneExercice">La ligne d'exercice corespondante</param>
        /// <param name="typeModif">Le type de modification pour les p?riodes</param>
        /// <param name="exerciceCourant">L'exercice associ?</param>
        /// <returns>BusinessResult contenant le resultat de la mise a jour</returns>
        private BusinessResult<bool> AjouterConteneurPeriode(IDataTransferContainer conteneur, IDataTransferContainerRow ligneExercice, TypeModificationExercice typeModif, Exercice exerciceCourant)
        {
            Guid? fonctionnelIdRecu;
            var result = new BusinessResult<bool>();
            var periode = new EchangePeriode();
            result.Value = false;

            // Child rows are reached through the exercise-period relation, which is dropped only
            // after this pass.
            foreach (var ligneperiode in conteneur.GetChildRows(ligneExercice, periode.NomTable))
            {
                var estSituation = ligneperiode.Field<bool>(periode.EstSituation.ColumnName);
                fonctionnelIdRecu = ligneperiode.Field<Guid?>(periode.IdFonctionnel.ColumnName);
                // A period row with no functional id is ignored entirely.
                if (fonctionnelIdRecu.HasValue)
                {
                    var resultPeriode = Fournisseur.DonnerPeriode(Definition.DossierId, fonctionnelIdRecu.Value);
                    result.Merge(resultPeriode);
                    // When the lookup fails, the period is skipped but its errors are already
                    // merged into the result.
                    if (resultPeriode.IsSuccess)
                    {
                        if (estSituation)
                        {
                            // Interim periods are kept only when selected, matched on
                            // IdFonctionnel. This holds whatever typeModif is and whether or not
                            // the period already exists.
                            if (Definition.ListeSituationsSelectionnees.IsNullOrEmpty() == false &&
                                Definition.ListeSituationsSelectionnees.Where(test => Equals(test.IdFonctionnel, fonctionnelIdRecu)).FirstOrDefault() != null)
                            {
                                var periodeCourante = ConteneurPeriodeVersEntitePeriode(ligneperiode, exerciceCourant.Id, exerciceCourant.DossierId);
                                if (periodeCourante != null)
                                {
                                    conteneur.AddRow(periode.NomEntite, periodeCourante, periodeCourante.Id);
                                    // The value becomes true only when at least one selected
                                    // interim period was added.
                                    result.Value = true;
                                }
                            }
                        }
                        else
                        {
                            // A regular period is added only when it is unknown in the base and
                            // the exercise is being created.
                            if (resultPeriode.Value == null && typeModif == TypeModificationExercice.Creation)
                            {
                                var periodeCourante = ConteneurPeriodeVersEntitePeriode(ligneperiode, exerciceCourant.Id, exerciceCourant.DossierId);
                                if (periodeCourante != null)
                                {
                                    conteneur.AddRow(periode.NomEntite, periodeCourante, periodeCourante.Id);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Transforme la ligne periode du conteneur en entite periode
        /// </summary>
        /// <param name="lignePeriode">La ligne de p?riode dans le conteneur</param>
        /// <param name="exerciceId">L'id de l'exercice associ? ? la p?riode</param>
        /// <param name="dossierId">Le dossier de l'entit? a mettre a jour</param>
        /// <returns>retourne une entite p?riodes</returns>
        private Periode ConteneurPeriodeVersEntitePeriode(IDataTransferContainerRow lignePeriode, Guid exerciceId, Guid dossierId)
        {
            var periode = new Periode();
            var echangePeriode = new EchangePeriode();

            periode.FonctionnelId = lignePeriode.Field<Guid>(echangePeriode.IdFonctionnel.ColumnName);
            if (periode.FonctionnelId.HasValue)
            {
                // An existing period keeps its local Id so the row updates it. Otherwise a new Id
                // is generated.
                var resultPeriodeEnLocal = Fournisseur.DonnerPeriode(dossierId, periode.FonctionnelId.Value);
                if (resultPeriodeEnLocal.IsSuccess && resultPeriodeEnLocal.Value != null)
                    periode.Id = resultPeriodeEnLocal.Value.Id;
                else

                    periode.Id = Guid.NewGuid();
            }
            else
                periode.Id = Guid.NewGuid();

            periode.ExerciceId = exerciceId;
            periode.DossierId = dossierId;
            periode.Libelle = lignePeriode.Field<string>(echangePeriode.Libelle.ColumnName);
            periode.DtFin = lignePeriode.Field<DateTime>(echangePeriode.DtFin.ColumnName);
            periode.EstSituation = lignePeriode.Field<bool>(echangePeriode.EstSituation.ColumnName);
            // The mode is set only when the column is not null and is left unset otherwise.
            if (lignePeriode.Field<int?>(echangePeriode.ModeAlimentationSituId.ColumnName).HasValue == true)
                periode.ModeAlimentationSituId = EnumHelper.GetValueOfEnum<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModeAlimentationSituation?>(Convert.ToInt32(lignePeriode.Field<int>(echangePeriode.ModeAlimentationSituId.ColumnName), CultureInfo.InvariantCulture));
            periode.EtatPeriodeId = EnumHelper.GetValueOfEnum<EtatPeriode>(lignePeriode.Field<int>(echangePeriode.EtatPeriodeId.ColumnName));
            // Comment and visa are read only when the data is not the provider version.
            if (Definition.EstVersionPrestataire == false)
            {
                periode.Commentaire = lignePeriode.Field<string>(echangePeriode.Commentaire.ColumnName);
                if (lignePeriode.Field<short?>(echangePeriode.EtatVisaId.ColumnName).HasValue)
                {
                    // The visa is built after periode.Id is resolved, so PeriodeId points to the
                    // same period. It is created only when EtatVisaId is present.
                    periode.PerioVisa = new PerioVisa()
                    {
                        DossierId = dossierId,
                        PeriodeId = periode.Id,
                        EtatVisaId = EnumHelper.GetValueOfEnum<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>(((Int32)lignePeriode.Field<short>(echangePeriode.EtatVisaId.ColumnName))),
                        DtPoseVisa = lignePeriode.Field<DateTime?>(echangePeriode.DtPoseVisa.ColumnName),
                        UtilisateurPoseVisa = lignePeriode.Field<string>(echangePeriode.UtilisateurPoseVisa.ColumnName),
                        DtRetraitVisa = lignePeriode.Field<DateTime?>(echangePeriode.DtRetraitVisa.ColumnName),
                        UtilisateurRetraitVisa = lignePeriode.Field<string>(echangePeriode.UtilisateurRetraitVisa.ColumnName)
                    };
                }
            }
            return periode;
        }
    }
}
