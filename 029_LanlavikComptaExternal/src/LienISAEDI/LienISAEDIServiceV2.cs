using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.LienISAEDI.Fabriques;
using Lanlavik.Compta.External.LienISAEDI.InterfaceFabriques;
using Lanlavik.Compta.External.LienISAEDI.Rules;
using Lanlavik.Compta.External.LienISAEDI.Version2;

namespace Lanlavik.Compta.External.LienISAEDI
{
    /// <summary>
    /// Service class behind ILienISAEDIServiceV2. Each public method first copies the caller's
    /// external context into the current service context, so business calls made afterwards run
    /// under that caller.
    /// </summary>
    internal class LienISAEDIServiceV2 : Lanlavik.ServiceModel.ServiceBase, ILienISAEDIServiceV2
    {
        private IDossierEchangeEDIFactory _dossierEDIFactory;

        /// <summary>
        /// Permet de récuperer la liste des Dossiers liés au backoffice et leurs données
        /// </summary>
        /// <param name="dateModification">Permet de filtrer les dossiers par date </param>
        /// <param name="nombreDossier">Permet de filtrer le nombre de dossiers à récupérer</param>
        /// <param name="referenceDossierFirstKey">REPRISE  Référence du dossier à partir duquel on récupère les données</param>
        /// <param name="referenceDossierNextKey">REPRISE  Référence du prochain élément à partir duquel on pourra reprendre la récupérations des données</param>
        /// <returns>La liste des dossiers</returns>
        public SimpleBusinessResultV2<List<BellatroDossierV2>> ObtenirListeDossierEchangeEDI (Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, DateTime? dateModification, int nombreDossier, string referenceDossierFirstKey, out string referenceDossierNextKey)
        {
            Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(contexte);
            SimpleBusinessResultV2<List<BellatroDossierV2>> simpleBusinessResultV2 = new SimpleBusinessResultV2<List<BellatroDossierV2>>();

            //Déclaration et appel des méthodes de la classe métier
            //Déclaration de la liste des dossiers de sortie à passer.
            List<BellatroDossierV2> listeRetour = new List<BellatroDossierV2>();

            //Déclaration et appel de la methode métier .net Framwork.
            var businessResult = Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI.LienISAEDIService.ChargerListeDossierEchangeEDIPagine(dateModification, nombreDossier, referenceDossierFirstKey);

            //Gestion du simpleBusinessResult retour véhiculé par le Business Result.
            simpleBusinessResultV2.Merge(businessResult, COSimpleBusinessResultV2.Erreur);

            //Gestion du NextKey
            referenceDossierNextKey = null;
            // The resume key is only passed back when the business call succeeded and produced
            // one. Otherwise the caller gets null, which means there is no further page to ask
            // for.
            if (businessResult.IsSuccess && !businessResult.NextKey.IsNullOrEmpty())
            {
                referenceDossierNextKey = businessResult.NextKey.ToString();
            }

            if (businessResult.IsSuccess && businessResult.Value != null)
            {
                // Each listed file is loaded again through ObtenirDossierEchangeEDI, one call per
                // file. A file that fails to load is left out of the list, but its errors are
                // still merged into the overall result.
                foreach (Compta.ComptaGenerale.Administrations.Dossiers.Dossier leDossier in businessResult.Value)
                {
                    SimpleBusinessResultV2<BellatroDossierV2> simpleBusinessResultV22 = ObtenirDossierEchangeEDI(contexte, leDossier.Id);
                    ExternalServicesHelper.MergeSimpleBusinessResultV2(simpleBusinessResultV2, simpleBusinessResultV22);
                    if (simpleBusinessResultV22.IsSuccess && simpleBusinessResultV22.Value != null)
                        listeRetour.Add(simpleBusinessResultV22.Value);
                }
            }

            // The list is always set, even when the business call failed, so callers receive an
            // empty list rather than null.
            simpleBusinessResultV2.Value = listeRetour;

            return simpleBusinessResultV2;
        }

        /// <summary>
        /// Permet d'enregistrer les modifications des informations de VISA
        /// </summary>
        /// <param name="listeVisaModifie">Liste comprenant les informations de VISA à enregistrer.</param>
        public SimpleBusinessResultV2 EnregistrerModificationInfoVisaEchangeEDI(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, List<BellatroInfoVisaV1> listeVisaModifie)
        {
            Lanlavik.Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(contexte);
            SimpleBusinessResultV2 simpleBusinessResultV2 = new SimpleBusinessResultV2();

            //conversion entre les entités IN et OUT
            List<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.InfoVisaEDI> listeInfoVisa = new List<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.InfoVisaEDI>();
            // A null listeVisaModifie throws here. An empty list still reaches the business save,
            // with nothing to save.
            foreach (var info in listeVisaModifie)
            {
                var infoVisa = new Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.InfoVisaEDI();
                infoVisa.CodeDocument = info.CodeDocument;

                //Valeur spécifique DGFiP : 
                //on met pour la DGI comme destinataire de l'EDI 'Ordre de Passage et Déclaration Fiscale (DGI)' 
                infoVisa.NomDestinataire = LienISAEDIServiceV2Rules.TransformeDestinataireDGFIPEnDGI(info.NomDestinataire);

                Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatVisaEDI _etatDemande;
                // The state is matched by enum name, not by numeric value. A name that has no
                // match in TypeEtatVisaEDI leaves EtatDemandeVisa at its default value, and the
                // entry is still saved.
                if (Enum.TryParse<Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.TypeEtatVisaEDI>(info.EtatDemandeVisa.ToString(), out _etatDemande))
                {
                    infoVisa.EtatDemandeVisa = _etatDemande;
                }
                listeInfoVisa.Add(infoVisa);
            }
            //Déclaration et appel de la methode métier .net Framwork.
            var businessResult = Lanlavik.Compta.ComptaGenerale.Transverses.LienISAEDI.LienISAEDIService.EnregistrerModificationInfoVisaEchangeEDI(listeInfoVisa);

            //Gestion du simpleBusinessResult retour véhiculé par le Business Result.
            simpleBusinessResultV2.Merge(businessResult, COSimpleBusinessResultV2.Erreur);

            return simpleBusinessResultV2;
        }

        /// <summary>
        /// Permet de récupérer les informations d'un seul dossier à partir de son GUID
        /// </summary>
        /// <param name="dossierId">Id du dossier à récupérer</param>
        public SimpleBusinessResultV2<BellatroDossierV2> ObtenirDossierEchangeEDI (Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, Guid dossierId)
        {
            //On fait appel au business result de l'entité métier
            SimpleBusinessResultV2<BellatroDossierV2> simpleBusinessResultV2 = new SimpleBusinessResultV2<BellatroDossierV2>();
            // Value starts as an empty BellatroDossierV2 and is only replaced when the load succeeds,
            // so callers never receive a null Value.
            simpleBusinessResultV2.Value = new BellatroDossierV2();

            // The factory is rebuilt with the given context on every call and stored in the field.
            // In a listing, each file therefore overwrites the previous factory.
            _dossierEDIFactory = new DossierEchangeEDIFactory(contexte);

            var businessResult = new Lanlavik.Data.BusinessResult<BellatroDossierV2>();
            businessResult.Value = new BellatroDossierV2();

            // This replaces the placeholder result built just above.
            businessResult = _dossierEDIFactory.ObtenirDossierSuiviEDI(dossierId);
            //Gestion du simpleBusinessResult retour véhiculé par le Business Result.
            simpleBusinessResultV2.Merge(businessResult, COSimpleBusinessResultV2.Erreur);
            if (simpleBusinessResultV2.IsSuccess && businessResult.Value != null)
            {
                simpleBusinessResultV2.Value = businessResult.Value;
            }
            return simpleBusinessResultV2;
        }
    }
}
