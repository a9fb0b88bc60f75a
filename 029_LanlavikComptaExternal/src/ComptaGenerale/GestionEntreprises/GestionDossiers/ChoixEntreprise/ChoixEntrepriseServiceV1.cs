using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.External.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Lists the companies the current user may open. The source depends on the application
    /// operating mode.
    /// </summary>
    public class ChoixEntrepriseServiceV1 : ServiceBase, IChoixEntrepriseServiceV1
    {
        /// <summary>
        /// Charge la liste des entreprises où l'utilisateur a un droit d'accès
        /// </summary>
        /// <param name="context">Le contexte externe valorisé par l'appelant</param>
        /// <param name="connexionUtilisateur">Id de connexion de l'utilisateur passé dans la barre latérale. Peut être null ou string.empty</param>
        /// <returns>Résultat de chargement de la liste des entreprises avec statut</returns>
        public SimpleBusinessResultV2<List<EntiteChoixEntrepriseV1>> ChargerListeChoixEntreprise( ExternalContextV1 context, string connexionUtilisateur )
        {
            BusinessResult businessResult = new BusinessResult();

            businessResult = new BusinessResult();

            List<EntiteChoixEntrepriseV1> listeChoixEntrepriseRetour = new List<EntiteChoixEntrepriseV1>();

            // Every branch uses this filter: active client-direct companies kept on Tortalia
            // only.
            ChoixEntrepriseFiltre filtreChoixEntreprise = new ChoixEntrepriseFiltre()
            {
                TypeDossierACharger = TypeDossierChoixEntreprise.ClientDirect,
                VisibiliteEntreprises = ChoixEntrepriseVisible.EntreprisesActives,
                UniquementEntreprisesTenuesSurTortalia = true  // Demande de BellatroDevis pour ne pas afficher les entreprises OF
            };

            // Récupération des entreprises dont l'utilisateur authentifié est collaborateur nommé
            // Etape 1 : Récupération du collaborateur de l'utilisateur en cours
            // Le connexionUtilisateur est passé en paramètre du WebMethode pour eviter le cast
            if ( ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.FonctionnementOuvert )
            {
                // Outside open mode, the companies come from the remote internal-management
                // service and are limited to the user's named collaborator.
                BusinessResult<IdentifiantsUtilisateurAuthentifie> userResult = new UtilisateursService().ChargerIdentifiantsUtilisateurAuthentifie(connexionUtilisateur);

                businessResult.Merge( userResult );

                // If no user is found, the list stays empty. The outcome then depends only on the
                // merged lookup status.
                if ( userResult.IsSuccess && userResult.Value != null )
                {
                    // The filter expects a list of identifiers, so the single authenticated user
                    // is wrapped in one.
                    List<IdentifiantsUtilisateurAuthentifie> userIdentifiantsResult = new List<IdentifiantsUtilisateurAuthentifie>();
                    userIdentifiantsResult.Add( userResult.Value );

                    // Chargement des identifiants de l'utilisateur connecté pour filtrer demandes TortaLia sur les entreprises COMptables le collaborateur concerné
                    filtreChoixEntreprise.IdentifiantsUtilisateurAuthentifie = userIdentifiantsResult;

                    // Etape 2 : On appelle l'interface de choix d'entreprise en isachoix avec les paramètres :
                    //          - Entreprises visibles : Actives
                    //          - On passe le filtre sur les entreprises dont l'utilisateur correspond au collaborateur nommé
                    ClientChoixEntrepriseFiltreV1 filtreChoixEntrepsie =
                        ChoixEntrepriseRules.TransformerVersEntiteChoixEntrepriseV1( filtreChoixEntreprise, DateTime.Now, userResult.Value.IdCollaborateur.Value );

                    // This call passes the helper's external context, not the context received by
                    // this method.
                    SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> resultGI = ServiceProvider.Instance.GetService<Lanlavik.GI.External.GestionInterne.Tiers.IChoixEntrepriseServiceV1>().LireClientsChoixEntreprise( ExternalServicesHelper.ExternalContextV1, filtreChoixEntrepsie );

                    businessResult.Merge( resultGI, COSimpleBusinessResultV2.Erreur );

                    // businessResult accumulates every step, so an earlier error also stops the
                    // conversion here.
                    if ( businessResult.IsSuccess && resultGI.Value.IsNotNullOrEmpty() )
                    {
                        resultGI.Value.ForEach(
                            clientGIRetour =>
                            {
                                listeChoixEntrepriseRetour.Add( ChoixEntrepriseRules.TransformerVersEntiteChoixEntrepriseV1( clientGIRetour ) );
                            } );
                    }
                }
            }
            else
            {
                // In open mode, the companies are read through the local service with the same
                // filter.
                BusinessResult<List<EntiteChoixEntreprise>> result = new ChoixEntrepriseService().ChargerListeEntiteChoixEntreprise( filtreChoixEntreprise );

                businessResult.Merge( result );

                if ( businessResult.IsSuccess && result.Value.IsNotNullOrEmpty() )
                {
                    result.Value.ForEach(
                        client =>
                        {
                            listeChoixEntrepriseRetour.Add( ChoixEntrepriseRules.TransformerVersEntiteChoixEntrepriseV1( client ) );
                        } );
                }
            }

            SimpleBusinessResultV2<List<EntiteChoixEntrepriseV1>> resultatRetour = new SimpleBusinessResultV2<List<EntiteChoixEntrepriseV1>>();

            resultatRetour.Merge( businessResult, COSimpleBusinessResultV2.Erreur );

            // On failure, Value stays null instead of holding a partial list.
            if ( businessResult.IsSuccess )
            {
                resultatRetour.Value = listeChoixEntrepriseRetour;
            }

            return resultatRetour;
        }
    }
}
