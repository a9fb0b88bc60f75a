/*
 * Static helpers for a settings screen: they map a TypeFeuilTrv to an icon resource name, pick
 * which VersionFeuilTrvView to select by its status, build a localized status-replacement
 * confirmation, send edition criteria to an interop service as Base64 text and decode the reply,
 * and copy a FeuilleTravail into a FeuilTrvInterop. The methods keep no shared state and need no
 * call order; they read only their arguments, ApplicationResources and a sender they create
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Interop;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules
{
    public static class ParamFeuilTrvUIRules
    {
        public static string ObtenirNomIconeTypeFeuille(TypeFeuilTrv typeFeuille)
        {
            // Any TypeFeuilTrv other than Edition or Tableur falls through the switch and yields
            // this empty string, so callers must handle a blank icon name.
            string result = string.Empty;
            switch (typeFeuille)
            {
                case TypeFeuilTrv.Edition:
                    result = "IconeImprimer";
                    break;
                case TypeFeuilTrv.Tableur:
                    result = "IconeTableau";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Statut par défaut pour la sélection d'un version
        /// </summary>
        /// <param name="listeVersion">Liste des versions</param>
        /// <returns>Statut par défaut pour la sélection d'un version</returns>
        public static VersionFeuilTrvView ObtenirVersionSelectionneeParDefaut(List<VersionFeuilTrvView> listeVersion)
        {
            // Returns null for an empty list, so the listeVersion[0] fallback below always has an
            // element to read.
            if (listeVersion.IsEmpty<VersionFeuilTrvView>())
            {
                return null;
            }

            VersionFeuilTrvView versionSelectionnee;
            List<VersionFeuilTrvView> lesVersions = listeVersion.ToList<VersionFeuilTrvView>();

            // Statuses are tried in priority order Test, then AControler, then Deploye. Find
            // returns the first match in list order, so for statuses [Deploye, AControler, Test]
            // the Test version wins even though it is last.
            versionSelectionnee = lesVersions.Find(item => item.Statut == Administrations.Enumerations.StatutVersionProgTravail.Test);
            if (versionSelectionnee == null)
            {
                versionSelectionnee = lesVersions.Find(item => item.Statut == Administrations.Enumerations.StatutVersionProgTravail.AControler);
                if (versionSelectionnee == null)
                {
                    versionSelectionnee = lesVersions.Find(item => item.Statut == Administrations.Enumerations.StatutVersionProgTravail.Deploye);
                    if (versionSelectionnee == null)
                    {
                        // No version has any of the three statuses, so the first element of the
                        // list is chosen.
                        versionSelectionnee = listeVersion[0];
                    }                    
                }                
            }

            return versionSelectionnee;
        }
        /// <summary>
        /// Contruction du message de remplacement pour un statut de version
        /// </summary>
        /// <param name="nouveauStatut">Nouveau statut à affecter</param>
        /// <param name="numeroVersionAPasserNouveauStatut">Numero de la version pour laquelle doit être effectué le changement de statut</param>
        /// <param name="numeroVersionExistanteAvecNouveauStatut">Numéro de la version existance ayant deja ce statut</param>
        /// <returns>Message de confirmation de remplacement du statut sur une version</returns>
        public static string ObtenirMessageConfirmationRemplacementStatut(StatutVersionProgTravail nouveauStatut, string numeroVersionAPasserNouveauStatut, string numeroVersionExistanteAvecNouveauStatut)
        {
            string resourceLibelleStatut = string.Empty;
            // Only Deploye maps to the production label; every other status, AControler included,
            // is shown with the test label.
            if (nouveauStatut == StatutVersionProgTravail.Deploye)
            {
                resourceLibelleStatut = "ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.LibelleStatutProduction";
            }
            else 
            {
                resourceLibelleStatut = "ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.LibelleStatutTest";   
            }
                    
            // The outer resource is a format string filled with the status label, the version
            // being promoted and the version that already holds the status, in that order.
            return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.ConfirmerRemplacementStatutVersion", ApplicationResources.Instance.GetString(resourceLibelleStatut), numeroVersionAPasserNouveauStatut, numeroVersionExistanteAvecNouveauStatut);
        }
        /// <summary>
        /// Méthode de calcul du positionnement définitif d'une version
        /// </summary>
        /// <param name="ListeVersionFeuilTrvView">Liste de toutes les versions</param>
        /// <returns>Versions souhaitée</returns>
        /// <remarks>
        /// Si liste vide, on retourne null
        /// Si liste avec au moins un element, 
        ///     on cherche la première version en production
        ///     Si aucune version en production existe
        ///         On retourne la dernière version
        /// </remarks>
        public static VersionFeuilTrvView ChercherPositionnementVersion(ListView<VersionFeuilTrvView> ListeVersionFeuilTrvView)
        {
            // Unlike ObtenirVersionSelectionneeParDefaut, this prefers a Deploye version and falls
            // back to the last element rather than the first. For statuses [Test, Deploye,
            // Deploye] it returns the second item, and for [Test, AControler] it returns the
            // AControler one. When HasMoreOneElement is false the result is null.
            if (ListeVersionFeuilTrvView.HasMoreOneElement())
            {
                VersionFeuilTrvView result = ListeVersionFeuilTrvView.FirstOrDefault(x => x.Statut == StatutVersionProgTravail.Deploye);

                if (result != null)
                {
                    return result;
                }
                return ListeVersionFeuilTrvView[ListeVersionFeuilTrvView.Count - 1];
            }
            return null;

        }

        public static BusinessResult<byte[]> SelectionnerCriteresEdition(TypeForme typeForme, byte[] criteresEntree, bool estLectureSeule)
        {
            // The sender is disposed by the using block before the result is returned, so the
            // service is only reached while it is open.
            BusinessResult<byte[]> result = new BusinessResult<byte[]>();
            byte[] resultatEdition = null;

            using (CommonInteropServiceSender sender = new CommonInteropServiceSender())
            {
                CriteresEditionInterop entreeInterop = new CriteresEditionInterop();
                entreeInterop.TypeForme = TypeFormeRules.DonnerCodeEnumTypeForme(typeForme);
                // A read-only call marks the criteria as not modifiable in the request.
                entreeInterop.SontCriteresModifiables = !estLectureSeule;

                if (criteresEntree == null)
                {
                    // Missing criteria are sent as an empty string rather than null, and non-null
                    // bytes travel as Base64 text.
                    entreeInterop.Criteres = string.Empty;
                }
                else
                {
                    entreeInterop.Criteres = Convert.ToBase64String(criteresEntree);
                }

                string resultText = sender.SelectionnerCriteresEdition(entreeInterop, out BusinessResult operationResponse);
                result.Merge(operationResponse);
                // The reply is decoded only when the merged result succeeded and the text is
                // non-empty. Otherwise Value stays null, so a caller must check IsSuccess and null
                // even when no error was reported.
                if (result.IsSuccess && !string.IsNullOrEmpty(resultText))
                {
                    resultatEdition = Convert.FromBase64String(resultText);
                }
            }

            result.Value = resultatEdition;

            return result;
        }

        public static FeuilTrvInterop FeuilleTravailVersFeuilTrvInterop(FeuilleTravail feuille) {
            // Each field is copied directly, except that DateModification goes to DtModif. The
            // feuille argument must not be null, because its members are read straight away.
            return new FeuilTrvInterop { 
                DomaineId = feuille.DomaineId, 
                Id = feuille.Id, 
                PerimetreId = feuille.PerimetreId, 
                TypeFeuille = feuille.TypeFeuille,
                Code = feuille.Code,
                Libelle = feuille.Libelle,
                DtModif = feuille.DateModification,
                IdFonctionnel = feuille.IdFonctionnel
            };
        }
    }
}
