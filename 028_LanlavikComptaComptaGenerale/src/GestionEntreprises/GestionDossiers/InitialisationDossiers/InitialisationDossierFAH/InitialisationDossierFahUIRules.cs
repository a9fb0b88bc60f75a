using System;
using System.Linq.Expressions;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH;
using Lanlavik.Data;
using Entreprise = Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    /// <summary>
    /// Contient les règles métier propres à la couche UI de l'initialisation de dossiers FAH.
    /// </summary>
    public static class InitialisationDossierFahUIRules
    {
        /// <summary>
        /// Numériques.
        /// </summary>
        public static readonly string Numerique = "0123456789";

        /// <summary>
        /// Créer le paramètre d'initialisation du dossier a minima
        /// </summary>
        /// <param name="param">Le paramètre d'initialisation en cours</param>
        /// <param name="pays">Le pays sélectionné</param>
        /// <returns>Le paramètre d'initialisation du dossier à minima.</returns>
        public static ParametreInitialisationDossierAMinima CreerParametreInitialisationDossierAMinima(ContexteAssistantInitDossierFah param, string pays)
        {
            // Without an exercise or with either exercise date missing, the parameter goes back
            // empty, so callers must not rely on any field being set.
            ParametreInitialisationDossierAMinima paramMinima = new ParametreInitialisationDossierAMinima();
            if (Equals(null, param.ExerciceInfo))
            {
                return paramMinima;
            }

            if (!param.ExerciceInfo.DateDebutExercice.HasValue || !param.ExerciceInfo.DateFinExercice.HasValue)
            {
                return paramMinima;
            }

            // Only the activity and company-name lookups are null-conditional; from line 52 on,
            // EntrepriseSirenInfo, NomEntrepriseInfo and ActiviteEntrepriseInfo.TypeDossier must
            // be present or this throws.
            paramMinima.CategorieRevenu = param.ActiviteEntrepriseInfo?.CategorieRevenu;
            paramMinima.CodeEntreprise = param.NomEntrepriseInfo?.CodeDossier;
            paramMinima.DtDebutExo = param.ExerciceInfo.DateDebutExercice.Value;
            paramMinima.DtFinExo = param.ExerciceInfo.DateFinExercice.Value;
            paramMinima.TypeInitialisationDossier = TypeInitialisationDossier.InitialisationAMinima;
            paramMinima.EntrepriseSiren = param.EntrepriseSirenInfo.EntrepriseSiren;
            // The label is written onto the same EntrepriseSiren instance held by the context, so
            // the context sees the new label too.
            paramMinima.EntrepriseSiren.Libelle = param.NomEntrepriseInfo.Libelle;
            paramMinima.Application = ObtenirApplicationsALierAuDossier(param);
            // TypeDossier.Value throws if the activity step left the file type unset.
            paramMinima.TypeDossier = param.ActiviteEntrepriseInfo.TypeDossier.Value;
            // The company counts as invoicing only when the Comptabilite flag is set, whatever
            // else is combined with it.
            paramMinima.EstEntrepriseFacturante = param.EntrepriseSirenInfo.TypeFonctionnaliteEntreprise.HasFlag(TypeFonctionnaliteEntreprise.Comptabilite);
            paramMinima.Pays = pays;
            paramMinima.EstTortaliaLive = param.EstTortaliaLive;

            return paramMinima;
        }

        /// <summary>
        /// Obtenir les applications associées à l'entreprise
        /// </summary>
        /// <param name="contexte">Le contexte de l'assistant</param>
        /// <returns>L'applicaction associée à l'entreprise.</returns>
        private static Application ObtenirApplicationsALierAuDossier(ContexteAssistantInitDossierFah contexte)
        {
            // The accounting application is always linked; any combination that includes Gestion
            // also adds the wine-grower application, giving for example TortaLiaDotNEt |
            // LanlavikViticulteurs.
            Application applicationALier = Application.Tortalia;
            /* ON FAIT UN HASFLAG(Gc) FAIT A OU FAIT A ET FAIT P OU FAIT A ET FAIT S
             * Fait A et fait P
             * Fait A et Fait S
             * Fait P
             * Fait S
             * Fait A
             * ET donc si on a le flag Gc la on ajoute l'application visa viti dans tous les cas */

            if (contexte.EntrepriseSirenInfo.TypeFonctionnaliteEntreprise.HasFlag(TypeFonctionnaliteEntreprise.Facturation))
            {
                // A bitwise or, so the result stays a combined value and callers must test it with
                // HasFlag rather than equality.
                applicationALier |= Application.Isafact;
            }
            return applicationALier;
        }

        /// <summary>
        /// Construire le paramètre du contenu du mail pour l'initialisation de dossiers.
        /// </summary>
        /// <param name="entreprise">Entreprise créée</param>
        /// <param name="estFacturationCO">Vrai si l'utilisateur a facturé l'application CO</param>
        /// <param name="estFacturationGC">Vrai si l'utilisateur a facturé l'application GC</param>
        /// <param name="typeLicenceGC">TYpe de la licence GC de l'user</param>
        /// <param name="distributeur">Nom du distributeur.</param>
        /// <returns>Le paramètre du contenu du mail pour l'initialisation de dossiers.</returns>
        public static ParamContenuMailInitialisationDossier ConstruireParamContenuMailInitialisationDossier(Entreprise entreprise, bool estFacturationCO, bool estFacturationGC, string typeLicenceGC, Lanlavik.CFGIP.General.Tiers.Distributeur distributeur)
        {
            var paramContenuMail = new ParamContenuMailInitialisationDossier();
            // Domain, client and provider ids come from the current client context, so this must
            // run once a licence is installed or the provider id lookup fails.
            paramContenuMail.DomaineId = ClientContext.Current.DomainId;
            paramContenuMail.ClientId = ClientContext.Current.ClientId;
            paramContenuMail.ProviderClientId = ClientContext.Current.InstalledLicence.ProviderClientId;
            paramContenuMail.Entreprise = entreprise;
            // Neither flag invoiced yields the enum default, meaning no functionality rather than
            // an error.
            paramContenuMail.TypeFonctionnaliteEntreprise = DonnerTypeFonctionnaliteEntrepriseAFacturer(estFacturationCO, estFacturationGC);
            paramContenuMail.TypeActiviteLicenceGC = ConvertirStringEnTypeActiviteLicenceGC(typeLicenceGC);
            paramContenuMail.Distributeur = distributeur;
            return paramContenuMail;
        }

        /// <summary>
        /// Convertir le type d'activité de la licence GC de type string  en type CodeActiviteGc
        /// </summary>
        /// <param name="typeActivite">le type d'activité de la licencegc de l'utilisateur.(ETA, GENE, BACO, VITI</param>
        /// <returns>le type d'activté de la licence gc.</returns>
        public static TypeActiviteLicenceGC ConvertirStringEnTypeActiviteLicenceGC(string typeActivite)
        {
            TypeActiviteLicenceGC result;
            // Matching is exact and case-sensitive; "eta", null or any unknown code all fall
            // through to BACO.
            switch (typeActivite)
            {
                case "ETA":
                    result = TypeActiviteLicenceGC.BellatroETA;
                    break;
                case "VITI":
                    result = TypeActiviteLicenceGC.BellatroVigne;
                    break;
                case "GENE":
                    result = TypeActiviteLicenceGC.BellatroFact;
                    break;
                default:
                    result = TypeActiviteLicenceGC.BACO;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Donner le t ype d'entreprise à facturer en foinction du paramètre en entrée.
        /// </summary>
        /// <param name="estFacturationCO">Vrai si l'utilisateur a facturé l'application CO</param>
        /// <param name="estFacturationGC">Vrai si l'utilisateur a facturé l'application GC</param>
        /// <returns> le type d'entreprise à facturer.</returns>
        private static TypeFonctionnaliteEntreprise DonnerTypeFonctionnaliteEntrepriseAFacturer(bool estFacturationCO, bool estFacturationGC)
        {
            // The combined case must be tested first, otherwise the single CO test would return
            // before Gestion is added.
            if (estFacturationCO && estFacturationGC)
            {
                return TypeFonctionnaliteEntreprise.Comptabilite | TypeFonctionnaliteEntreprise.Facturation;
            }

            if (estFacturationCO)
            {
                return TypeFonctionnaliteEntreprise.Comptabilite;
            }

            if (estFacturationGC)
            {
                return TypeFonctionnaliteEntreprise.Facturation;
            }

            // Both flags false returns default, with no functionality flag set.
            return default;
        }
    }
}
