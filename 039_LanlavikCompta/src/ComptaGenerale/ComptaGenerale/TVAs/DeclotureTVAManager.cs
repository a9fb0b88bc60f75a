/*
 * Reopens the last closed VAT declaration of the current dossier through the declaration service,
 * then rebuilds the working context from the given declaration. It builds the context, fills it
 * with values from the application context, asks the EDI destination service for the business
 * context and, on success, sets the period on it. Every service result is merged into one
 * BusinessResult, so a failure at either call reaches the caller. The cached VAT reference date is
 * invalidated only when both calls succeeded.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.Common.GestionContexte;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Gestionnaire de dec??ture de TVA
    /// </summary>
    public static class DeclotureTVAManager
    {
        /// <summary>
        /// Dec??ture de la d??claration de TVA
        /// </summary>
        /// <param name="declTVA">d??claration ?? dec??turer</param>
        /// <returns>r??sultat</returns>
        public static BusinessResult DecloturereDeclaration(DeclarationTVA declTVA)
        {
            var result = new BusinessResult();

            // The dossier comes from the default UI context, not from declTVA, which only feeds
            // the working context below.
            Guid dossierId = EntreeComptaUIContext.DefaultContext.DossierId;

            // Met ?? jour la d??claration pr??c??dente comme non clotur??e
            var resultat = ServiceProviderHelper<IDeclarationTVAService>.Instance.DecloturerDerniereDeclTVA(dossierId);
            result.Merge(resultat);

            // If reopening fails, no context is touched and the failed result is returned as it
            // is.
            if (result.IsSuccess)
            {
                // initialisation du contexte
                ContexteTravail contexte = DonneesParametreesTVARules.ContexteTravailDecl(ClientContext.Current.DomainId, declTVA);

	            // MAJ du context Application
                DonneesParametreesTVARules.MettreAJourContexteApplication(contexte, Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.CodeCollaborateur, Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DateJour,
                                                                          Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.NomApplication, Lanlavik.Progiciel.Windows.Application.Current.ApplicationVersion.ToString(), Lanlavik.Compta.Common.ApplicationHelper.ProgramPath);
				
				// Mise en place du contexte m??tier
				var resultatContexte = ServiceProviderHelper<IDestinataireEDIService>.Instance.MettreAJourContexteTravailPourDossierPermanent(contexte);
				result.Merge(resultatContexte);
				// When this call fails, its error is already merged into result, so both the
				// period step and the invalidation below are skipped.
				if (resultatContexte.IsSuccess)
				{
					contexte.ContexteEdition.ContexteComptaMetier = resultatContexte.Value;
					DonneesParametreesTVARules.MettreAJourContextePeriode(contexte);
				}
                
                // r??-initialise les donn??es en cash
                if (result.IsSuccess)
                {
	                // The current-dossier context is reached through a new ObjectContext built
	                // with null, and its VAT reference date is invalidated once the declaration
	                // has been reopened.
	                new ObjectContext(null).InstanceFor(ContextDossierCourant.Description).InvaliderDateReferenceTVA();
                }
            }

            return result;
        }
    }
}
