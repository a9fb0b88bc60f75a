using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	/// <summary>
	/// Classe représentant un proxy vers le service <c>ITransfertEcritureContratService</c>.
	/// </summary>	
	public class ITransfertEcritureContratService_Proxy : SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Contrat.ITransfertEcritureContratService
	{
		#region Constructeurs

		/// <summary>
		/// Constructeur du proxy
		/// </summary>
		/// <param name="caller"></param>
		/// <param name="serviceProvider"></param>
		/// <param name="clientContext"></param>
		public ITransfertEcritureContratService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}

		#endregion

		#region Membres de ITransfertEcritureContratService

        /// <summary>
        /// Unlike the adapters, this proxy builds each call by hand. It wraps every argument in a
        /// SingleChannelCallParameter and sends the call through CallMethod by interface type and
        /// method name.
        /// </summary>
        public virtual bool ObtenirPresenceContratSimulation(System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult)
        {
            // Runs once before any attempt and outside the try, so an exception here skips
            // AfterCall.
            this.BeforeCall("ObtenirPresenceContratSimulation");

            try
            {
                // The loop ends only by a return or a rethrow. i is the zero-based count of failed
                // attempts given to OnExceptionCall.
                for (int i = 0; true; i++)
                {
                    try
                    {
                        // The out parameter must be assigned before its value can be passed to the
                        // parameter below. Resetting it on every attempt also keeps a value left
                        // by a failed attempt from being sent again.
                        businessResult = null;
                        // Parameters are rebuilt inside the try on each attempt, so a failure
                        // while building them is also offered to OnExceptionCall.
                        SingleChannelCallParameter param1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
                        // The Out modifier marks this slot as an output. The null passed in is
                        // only a placeholder, and the result is read back from param2.Value after
                        // the call.
                        SingleChannelCallParameter param2 = new SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), SingleChannelCallParameterModifier.Out);
                        // The method is named by a string resolved against
                        // ITransfertEcritureContratService, and parameters are matched by
                        // position. A rename or reorder in the interface therefore shows up only
                        // at run time.
                        object returnValue = this.CallMethod(typeof(ITransfertEcritureContratService), "ObtenirPresenceContratSimulation", param1, param2);
                        // A null Value casts to a null businessResult without error.
                        businessResult = ((Lanlavik.Data.BusinessResult)(param2.Value));
                        // Unboxing needs a boxed bool. A null return throws NullReferenceException
                        // here, and that exception goes through OnExceptionCall like a transport
                        // failure.
                        return ((bool)(returnValue));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                            continue;

                        // Rethrows with the original stack trace when no further attempt is
                        // allowed.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per call, after the last attempt, whether it returned or threw.
                this.AfterCall("ObtenirPresenceContratSimulation");
            }
        }

		/// <summary>
		/// Méthode d'appel de TransfererEcritures
		/// </summary>
		/// <param name="dossierId">Identifiant de dossier</param>
		/// <param name="idExercice">Identifiant de l'exercice sur lequel opérer</param>
		/// <param name="domaineIdEtalon">Identifiant du domaine de l'étalon pour lequel effectuer les écritures</param>
		/// <param name="etalonEmpruntContratId">Identifiant de l'étalon (Contrat) dont on va générer les écritures</param>
		/// <param name="typeDossier">"E": Entreprise, "M": Multiple, "A": Association</param>
		/// <param name="dossierGereTva">Le dossier gère la TVA ou non</param>
		/// <param name="nbDecimales">Nombre de décimales utilisé par le dossier</param>
		/// <param name="tailleNoCompte">Taille des comptes du dossier</param>
		/// <param name="codeColla">Collaboration du dossier</param>
		/// <param name="dateDeb">Date de début du dossier (pour les écritures de Cloture d'Entreprise, d'Emprunt ...)</param>
		/// <param name="dateFin">Date de fin du dossier (pour les écritures de Cloture d'Entreprise, d'Emprunt ...)</param>
		/// <param name="estSimulation">true : générer les écritures en simulation<br />false : générer les écritures pour de vrai</param>
		/// <param name="odClotureActif">activation de l'option de fiche travaux de fin d'exercice</param>
		/// <param name="odClotureJournal">Journal à utiliser pour la fiche travaux de fin d'exercice</param>
		/// <param name="odClotureSimulation">simulation suppression ancienne FTFE de ce journal</param>
		/// <param name="ecrLoyerActif">activation de l'option d'écriture des loyers</param>
		/// <param name="ecrLoyerJournal">Journal à utiliser pour l'écriture des loyers</param>
		/// <param name="odRetraitementActif">activation de l'option de fiche travaux de fin d'exercice</param>
		/// <param name="odRetraitementJournal">Journal à utiliser pour la fiche travaux de fin d'exercice</param>
		/// <param name="odRetraitementSimulation">simulation suppression ancienne FTFE de ce journal</param>
		public virtual Lanlavik.Data.BusinessResult<int> TransfererEcritures(System.Guid dossierId, System.Guid idExercice, System.Nullable<int> domaineIdEtalon, System.Guid etalonEmpruntContratId, System.String typeDossier, System.Boolean dossierGereTva, System.Int32 nbDecimales, System.Int16 tailleNoCompte, System.String codeColla, System.DateTime dateDeb, System.DateTime dateFin, System.Boolean estSimulation, System.Boolean odClotureActif, System.String odClotureJournal, System.Boolean odClotureSimulation, System.Boolean ecrLoyerActif, System.String ecrLoyerJournal, System.Boolean odRetraitementActif, System.String odRetraitementJournal, System.Boolean odRetraitementSimulation)
		{
            this.BeforeCall("TransfererEcritures");

            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
						// Each value is wrapped with its declared type, so a null string, a null
						// domaineIdEtalon or a null list still carries a type for the call.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(idExercice, typeof(System.Guid));
						// A null int? boxes to a null reference, so only the explicit
						// typeof(Nullable<int>) keeps its type.
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(domaineIdEtalon, typeof(System.Nullable<int>));
						SingleChannelCallParameter param4 = new SingleChannelCallParameter(etalonEmpruntContratId, typeof(System.Guid));
						SingleChannelCallParameter param5 = new SingleChannelCallParameter(typeDossier, typeof(System.String));
						SingleChannelCallParameter param6 = new SingleChannelCallParameter(dossierGereTva, typeof(System.Boolean));
						SingleChannelCallParameter param7 = new SingleChannelCallParameter(nbDecimales, typeof(System.Int32));
						// The declared type is Int16, matching the short parameter. Here it
						// follows nbDecimales, while TransfererEcrituresEmprunts puts it before.
						SingleChannelCallParameter param8 = new SingleChannelCallParameter(tailleNoCompte, typeof(System.Int16));
						SingleChannelCallParameter param9 = new SingleChannelCallParameter(codeColla, typeof(System.String));
						SingleChannelCallParameter param10 = new SingleChannelCallParameter(dateDeb, typeof(System.DateTime));
						SingleChannelCallParameter param11 = new SingleChannelCallParameter(dateFin, typeof(System.DateTime));
						SingleChannelCallParameter param12 = new SingleChannelCallParameter(estSimulation, typeof(System.Boolean));
						SingleChannelCallParameter param13 = new SingleChannelCallParameter(odClotureActif, typeof(System.Boolean));
						SingleChannelCallParameter param14 = new SingleChannelCallParameter(odClotureJournal, typeof(System.String));
						SingleChannelCallParameter param15 = new SingleChannelCallParameter(odClotureSimulation, typeof(System.Boolean));
						SingleChannelCallParameter param16 = new SingleChannelCallParameter(ecrLoyerActif, typeof(System.Boolean));
						SingleChannelCallParameter param17 = new SingleChannelCallParameter(ecrLoyerJournal, typeof(System.String));
						SingleChannelCallParameter param18 = new SingleChannelCallParameter(odRetraitementActif, typeof(System.Boolean));
						SingleChannelCallParameter param19 = new SingleChannelCallParameter(odRetraitementJournal, typeof(System.String));
						SingleChannelCallParameter param20 = new SingleChannelCallParameter(odRetraitementSimulation, typeof(System.Boolean));
						// Twenty parameters are sent in declaration order. A null result casts to
						// null. A result of another type throws InvalidCastException, which is
						// then handled by OnExceptionCall.
						return ((Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(ITransfertEcritureContratService), "TransfererEcritures", param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20)));
                    }
                    catch (System.Exception ex)
                    {
                        // Returning true re-runs the whole try, including building every parameter
                        // again, with the same argument values.
                        if (this.OnExceptionCall(ex, i))
                            continue;

                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per call, whether the last attempt returned or threw.
                this.AfterCall("TransfererEcritures");
            }
		}

		/// <summary>
		/// WS pour le transfert d'écritures du module Emprunt
		/// </summary>
		/// <param name="dossierId">IdDossier</param>
		/// <param name="etalonId">Identifiant de l'étalon dont on va générer les écritures</param>
		/// <param name="domaineEtalonId">Identifiant du domaine dont on va générer les écritures</param>
		/// <param name="typeDossier">"E": Entreprise, "M": Multiple, "A": Association</param>
		/// <param name="codeColla">Collaboration du dossier</param>
		/// <param name="dateDebut">datetime : valeur à partir de laquelle on génère les écritures</param>
		/// <param name="dateFin">datetime : valeur jusqu'à laquelle la simulation est menée</param>
		/// <param name="tailleNoCompte">Taille des comptes du dossier</param>
		/// <param name="nbDecimales">Nombre de décimales utilisé par le dossier</param>
		/// <param name="odClotureActif">activation de la génération des écritures de cloture d'emprunt</param>
		/// <param name="gererClotureEntreprise">les emprunts de type "Compte Courant" doivent-ils être pris en compte ?</param>
		/// <param name="odClotureJournal">journal sur lequel sont placées les écritures de cloture d'emprunt<br />N'est valorisé que si gererClotureEntreprise = true</param>
		/// <param name="gererClotureAssocie">les emprunts concernant des "Comptes Associés" doivent-ils être pris en compte ?</param>
		/// <param name="odClotureJournalAssocie">journal sur lequel sont placées les écritures de cloture d'emprunt des comptes associés<br />N'est valorisé que si gererClotureEntreprise = true</param>
		/// <param name="odClotureSimulation">simulation des écritures de cloture d'emprunt</param>
		/// <param name="odClotureInteretsRetard">les emprunts pour lesquels les intérets doivent être pris en compte (si a true)<br />C'est le cas des intérêts courus et intérêts à payer<br />Pris en compte : false</param>
		/// <param name="odClotureCapitalNonRembourse">les emprunts pour lesquels le capital non encore remboursé à la date de cloture (si a true)<br />C'est le cas du capital à amortir<br />Pris en compte : false</param>
		/// <param name="odRemboursementActif">Activation des transferts d'echéances d'emprunt du type "Remboursement" (effectif ou prévisionnel)</param>
		/// <param name="gererRemboursementEntreprise">idem odClotureActif pour le préfixe "Remboursement"</param>
		/// <param name="odRemboursementJournal">idem odClotureJournal pour le préfixe "Remboursement"</param>
		/// <param name="gererRemboursementAssocie">idem odClotureAssociee pour le préfixe "Remboursement"</param>
		/// <param name="odRemboursementJournalAssocie">idem odClotureAssocieeJournal pour le préfixe "Remboursement"</param>
		/// <param name="odRemboursementSimulation">idem odClotureSimulation pour le préfixe "Remboursement"</param>
		/// <param name="listeEmprunt">Liste des emprunts à traiter</param>
		/// <param name="listeInfoClotureEmprunt">Liste des infos de clotures à utiliser</param>
		/// <param name="listeDonneesCalculeesEmprunt">Liste des informations calculées sur les emprunts</param>
		public virtual Lanlavik.Data.BusinessResult<int> TransfererEcrituresEmprunts(System.Guid dossierId, System.Guid etalonId, System.Nullable<int> domaineEtalonId, System.String typeDossier, System.String codeColla, System.DateTime dateDebut, System.DateTime dateFin, System.Int16 tailleNoCompte, System.Int32 nbDecimales, System.Boolean odClotureActif, System.Boolean gererClotureEntreprise, System.String odClotureJournal, System.Boolean gererClotureAssocie, System.String odClotureJournalAssocie, System.Boolean odClotureSimulation, System.Boolean odClotureInteretsRetard, System.Boolean odClotureCapitalNonRembourse, System.Boolean odRemboursementActif, System.Boolean gererRemboursementEntreprise, System.String odRemboursementJournal, System.Boolean gererRemboursementAssocie, System.String odRemboursementJournalAssocie, System.Boolean odRemboursementSimulation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmprunt, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt> listeInfoClotureEmprunt, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> listeDonneesCalculeesEmprunt)
		{
            this.BeforeCall("TransfererEcrituresEmprunts");

            try
            {
                for (int i = 0; true; i++)
                {
                    try
                    {
						// Twenty-six parameters are sent here. Their order differs from
						// TransfererEcritures: the dates sit at positions 6 and 7, and
						// tailleNoCompte comes before nbDecimales. The two blocks cannot be copied
						// into each other.
						SingleChannelCallParameter param1 = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
						SingleChannelCallParameter param2 = new SingleChannelCallParameter(etalonId, typeof(System.Guid));
						SingleChannelCallParameter param3 = new SingleChannelCallParameter(domaineEtalonId, typeof(System.Nullable<int>));
						SingleChannelCallParameter param4 = new SingleChannelCallParameter(typeDossier, typeof(System.String));
						SingleChannelCallParameter param5 = new SingleChannelCallParameter(codeColla, typeof(System.String));
						SingleChannelCallParameter param6 = new SingleChannelCallParameter(dateDebut, typeof(System.DateTime));
						SingleChannelCallParameter param7 = new SingleChannelCallParameter(dateFin, typeof(System.DateTime));
						SingleChannelCallParameter param8 = new SingleChannelCallParameter(tailleNoCompte, typeof(System.Int16));
						SingleChannelCallParameter param9 = new SingleChannelCallParameter(nbDecimales, typeof(System.Int32));
						SingleChannelCallParameter param10 = new SingleChannelCallParameter(odClotureActif, typeof(System.Boolean));
						SingleChannelCallParameter param11 = new SingleChannelCallParameter(gererClotureEntreprise, typeof(System.Boolean));
						SingleChannelCallParameter param12 = new SingleChannelCallParameter(odClotureJournal, typeof(System.String));
						SingleChannelCallParameter param13 = new SingleChannelCallParameter(gererClotureAssocie, typeof(System.Boolean));
						SingleChannelCallParameter param14 = new SingleChannelCallParameter(odClotureJournalAssocie, typeof(System.String));
						SingleChannelCallParameter param15 = new SingleChannelCallParameter(odClotureSimulation, typeof(System.Boolean));
						SingleChannelCallParameter param16 = new SingleChannelCallParameter(odClotureInteretsRetard, typeof(System.Boolean));
						SingleChannelCallParameter param17 = new SingleChannelCallParameter(odClotureCapitalNonRembourse, typeof(System.Boolean));
						SingleChannelCallParameter param18 = new SingleChannelCallParameter(odRemboursementActif, typeof(System.Boolean));
						SingleChannelCallParameter param19 = new SingleChannelCallParameter(gererRemboursementEntreprise, typeof(System.Boolean));
						SingleChannelCallParameter param20 = new SingleChannelCallParameter(odRemboursementJournal, typeof(System.String));
						SingleChannelCallParameter param21 = new SingleChannelCallParameter(gererRemboursementAssocie, typeof(System.Boolean));
						SingleChannelCallParameter param22 = new SingleChannelCallParameter(odRemboursementJournalAssocie, typeof(System.String));
						SingleChannelCallParameter param23 = new SingleChannelCallParameter(odRemboursementSimulation, typeof(System.Boolean));
						// The lists are passed as references to the caller's lists, declared with
						// their closed generic List types. A null list is passed as null with its
						// type kept.
						SingleChannelCallParameter param24 = new SingleChannelCallParameter(listeEmprunt, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt>));
						SingleChannelCallParameter param25 = new SingleChannelCallParameter(listeInfoClotureEmprunt, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt>));
						SingleChannelCallParameter param26 = new SingleChannelCallParameter(listeDonneesCalculeesEmprunt, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt>));
						// The string must match the interface member name exactly. A null result
						// casts to null, and any other type raises InvalidCastException into the
						// retry handler.
						return ((Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(ITransfertEcritureContratService), "TransfererEcrituresEmprunts", param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20, param21, param22, param23, param24, param25, param26)));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                            continue;

                        // Rethrows with the original stack trace when the handler refuses a retry.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per call, after the last attempt, whether it returned or threw.
                this.AfterCall("TransfererEcrituresEmprunts");
            }
		}

		#endregion
	}
}
