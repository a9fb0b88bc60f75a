/*
 * Static rules for ElreNex exchanges. They decide whether an entity must be sent by comparing a
 * stored SHA-256 fingerprint with the current one, and they diff old and new account, journal and
 * VAT lists by identifier. They also choose which exercices go out and turn platform responses and
 * service results into BusinessResult errors or warnings. The tracing helpers gather domain,
 * folder and result details into name/value pairs, which Tracing then publishes as one event. The
 * methods keep no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.EInvoicing.Entities.Plateforme;
using Lanlavik.Progiciel.ServiceModel;
using AccountingProvider = Lanlavik.EInvoicing.Entities.Cecurity.Subscription.AccountingProvider;
using PlateformeEInvoicing = Lanlavik.EInvoicing.Entities.Plateforme.Plateforme;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    public static class ElreNexManagerRules
    {
        /// <summary>
        /// Gathers four properties for a trace event: the current service domain, the folder id,
        /// the result value as text, and all violation messages of the result. The list is meant to
        /// be passed to Tracing.
        /// </summary>
        public static IEnumerable<(string, string)> GetTracingProperties<T>(Guid dossierId, BusinessResult<T> br)
        {
            var infos = new List<(string, string)>
            {
                ("DomainId", $"{ServiceContext.Current.DomainId}"),
                ("FolderId", $"{dossierId}"),
                ("ValueBr", $"{br.Value}"),
                ("Violations", br.GetAllViolationMessages())
            };
            return infos;
        }

        /// <summary>
        /// Copies each pair into the event parameters, with the name first and the value second,
        /// then emits one event under the given name.
        /// </summary>
        public static void Tracing(string traceEventName, IEnumerable<(string, string)> infos)
        {
            var parameters = new TraceEventParameters();
            foreach (var info in infos)
            {
                parameters.SetProperty(info.Item1, info.Item2);
            }
            Trace.TrackEvent(traceEventName, parameters);
        }
        
        /// <summary>
        /// Runs ComparerListeEntite on each of the three lists with that list's own identifier and
        /// bundles the results in account, journal, VAT order. Only the old entity is checked for
        /// null. The current entity and all six lists must also be set, because sorting a null list
        /// throws.
        /// </summary>
        public static RetourComparaison<TElreNexCompte> CalculerDifferenceEntite<TElreNexCompte>(
            ElreNexComparable<TElreNexCompte> entiteAncien,
            ElreNexComparable<TElreNexCompte> entiteEnCours)
            where TElreNexCompte : ElreNexCompte
        {
            if (entiteAncien == null)
            {
                throw new ArgumentNullException(nameof(entiteAncien));
            }

            return new RetourComparaison<TElreNexCompte>(
                ComparerListeEntite(entiteAncien.ListeCompte, entiteEnCours.ListeCompte, c => c.CompteId),
                ComparerListeEntite(entiteAncien.ListeJournal, entiteEnCours.ListeJournal, c => c.JournalId),
                ComparerListeEntite(entiteAncien.ListeTVA, entiteEnCours.ListeTVA, c => c.TVAId)
                );
        }

        /// <summary>
        /// A send counts as accepted only if it succeeded and its value is not 11. Code 11 is also
        /// the only code that DonnerMessageDErreur records as a warning rather than an error.
        /// </summary>
        public static bool EstAccepteParElreNex(this BusinessResult<int> brEnvoi)
        {
            return brEnvoi.IsSuccess && brEnvoi.Value != 11;
        }

        /// <summary>
        /// A null stored hash means nothing has been sent yet for the entity.
        /// </summary>
        private static bool EstPremierEnvoi(byte[] hash)
        {
            return hash == null;
        }

        private static bool ExisteDifference(byte[] cleHashDernierEnvoi, byte[] cleHashCourant)
        {
            return !CleHashHelper.Equals(cleHashDernierEnvoi, cleHashCourant);
        }

        /// <summary>
        /// Any one of three conditions is enough to send: harmonisation scenarios are supplied, the
        /// entity's status is anything other than IdentiqueElreNex, or the parameters ask for a
        /// complete send. When there are no scenarios and the entity is unchanged, only
        /// EstEnvoiComplet forces the send.
        /// </summary>
        public static bool EstNecessaireEnvoyer(
            StatutEntite statutEntite,
            ElreNexPublicationParam param,
            ScenarioDto[] scenarioHarmonisationDtos = null)
        {
            return scenarioHarmonisationDtos.IsNotNullOrEmpty() ||
                   statutEntite != StatutEntite.IdentiqueElreNex ||
                   param.EstEnvoiComplet;
        }

        /// <summary>
        /// True only when the dossier's platform is ElreNex, a purchase login is filled, and the
        /// e-invoice connector is not yet ElreNex.
        /// </summary>
        public static bool EstNecessaireConfigurerConnecteurEFactureSurElreNex(
            PlateformeInfosEntreprise plateformeEInvoicing)
        {
            // The null-conditional access makes a missing purchase block count as an empty login,
            // so the method returns false. The platform info object itself must not be null.
            var infosAchat = plateformeEInvoicing.Achat;
            if (PlateformeEInvoicing.ElreNex.Equals(plateformeEInvoicing.PlateformeId) &&
                !string.IsNullOrEmpty(infosAchat?.IdentifiantConnexion) &&
                !AccountingProvider.ElreNex.Equals(infosAchat?.ConnecteurEFacture))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Example: a null stored hash gives NonSynchroniseElreNex, whatever the current hash is.
        /// Equal byte sequences give IdentiqueElreNex, and any other pair gives ANotifier. Once a
        /// stored hash exists, the current hash must not be null, because the byte comparison
        /// throws on a null second sequence.
        /// </summary>
        public static StatutEntite ObtenirStatutEntite(byte[] cleHashDernierEnvoi, byte[] cleHashCourant)
        {
            if (EstPremierEnvoi(cleHashDernierEnvoi))
            {
                return StatutEntite.NonSynchroniseElreNex;
            }
            
            if (!ExisteDifference(cleHashDernierEnvoi, cleHashCourant))
            {
                return StatutEntite.IdentiqueElreNex;
            }

            return StatutEntite.ANotifier;
        }

        /// <summary>
        /// Keeps at most the last three exercices in the order received, so the caller must pass
        /// them already sorted. Example: five entries give a start index of max(0, 5 - 3) = 2, so
        /// entries 2, 3 and 4 are returned. Two entries give index 0, so both are returned. Null
        /// returns an empty sequence.
        /// </summary>
        public static IEnumerable<Exercice> DeterminerListeExercicePourEnvoi(List<Exercice> listeExoTries)
        {
            var listeExercices = listeExoTries ?? new List<Exercice>();
            var indexExoADepart = Math.Max(0, listeExercices.Count - 3);
            return listeExercices.Skip(indexExoADepart);
        }

        /// <summary>
        /// Keeps only the verified entries whose flag is false and builds an identifier for each
        /// one from the matching entry of listeEtalon. The result follows the dictionary's
        /// enumeration order.
        /// </summary>
        public static List<IdentifiantDossier> ObtenirListeIdentifiantEtalonsManquants(
            Dictionary<Guid, bool> listeEtalonsVerifies, IEnumerable<IdentifiantDossier> listeEtalon)
        {
            var liste = new List<IdentifiantDossier>();

            listeEtalonsVerifies
                .Where(e => e.Value == false)
                .ForEach(
                    e =>
                    {
                        liste.Add(Transformer(e, listeEtalon));
                    });
            return liste;
        }
        private static IdentifiantDossier Transformer(
            KeyValuePair<Guid, bool> etalonManquant, IEnumerable<IdentifiantDossier> listeEtalon)
        {
            // Single requires exactly one etalon with this folder id. No match or several matches
            // throw InvalidOperationException, so each unverified key must appear exactly once in
            // listeEtalon.
            var etalon = listeEtalon.Single(e2 => Equals(etalonManquant.Key, e2.DossierId));
            return new IdentifiantDossier
            {
                DossierId = etalonManquant.Key,
                DomaineId = etalon.DomaineId,
                Code = etalon.Code
            };
        }

        public static BusinessResult DonnerMessageDErreur(ElreNexResponseBase elreNexRetour)
        {
            var br = new BusinessResult();
            // A null response or detail makes the switch value null, which falls to the default
            // communication error. Any code outside 6 to 11 also falls to that default.
            switch (elreNexRetour?.ElreNexResponseDetail?.CodeErreur)
            {
                case 6:
                    br.AddError(
                        COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNex,
                        "ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.InvalidAuthHeader");
                    break;
                case 7:
                    br.AddError(
                        COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNex,
                        "ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.ExpiredToken");
                    break;
                case 8:
                    br.AddError(
                        COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNex,
                        "ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.InvalidToken");
                    break;
                case 9:
                    br.AddError(COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNex,
                        "ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.StandardNotFound");
                    break;
                case 10:
                    br.AddError(COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNex,
                        "ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.FolderNotFound");
                    break;
                case 11:
                    br.AddWarning(
                        COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNex,
                        "ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.TraitementEnCoursReessayerPlusTard");
                    break;
                default:
                    br.AddError(
                        COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNex,
                        "ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.CommunicationElreNex");
                    break;
            }

            return br;
        }

        /// <summary>
        /// Copies every warning of the service result into the global result, keeping its kind and
        /// message. On failure, the service's errors are not copied one by one. Instead, a single
        /// generic extraction error is added, and the detailed violation messages go only to the
        /// trace output.
        /// </summary>
        public static void MergeErreurPropre(this BusinessResult brGlobal, BusinessResult brService)
        {
            brService.AllWarnings()
                .ForEach(b => brGlobal.AddWarning(b.ErrorKind, b.Message));

            if (!brService.IsSuccess)
            {
                brGlobal.AddError(COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNex,
                    "ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.ExtractionDesDonnees");
                var message = "Erreur chargement des données ElreNex : " + brService.GetAllViolationMessages();
                Trace.WriteLine(message);
            }
        }
        
        /// <summary>
        /// Maps the report type to its localised title. Any value outside the three handled cases
        /// returns an empty string.
        /// </summary>
        public static string DonnerTitreRapportDeTraitement(EnumTypeRapportDeTraitementElreNex enumTypeRapportDeTraitementElreNex)
        {
            var titreDuRapport = string.Empty;
            switch (enumTypeRapportDeTraitementElreNex)
            {
                case EnumTypeRapportDeTraitementElreNex.Dossier:
                    titreDuRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.RapportDossierTitre");
                    break;
                case EnumTypeRapportDeTraitementElreNex.Etalon:
                    titreDuRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.RapportEtalonTitre");
                    break;
                case EnumTypeRapportDeTraitementElreNex.TachePlanifiee:
                    titreDuRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.RapportTachePlanifieeTitre");
                    break;
            }
            return titreDuRapport;
        }
        
        /// <summary>
        /// Diffs two lists in a single merge pass: both are sorted by identifier, then two cursors
        /// advance as in a merge sort. An id found only in the new list goes to EntitesAjoutees,
        /// and one found only in the old list goes to EntitesSupprimees. A shared id goes to
        /// EntitesModifiees, with its new version, when ComparerObjets finds the two objects
        /// different. Both lists must be non-null.
        /// </summary>
        public static RetourComparaisonEntites<T> ComparerListeEntite<T>(
            List<T> entitesAvant, List<T> entitesApres, Func<T, Guid> donnerIdEntite)
        {
            var retourComparaison = new RetourComparaisonEntites<T>();
            int idcourant = 0, idNext = 0;
            // OrderBy on Guid uses the same Guid.CompareTo ordering as the loop below. The merge
            // depends on this: cursors compared against lists sorted another way would put
            // entities in the wrong category.
            List<T> entitesAvantBis = entitesAvant.OrderBy(donnerIdEntite).ToList();
            List<T> entitesApresbis = entitesApres.OrderBy(donnerIdEntite).ToList();

            // Example with ids A < B < C, old {A, C} and new {B, C}. A is below B, so A is
            // removed. Then C is above B, so B is added. Then C matches C, and the two C objects
            // are compared.
            while (idcourant < entitesAvantBis.Count || idNext < entitesApresbis.Count)
            {
                // Either the old list is exhausted or its current id is greater, so the new entity
                // has no counterpart and counts as an addition.
                if (idcourant >= entitesAvantBis.Count ||
                    (idNext < entitesApresbis.Count &&
                     donnerIdEntite(entitesAvantBis[idcourant]).CompareTo(donnerIdEntite(entitesApresbis[idNext])) > 0))
                {
                    retourComparaison.EntitesAjoutees.Add(entitesApresbis[idNext]);
                    idNext++;
                }
                else if (idNext >= entitesApresbis.Count ||
                         donnerIdEntite(entitesAvantBis[idcourant])
                             .CompareTo(donnerIdEntite(entitesApresbis[idNext])) < 0)
                {
                    retourComparaison.EntitesSupprimees.Add(entitesAvantBis[idcourant]);
                    idcourant++;
                }
                else if (donnerIdEntite(entitesAvantBis[idcourant])
                             .CompareTo(donnerIdEntite(entitesApresbis[idNext])) == 0)
                {
                    var comparaisonCourante = new ComparerObjets();
                    if (!comparaisonCourante.Compare(entitesAvantBis[idcourant], entitesApresbis[idNext]))
                    {
                        retourComparaison.EntitesModifiees.Add(entitesApresbis[idNext]);
                    }

                    idcourant++;
                    idNext++;
                }
            }

            return retourComparaison;
        }
        
        /// <summary>
        /// Returns true only when the result failed and at least one violation has the
        /// unknown-domain ElreNex error kind. A successful result that carries such a violation
        /// still returns false.
        /// </summary>
        public static bool EstPublicationEnErreurDomaineInconnu(BusinessResult br)
        {
            return
                !br.IsSuccess &&  br.Violations.Any(v => v.ErrorKind == COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNexDomaineIconnu);
        }
    }
}
