using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Service externe des journaux d'une entreprise - V2 : le dossier est désigné par son identifiant ou par
    /// l'identifiant de son entreprise, l'exercice par son identifiant, par son code, ou à défaut c'est le premier
    /// exercice du dossier.
    /// </summary>
    public class JournalServiceV2 : ServiceBase
    {
        /// <summary>
        /// Charge la liste des journaux de l'exercice du dossier.
        /// </summary>
        /// <param name="context">Contexte de service externe</param>
        /// <param name="param">Dossier (ou entreprise) et exercice</param>
        public SimpleBusinessResultV2<List<JournalV1>> ChargerListeJournal(ExternalContextV1 context, JournalParamV1 param)
        {
            ServiceContext.Current.CopyFromExternalContext(context);
            var resultat = new BusinessResult<List<JournalV1>>();

            BusinessResult<Dossier> lectureDossier = ChargerDossier(param);
            resultat.Merge(lectureDossier);
            if (resultat.IsSuccess && lectureDossier.Value != null)
            {
                BusinessResult<Exercice> lectureExercice = ChargerExercice(lectureDossier.Value.Id, param);
                resultat.Merge(lectureExercice);
                if (resultat.IsSuccess && lectureExercice.Value != null)
                {
                    BusinessResult<List<Journal>> lectureJournaux = new JournalService().ChargerListeJournal(null, lectureDossier.Value.Id, lectureExercice.Value.Id);
                    resultat.Merge(lectureJournaux);
                    if (resultat.IsSuccess && lectureJournaux.Value != null)
                    {
                        Guid entrepriseId = COServiceExterneHelper.ObtenirEntrepriseId(lectureDossier.Value);
                        resultat.Value = lectureJournaux.Value.Select(journal => ConvertirJournalEnJournalV1(journal, entrepriseId)).ToList();
                    }
                }
            }

            return resultat.CreateFrom(COSimpleBusinessResultV2.Erreur);
        }

        /// <summary>
        /// Charge la liste des journaux étalons du dossier.
        /// </summary>
        /// <param name="context">Contexte de service externe</param>
        /// <param name="param">Dossier (ou entreprise)</param>
        public SimpleBusinessResultV2<List<JournalV1>> ChargerListeJournalEtalon(ExternalContextV1 context, JournalParamV1 param)
        {
            ServiceContext.Current.CopyFromExternalContext(context);
            var resultat = new BusinessResult<List<JournalV1>>();

            BusinessResult<Dossier> lectureDossier = ChargerDossier(param);
            resultat.Merge(lectureDossier);
            if (resultat.IsSuccess && lectureDossier.Value != null)
            {
                BusinessResult<List<JournalEtalon>> lectureJournaux = new JournalService().ChargerListeJournalEtalon(lectureDossier.Value.Id, NiveauContenuJournal.Aucun);
                resultat.Merge(lectureJournaux);
                if (resultat.IsSuccess && lectureJournaux.Value != null)
                {
                    Guid entrepriseId = COServiceExterneHelper.ObtenirEntrepriseId(lectureDossier.Value);
                    resultat.Value = lectureJournaux.Value.Select(journal => new JournalV1
                    {
                        Id = journal.JournalEtalonId,
                        EntrepriseId = entrepriseId,
                        Code = journal.Code,
                        Libelle = journal.Libelle,
                        TypeJournal = JournalV1Transformation.TransformerTypeJournal(journal.TypeJournal)
                    }).ToList();
                }
            }

            return resultat.CreateFrom(COSimpleBusinessResultV2.Erreur);
        }

        /// <summary>
        /// Charge un journal de l'exercice du dossier, par son identifiant s'il est donné, sinon par son code.
        /// </summary>
        /// <param name="context">Contexte de service externe</param>
        /// <param name="param">Dossier (ou entreprise) et exercice</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="codeJournal">Code du journal</param>
        public SimpleBusinessResultV2<JournalV1> ChargerJournal(ExternalContextV1 context, JournalParamV1 param, Guid? journalId, string codeJournal)
        {
            ServiceContext.Current.CopyFromExternalContext(context);
            var resultat = new BusinessResult<JournalV1>();

            BusinessResult<Dossier> lectureDossier = ChargerDossier(param);
            resultat.Merge(lectureDossier);
            if (resultat.IsSuccess && lectureDossier.Value != null)
            {
                BusinessResult<Exercice> lectureExercice = ChargerExercice(lectureDossier.Value.Id, param);
                resultat.Merge(lectureExercice);
                if (resultat.IsSuccess && lectureExercice.Value != null)
                {
                    var journalService = new JournalService();
                    BusinessResult<Journal> lectureJournal = journalId.HasValue
                        ? journalService.ChargerJournalParId(lectureDossier.Value.Id, journalId.Value, lectureExercice.Value.Id)
                        : journalService.ChargerJournalParCode(lectureDossier.Value.Id, codeJournal, lectureExercice.Value.Id);
                    resultat.Merge(lectureJournal);
                    if (resultat.IsSuccess && lectureJournal.Value != null)
                    {
                        resultat.Value = ConvertirJournalEnJournalV1(lectureJournal.Value, COServiceExterneHelper.ObtenirEntrepriseId(lectureDossier.Value));
                    }
                }
            }

            return resultat.CreateFrom(COSimpleBusinessResultV2.Erreur);
        }

        /// <summary>
        /// Charge le journal de l'exercice portant le code donné ; s'il n'existe pas, il est d'abord créé depuis le
        /// journal étalon de même code.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="codeJournal">Code du journal</param>
        /// <param name="tailleNumeroCompteDossier">Longueur des numéros de compte du dossier</param>
        public static BusinessResult<Journal> ChargerCreerJournalParCode(Guid dossierId, Guid exerciceId, string codeJournal, int tailleNumeroCompteDossier)
        {
            var journalService = new JournalService();
            BusinessResult<Journal> resultat = journalService.ChargerJournalParCode(dossierId, codeJournal, exerciceId);
            if (resultat.IsSuccess && resultat.Value == null)
            {
                BusinessResult<ResultatCreation> creation = journalService.CreerJournalDepuisEtalonParCode(dossierId, exerciceId, codeJournal, null, null, tailleNumeroCompteDossier, false);
                resultat.Merge(creation);
                if (resultat.IsSuccess)
                {
                    BusinessResult<Journal> relecture = journalService.ChargerJournalParCode(dossierId, codeJournal, exerciceId);
                    resultat.Merge(relecture);
                    resultat.Value = relecture.Value;
                }
            }

            return resultat;
        }

        #region Méthodes privées

        /// <summary>
        /// Dossier désigné par son identifiant, sinon par l'identifiant de son entreprise.
        /// </summary>
        private static BusinessResult<Dossier> ChargerDossier(JournalParamV1 param)
        {
            var dossierService = new DossierService();
            return param.DossierId != Guid.Empty
                ? dossierService.ChargerDossierParId(param.DossierId, NiveauContenuDossier.Minimal)
                : dossierService.ChargerDossierParEntrepriseId(param.EntrepriseId, NiveauContenuDossier.Minimal);
        }

        /// <summary>
        /// Exercice désigné par son identifiant, sinon par son code, sinon le premier exercice du dossier.
        /// </summary>
        private static BusinessResult<Exercice> ChargerExercice(Guid dossierId, JournalParamV1 param)
        {
            var exerciceService = new ExerciceService();
            if (param.ExerciceId.HasValue)
            {
                return exerciceService.DonnerExerciceParId(dossierId, param.ExerciceId.Value);
            }
            if (param.CodeExercice.HasValue)
            {
                return exerciceService.DonnerExerciceParCode(dossierId, param.CodeExercice.Value);
            }

            var resultat = new BusinessResult<Exercice>();
            BusinessResult<List<Exercice>> lectureExercices = exerciceService.ChargerListeExercice(dossierId);
            resultat.Merge(lectureExercices);
            if (resultat.IsSuccess && lectureExercices.Value != null)
            {
                resultat.Value = lectureExercices.Value.OrderBy(exercice => exercice.DtDeb).FirstOrDefault();
            }
            return resultat;
        }

        /// <summary>
        /// Conversion d'un journal en journal externe.
        /// </summary>
        private static JournalV1 ConvertirJournalEnJournalV1(Journal journal, Guid entrepriseId)
        {
            return new JournalV1
            {
                Id = journal.Id,
                EntrepriseId = entrepriseId,
                ExerciceId = journal.ExerciceId,
                Code = journal.Code,
                Libelle = journal.Libelle,
                TypeJournal = JournalV1Transformation.TransformerTypeJournal(journal.TypeJournal),
                CptContrepartieId = journal.CptContrepartieId
            };
        }

        #endregion
    }
}
