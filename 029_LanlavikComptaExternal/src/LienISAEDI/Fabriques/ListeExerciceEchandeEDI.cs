/*
 * Produces the list of exercises exposed to EDI for a dossier. ObtenirListeExercice selects the
 * latest closed exercise and the open ones when there are at most two, then appends a fictitious
 * exercise built from the full list. ObtenirListeExerciceExterne reads CVAE instalments over the
 * span of those exercises and converts each exercise through the factory. It keeps the exercises
 * that have an id, and keeps those without an id only when the rules find a declaration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Compta.External.LienISAEDI.InterfaceFabriques;
using Lanlavik.Compta.External.LienISAEDI.Rules;
using Lanlavik.Compta.External.LienISAEDI.Version2;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.External.LienISAEDI.Fabriques
{
    public class ListeExerciceEchandeEDI
    {
        private IExerciceEchangeEDIFactory _exerciceEchangeEDIFactory;

        public BusinessResult<List<BellatroExerciceV2>> ObtenirListeExerciceExterne(Guid dossierID, string societe, ExternalContextV1 contexte, LireValDico lireValdico)
        {
            UtiliserValeursService utiliserValeursService = UtiliserValeursService.Creer();
            // A new factory is created on each call, so its per-dossier cache does not outlive the
            // call.
            _exerciceEchangeEDIFactory = new ExerciceEchangeEDIFactory(contexte, utiliserValeursService, lireValdico);

            BusinessResult<List<BellatroExerciceV2>> resultat = new BusinessResult<List<BellatroExerciceV2>>();
            // Value starts empty, so callers get an empty list rather than null when no exercise
            // qualifies.
            resultat.Value = new List<BellatroExerciceV2>();
            BusinessResult<List<Exercice>> listeExercices = ObtenirListeExercice(dossierID);
            resultat.Merge(listeExercices);
            if (resultat.IsSuccess && listeExercices.Value != null && listeExercices.Value.Count > 0)
            {
                DateTime dateDernierExo;
                DateTime dateDebutMoisCourant;
                // With end dates E1 earlier than E2, the range runs from the start of the E1
                // exercise to E2; it starts at the exercise with the earliest end, which need not
                // have the earliest start.
                var orderedList = listeExercices.Value.OrderByDescending(exo => exo.DtFin);
                dateDernierExo = orderedList.First().DtFin;
                dateDebutMoisCourant = orderedList.Last().DtDeb;
                //tri le plus récent au plus ancien
                BusinessResult<List<AcompteCVAEEDI>> resultatAcompteCVAE = LienISAEDIService.LireAcompteCVAEPourExerciceEchangeEDI(
                            societe,
                            dateDebutMoisCourant, dateDernierExo);
                // A failed instalment read is merged here, and its Value is still passed to the
                // factory for each exercise.
                resultat.Merge(resultatAcompteCVAE);
                foreach (var exercice in listeExercices.Value)
                {
                    var bellatroExercice = _exerciceEchangeEDIFactory.ObtenirExerciceSuiviEDI(dossierID, exercice, resultatAcompteCVAE.Value, societe);
                    resultat.Merge(bellatroExercice);
                    // The check uses the accumulated resultat, so an error merged earlier stops
                    // later exercises from being added.
                    if (resultat.IsSuccess && bellatroExercice != null && bellatroExercice.Value != null)
                    {
                        bool aDeclaration = false;
                        // The declaration test runs only for exercises without an id.
                        if (Lanlavik.GuidHelper.IsNullOrEmpty(exercice.Id))
                        {
                            aDeclaration = LienISAEDIServiceV2Rules.EstExerciceAvecDeclaration(bellatroExercice.Value);
                        }
                        // Exercises with an id are always kept; one without an id is kept only
                        // when the declaration test succeeded.
                        if (aDeclaration || !Lanlavik.GuidHelper.IsNullOrEmpty(exercice.Id))
                        {
                            resultat.Value.Add(bellatroExercice.Value);
                        }
                    }
                }
            }

            return resultat;
        }

        public static BusinessResult<List<Exercice>> ObtenirListeExercice(Guid dossierID)
        {
            BusinessResult<List<Exercice>> resultat = new BusinessResult<List<Exercice>>
            {
                Value = new List<Exercice>()
            };
            ExerciceService exerciceService = new ExerciceService();
            BusinessResult<List<Exercice>> listeExercices = exerciceService.ChargerListeExercice(dossierID);
            resultat.Merge(listeExercices);
            // If loading fails or returns no exercise, the result keeps its empty list and no
            // fictitious exercise is added.
            if (listeExercices.IsSuccess && listeExercices.Value != null && listeExercices.Value.Count > 0)
            {
                List<Exercice> listeExoOuverts = new List<Exercice>();
                List<Exercice> listeExoFermes = new List<Exercice>();
                resultat.Value = new List<Exercice>();
                foreach (var exo in listeExercices.Value)
                {
                    // Exercises that are neither open nor closed are ignored.
                    if (exo.EtatExerciceId == EtatExercice.Ouvert)
                    {
                        listeExoOuverts.Add(exo);
                    }
                    else if (exo.EtatExerciceId == EtatExercice.Clos)
                    {
                        listeExoFermes.Add(exo);
                    }
                }
                if (!listeExoFermes.IsNullOrEmpty())
                {
                    // Only the closed exercise with the latest end date is kept.
                    var orderedList = listeExoFermes.OrderByDescending(exo => exo.DtFin);
                    resultat.Value.Add(orderedList.First());
                }
                // When there are three or more open exercises, none of them is added.
                if (!listeExoOuverts.IsNullOrEmpty() && listeExoOuverts.Count <= 2)
                {
                    resultat.Value.AddRange(listeExoOuverts);
                }
                // The fictitious exercise is derived from the full loaded list, not just the
                // selection, and always comes last, after the closed one and then the open ones.
                var exerciceFictif = LienISAEDIServiceV2Rules.CreerExerciceFictif(listeExercices.Value);
                resultat.Value.Add(exerciceFictif);
            }
            return resultat;
        }
    }
}
