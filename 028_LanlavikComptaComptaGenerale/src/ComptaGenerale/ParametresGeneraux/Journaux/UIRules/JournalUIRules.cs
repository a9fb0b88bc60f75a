using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIRules
{
    public static class JournalUIRules
    {
        /// <summary>
        /// DossierId and ExerciceId come from the arguments, not from param. The screen-only fields
        /// Key and the statistics fields are not carried into the Journal.
        /// </summary>
        public static Journal CreerJournal(ParamJournalUI param, Guid dossierId, Guid exoId)
        {
            return new Journal
            {
                Id = param.JournalId,
                Code = param.Code,
                Libelle = param.Libelle,
                ClasseEcriture = param.ClasseEcriture,
                TypeJournal = param.TypeJournal,
                TypeExtourne = param.TypeExtourne,
                CptContrepartieId = param.CompteContrepartieId,
                EstMensuel = param.EstMensuel,
                DernierNoPiece = param.DernierNoPiece,
                DateCloture = param.DateCloture,
                EstIncrementNoPiece = param.EstIncrementNoPiece,
                EstArretNoPiece = param.EstArretNoPiece,
                EstArretDateFacture = param.EstArretDateFacture,
                EstArretDateEcheance = param.EstArretDateEcheance,
                DossierId = dossierId,
                ExerciceId = exoId
            };
        }

        /// <summary>
        /// Méthode permettant de déterminer si le type du journal peut être modifié
        /// </summary>
        /// <param name="nbMouvements">Le nombre de mouvements</param>
        /// <param name="typeJournalCible">le type de journal à modifier</param>
        /// <param name="typePropose">le type à appliquer au journal</param>
        /// <returns>Business result : correspond au résultat de la vérification de la modification du type du journal</returns>
        public static BusinessResult DeterminerEstTypeJournalModifiable(int? nbMouvements,
            TypeJournal typeJournalCible, TypeJournal typePropose)
        {
            // The decision is delegated entirely to JournalRules. nbMouvements may be null and is
            // passed on unchanged.
            return JournalRules.ControlerModificationTypeJournal(nbMouvements, typeJournalCible, typePropose);
        }

        /// <summary>
        /// Keeps input order, with one Journal per entry. Duplicate entries produce duplicate
        /// journals. A null sequence throws on enumeration.
        /// </summary>
        public static List<Journal> ObtenirListeJournauxAPartirDeParamJournalUI(IEnumerable<ParamJournalUI> listeParamJournaux, Guid dossierId, Guid exoId)
        {
            List<Journal> listeJournaux = new List<Journal>();

            foreach (ParamJournalUI param in listeParamJournaux)
            {
                listeJournaux.Add(CreerJournal(param, dossierId, exoId));
            }

            return listeJournaux;
        }

        /// <summary>
        /// Méthode permettant de créer un journal ParamJournalUI à partir d'un journal
        /// </summary>
        /// <param name="journal">le journal utilisé pour remplir les informations du ParamJournalUI</param>
        /// <param name="viewKey">Clé grid</param>
        /// <returns>le ParamJournalUI enrichi des informations du journal</returns>
        public static ParamJournalUI CreerParamJournalUI(Journal journal, Guid viewKey)
        {
            // A null or empty viewKey gets a fresh Guid, so each row gets a grid key. Passing an
            // existing key keeps the row identity across reloads.
            return new ParamJournalUI
            {
                Key = GuidHelper.IsNullOrEmpty(viewKey) ? Guid.NewGuid() : viewKey,
                JournalId = journal.Id,
                Code = journal.Code,
                Libelle = journal.Libelle,
                ClasseEcriture = journal.ClasseEcriture,
                TypeJournal = journal.TypeJournal,
                TypeExtourne = journal.TypeExtourne,
                CompteContrepartieId = journal.CptContrepartieId,
                EstMensuel = journal.EstMensuel,
                DateCloture = journal.DateCloture,
                EstIncrementNoPiece = journal.EstIncrementNoPiece,
                EstArretNoPiece = journal.EstArretNoPiece,
                EstArretDateFacture = journal.EstArretDateFacture,
                EstArretDateEcheance = journal.EstArretDateEcheance,
                DernierNoPiece = journal.DernierNoPiece,
            };            
        }

        /// <summary>
        /// Méthode permettant de créer un journal ParamJournalUI à partir d'un journal
        /// </summary>
        /// <param name="journal">le journal utilisé pour remplir les informations du ParamJournalUI</param>
        /// <returns>le ParamJournalUI enrichi des informations du journal</returns>
        public static ParamJournalUI CreerParamJournalUI(Journal journal)
        {
            // Always generates a new grid key, so rows built this way never match an earlier grid
            // row.
            return CreerParamJournalUI(journal, Guid.Empty);
        }

        public static List<ParamJournalUI> ChargerListeParamJournalUI(ParametrageJournal parametrageJournal)
        {
            List<ParamJournalUI> listeParamJournaux = new List<ParamJournalUI>();

            // A null parametrage or a null journal list yields an empty list rather than an
            // exception. ListeStatJournal is not null-checked and must be set whenever
            // ListeJournal is.
            if (parametrageJournal != null && parametrageJournal.ListeJournal != null)
            {
                foreach (Journal journal in parametrageJournal.ListeJournal)
                {
                    ParamJournalUI param = CreerParamJournalUI(journal);

                    // Find returns the first statistic whose JournalId matches. Any later
                    // duplicate for the same journal is ignored.
                    StatJournal statJournal =
                        parametrageJournal.ListeStatJournal.Find(x => GuidHelper.IsEqual(x.JournalId, journal.Id));
                    if (statJournal != null)
                    {
                        param.NombreEcritures = statJournal.NbEcritures;
                        param.NombreMouvements = statJournal.NbMouvements;
                        param.DateDerniereEcriture = statJournal.dtDerniereEcriture;
                    }
                    else
                    {
                        // A journal with no statistic shows zero entries and zero movements.
                        // DateDerniereEcriture keeps whatever default ParamJournalUI gives it.
                        param.NombreEcritures = 0;
                        param.NombreMouvements = 0;
                    }

                    listeParamJournaux.Add(param);
                }
            }

            return listeParamJournaux;
        }

        /// <summary>
        /// Méthode permettant de charger une liste de ParamJournalUI à partir de la liste des journaux d'un parametrageJournal, selon le type du journal
        /// </summary>
        /// <param name="parametrageJournal">parametrageJournal contenant la liste des journaux</param>
        /// <param name="filtresType">liste de type permettant de filtrer les journaux</param>
        /// <returns>liste de ParamJournalUI</returns>
        public static List<ParamJournalUI> ChargerListeFiltreeParamJournalUI(ParametrageJournal parametrageJournal,
            List<TypeJournal> filtresType)
        {           
            // Filtering happens after the full list and its statistics are built. An empty filter
            // list returns an empty list, and a null filter list throws only when at least one
            // journal is present.
            return ChargerListeParamJournalUI(parametrageJournal).FindAll(pju => filtresType.Contains(pju.TypeJournal));
        }

        /// <summary>
        /// Méthode permettant de charger une liste de ParamJournalUI à partir de la liste des journaux d'un parametrageJournal, selon la classe du journal
        /// </summary>
        /// <param name="parametrageJournal">parametrageJournal contenant la liste des journaux</param>
        /// <param name="filtresClasse">liste de classe permettant de filtrer les journaux</param>
        /// <returns>liste de ParamJournalUI</returns>
        public static List<ParamJournalUI> ChargerListeFiltreeParamJournalUI(ParametrageJournal parametrageJournal,
            List<ClasseEcriture> filtresClasse)
        {
            // Same behaviour as the type-based overload, applied to the entry class.
            return ChargerListeParamJournalUI(parametrageJournal).FindAll(pju => filtresClasse.Contains(pju.ClasseEcriture));
        }
    }
}
