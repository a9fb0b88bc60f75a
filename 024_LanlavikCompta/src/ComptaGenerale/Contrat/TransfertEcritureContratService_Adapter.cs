/*
 * Exposes the WCF contract ITransfertEcritureContratServiceDynamic_ForWCF and serves each of its
 * three calls by forwarding them to base.InnerInterface, which StandardServiceStubBase provides
 * for its type parameter ITransfertEcritureContratService. Each method wraps its work between
 * BeforeCall and AfterCall, and the forwarded call is retried for as long as OnExceptionCall
 * returns true.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// The base class and the implemented interface are the reverse of those in
    /// TransfertEcritureContratServiceDynamic_ForWCF_Adapter. This type receives calls in the WCF
    /// shape and passes them on to the plain service interface.
    /// </summary>
    public class TransfertEcritureContratService_Adapter
        : StandardServiceStubBase<ITransfertEcritureContratService>, ITransfertEcritureContratServiceDynamic_ForWCF
    {
        #region ITransfertEcritureContratService Membres

        /// <summary>
        /// Nouvelle méthode de recherche renvoyant un simple bool selon s'il existe un contrat en simulation ou non
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="businessResult"></param>
        /// <returns></returns>
        public virtual bool ObtenirPresenceContratSimulation(System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall is made before the try, so AfterCall is paired only with a BeforeCall
            // that completed.
            this.BeforeCall("ObtenirPresenceContratSimulation");

            try
            {
                // This endless loop is broken only by a return or a rethrow. i tells
                // OnExceptionCall how many attempts have already failed, with 0 for the first
                // failure.
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // The out businessResult comes straight from the inner call, and nothing
                        // in this method reads or changes it.
                        return base.InnerInterface.ObtenirPresenceContratSimulation(dossierId, out businessResult);
                    }
                    catch (System.Exception ex)
                    {
                        // A true result means another attempt with the same arguments, and nothing
                        // here limits the number of retries.
                        if (this.OnExceptionCall(ex, i))
                            continue;

                        // The bare throw keeps the original exception and its stack trace for the
                        // caller.
                        throw;
                    }
                }
            }
            finally
            {
                // The finally block guarantees one AfterCall per outer call, after any retries,
                // whether the call returned or threw.
                this.AfterCall("ObtenirPresenceContratSimulation");
            }
        }

        /// <summary>
        /// This signature uses the C# aliases int?, Guid and short where the client adapter spells
        /// out System types. They are the same types, so both sides match the same contract.
        /// </summary>
        public virtual BusinessResult<int> TransfererEcritures(Guid dossierId, Guid idExercice, int? domaineIdEtalon, Guid etalonEmpruntContratId, string typeDossier, bool dossierGereTva, int nbDecimales, short tailleNoCompte, string codeColla, DateTime dateDeb, DateTime dateFin, bool estSimulation, bool odClotureActif, string odClotureJournal, bool odClotureSimulation, bool ecrLoyerActif, string ecrLoyerJournal, bool odRetraitementActif, string odRetraitementJournal, bool odRetraitementSimulation)
        {
            this.BeforeCall("TransfererEcritures");

            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // Arguments are forwarded in declared order. Swapping two of the same
                        // type, such as two journal strings or two boolean flags, would still
                        // compile but change the meaning.
                        return base.InnerInterface.TransfererEcritures(dossierId, idExercice, domaineIdEtalon, etalonEmpruntContratId, typeDossier, dossierGereTva, nbDecimales, tailleNoCompte, codeColla, dateDeb, dateFin, estSimulation, odClotureActif, odClotureJournal, odClotureSimulation, ecrLoyerActif, ecrLoyerJournal, odRetraitementActif, odRetraitementJournal, odRetraitementSimulation);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                            continue;

                        throw;
                    }
                }
            }
            finally
            {
                // The name matches the one given to BeforeCall, so the pair can be matched by
                // name.
                this.AfterCall("TransfererEcritures");
            }
        }

        public virtual BusinessResult<int> TransfererEcrituresEmprunts(Guid dossierId, Guid etalonId, int? domaineEtalonId, string typeDossier, string codeColla, DateTime dateDebut, DateTime dateFin, short tailleNoCompte, int nbDecimales, bool odClotureActif, bool gererClotureEntreprise, string odClotureJournal, bool gererClotureAssocie, string odClotureJournalAssocie, bool odClotureSimulation, bool odClotureInteretsRetard, bool odClotureCapitalNonRembourse, bool odRemboursementActif, bool gererRemboursementEntreprise, string odRemboursementJournal, bool gererRemboursementAssocie, string odRemboursementJournalAssocie, bool odRemboursementSimulation, List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmprunt, List<InfoChargeClotureEmprunt> listeInfoClotureEmprunt, List<DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesEmprunt)
        {
            this.BeforeCall("TransfererEcrituresEmprunts");

            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // The three lists are passed on exactly as they arrived, with no null or
                        // empty check at this layer.
                        return base.InnerInterface.TransfererEcrituresEmprunts(dossierId, etalonId, domaineEtalonId, typeDossier, codeColla, dateDebut, dateFin, tailleNoCompte, nbDecimales, odClotureActif, gererClotureEntreprise, odClotureJournal, gererClotureAssocie, odClotureJournalAssocie, odClotureSimulation, odClotureInteretsRetard, odClotureCapitalNonRembourse, odRemboursementActif, gererRemboursementEntreprise, odRemboursementJournal, gererRemboursementAssocie, odRemboursementJournalAssocie, odRemboursementSimulation, listeEmprunt, listeInfoClotureEmprunt, listeDonneesCalculeesEmprunt);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                            continue;

                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall runs once here, after the final attempt, under the same name used by
                // BeforeCall.
                this.AfterCall("TransfererEcrituresEmprunts");
            }
        }

        #endregion
    }
}
