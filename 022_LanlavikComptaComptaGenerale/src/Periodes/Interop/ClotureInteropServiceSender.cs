/*
 * Sends fixed-asset and stock closing operations, and the GCGI permission checks for closing an
 * exercise or stopping journals, to the native receiver "TClotureInteropServiceReceiver" through
 * ExecuteToNativeWorld. Each method packs its arguments in one of two ways: as an exercise code
 * formatted with the invariant culture, or as a parameter object serialized by SoapFormater. It
 * then sends one command string per call and returns the BusinessResult the call yields. The
 * yes/no queries read the string returned by the native side and treat exactly "1" as true, and
 * only after the call succeeded. The injected object provider is used only to load counterpart
 * accounts while checking journals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Exercices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Runtime.InteropServices;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
    public class ClotureInteropServiceSender : CONativeObjectBase
    {
        #region Consts
        private const String CST_COMMAND_CONTROLER_IMMO = "ControlerImmoAvantCloture";
        private const String CST_COMMAND_CLOTURER_IMMO = "CloturerImmobilisation";
        private const String CST_COMMAND_DECLOTURER_IMMO = "DecloturerImmobilisation";

        private const String CST_COMMAND_CONTROLER_STOCK = "ControlerStockAvantCloture";
        private const String CST_COMMAND_CLOTURER_STOCK = "CloturerStock";
        private const String CST_COMMAND_DECLOTURER_STOCK = "DecloturerStock";

        private const String CST_COMMAND_GCGI_AUTORISER_CLOTURE_EXERCICE = "GCGIAutoriserClotureExercice";
        private const String CST_COMMAND_GCGI_AUTORISER_ARRETE_JOURNAL = "GCGIAutoriserArreteJournal";

        private const String CST_COMMAND_POSSIBLE_DECLOTURER_IMMO = "PossibleDeclotureImmo";
        #endregion

        #region Attributs
        /// <summary>
        /// Provider used for account lookups. It may be null at construction, in which case Context
        /// creates one on first use.
        /// </summary>
        private IObjectProvider _context;
        #endregion

        protected IObjectProvider Context
        {
            get
            {
                // Falls back to a new ObjectContext when the constructor received null. The field
                // is then set, so later reads reuse that same instance.
                if (this._context == null)
                {
                    _context = new ObjectContext(null);
                }
                return this._context;
            }
        }

        /// <summary>
        /// Binds the sender to the native receiver class name passed to the base and keeps the
        /// caller's provider for counterpart-account loading.
        /// </summary>
        public ClotureInteropServiceSender(IObjectProvider context)
            : base("TClotureInteropServiceReceiver")
        {            
            this._context = context;
        }

        #region Immo

        public BusinessResult ControlerImmoAvantCloture(bool estDossierGestion)
        {                        
            BusinessResult myBusinessResult = new BusinessResult();
            String parametres = "";

            // The native side receives "GESTION" for a management file and an empty string
            // otherwise. No exercise code is part of this command.
            if (estDossierGestion)
            {
                parametres = "GESTION";
            }

            this.ExecuteToNativeWorld(CST_COMMAND_CONTROLER_IMMO, parametres, out myBusinessResult);            

            return myBusinessResult;
        }

        public BusinessResult CloturerImmobilisation(int codeExercice)
        {
            BusinessResult myBusinessResult = new BusinessResult();
            
            // The invariant culture keeps the code as plain digits whatever the current culture,
            // e.g. 2023 is sent as "2023".
            this.ExecuteToNativeWorld(CST_COMMAND_CLOTURER_IMMO, codeExercice.ToString(CultureInfo.InvariantCulture), out myBusinessResult);
            
            return myBusinessResult;
        }

        public BusinessResult DecloturerImmobilisation(int codeExercice)
        {
            BusinessResult myBusinessResult = new BusinessResult();

            this.ExecuteToNativeWorld(CST_COMMAND_DECLOTURER_IMMO, codeExercice.ToString(CultureInfo.InvariantCulture), out myBusinessResult);
            
            return myBusinessResult;
        }

        public BusinessResult<Boolean> EstPossibleDeclotureImmo(int codeExercice)
        {
            BusinessResult<Boolean> result = new BusinessResult<Boolean>();
            BusinessResult interopResult = new BusinessResult<Boolean>();
            
            String estPossibleDeclotureImmo = this.ExecuteToNativeWorld(CST_COMMAND_POSSIBLE_DECLOTURER_IMMO, codeExercice.ToString(CultureInfo.InvariantCulture), out interopResult);

            // Value starts as the call's success flag, so a failed call yields false with its
            // errors merged. Only a successful call lets the returned string decide, with "1"
            // giving true and any other text false.
            result.Value = interopResult.IsSuccess;

            result.Merge(interopResult);

            if (interopResult.IsSuccess)
            {
                result.Value = String.Equals(estPossibleDeclotureImmo, "1");

            }
            
            return result;

        }

        #endregion
        #region Stock

        public BusinessResult ControlerStockAvantCloture(int codeExercice)
        {
            BusinessResult myBusinessResult = new BusinessResult();

            this.ExecuteToNativeWorld(CST_COMMAND_CONTROLER_STOCK, codeExercice.ToString(CultureInfo.InvariantCulture), out myBusinessResult);

            return myBusinessResult;
        }

        public BusinessResult CloturerStocks(int codeExoACloturer, int codeExoN1, Boolean reportN1)
        {
            BusinessResult myBusinessResult = new BusinessResult();
            // Unlike the other stock commands, which send a bare code, closing needs three values.
            // They travel as one serialized object: the exercise to close, the following exercise
            // and whether to carry over into it.
            string parameters = SoapFormater.Serialize(new ParamClotureStockInterop()
            {
                CodeExoACloturer = codeExoACloturer,
                CodeExoSuivant = codeExoN1,
                EstReportN1 = reportN1
            });

            this.ExecuteToNativeWorld(CST_COMMAND_CLOTURER_STOCK, parameters, out myBusinessResult);

            return myBusinessResult;
        }

        public BusinessResult DecloturerStock(int codeExercice)
        {
            BusinessResult myBusinessResult = new BusinessResult();
            
            this.ExecuteToNativeWorld(CST_COMMAND_DECLOTURER_STOCK, codeExercice.ToString(CultureInfo.InvariantCulture), out myBusinessResult);
                        
            return myBusinessResult;

        }

        #endregion

        #region GCGI Cloture exercices - Journal

        public BusinessResult<Boolean> GCGIAutoriserClotureExercice(int codeExerciceACloturer, DateTime dateCloture)
        {
            BusinessResult<Boolean> myBusinessResult = new BusinessResult<Boolean>();

            BusinessResult localBusinessResult = new BusinessResult();

            ParamClotureInteropAutoriserClotureExercice parametresInterop = new ParamClotureInteropAutoriserClotureExercice()
            {
                CodeExoACloturer = codeExerciceACloturer,
                DateCloture = dateCloture
            };

            String serializedParametresInterop = SoapFormater.Serialize(parametresInterop);

            String retourInterop = this.ExecuteToNativeWorld(CST_COMMAND_GCGI_AUTORISER_CLOTURE_EXERCICE, serializedParametresInterop, out localBusinessResult);

            // The status is merged first so that Value is set only on success. Then "1" grants the
            // closing and any other return refuses it; on failure Value keeps its default.
            myBusinessResult.Merge(localBusinessResult);

            if (myBusinessResult.IsSuccess)
            {
                myBusinessResult.Value = String.Equals(retourInterop, "1");
            }

            return myBusinessResult;
        }

        /// <summary>
        /// Checks the journals in list order with one native call each. It stops at the first
        /// failure or first refusal, so Value is true only if every checked journal returned "1".
        /// An empty list makes no call and returns true.
        /// </summary>
        public BusinessResult<Boolean> GCGIAutoriserArreteListeJournal(int codeExerciceACloturer, List<Journal> listeJournal, DateTime dateCloture)
        {
            BusinessResult<Boolean> myBusinessResult = new BusinessResult<Boolean>();

            myBusinessResult.Value = true; //Plusieurs appels successifs sont mis bout à bout: tous doivent retourner =1 pour que la combinaison retourne 1

            BusinessResult localBusinessResult = new BusinessResult();

            BusinessResult<Compte> compteRes = null;
            String compteAsString = string.Empty;

            foreach (Journal journal in listeJournal)
            {
                // A journal with a counterpart account id has that account loaded through the
                // provider, and its account number is sent. A journal without one sends an empty
                // account string.
                if (journal.CptContrepartieId.HasValue)
                {
                    compteRes = this.Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(journal.DossierId, journal.ExerciceId, journal.CptContrepartieId.Value);
                    // Merging the load result means a failed account load skips the native call
                    // for this journal and then ends the loop with the errors kept.
                    myBusinessResult.Merge(compteRes);
                    if (myBusinessResult.IsSuccess && compteRes.Value != null)
                        compteAsString = compteRes.Value.CompteInfosBase.Compte;
                }
                else
                    compteAsString = string.Empty;

                if (myBusinessResult.IsSuccess)
                {
                    // The journal type goes through
                    // JournalRules.DonnerCorrespondanceTypeJournalDelphi, so the native side
                    // receives the mapped value rather than the enum as such.
                    ParamClotureInteropAutoriserArreteJournal parametresInterop = new ParamClotureInteropAutoriserArreteJournal()
                    {
                        CodeExoACloturer = codeExerciceACloturer,
                        CodeJournal = journal.Code,
                        TypeJournal = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalRules.DonnerCorrespondanceTypeJournalDelphi(journal.TypeJournal),
                        Compte = compteAsString,
                        DateCloture = dateCloture
                    };

                    String serializedParametresInterop = SoapFormater.Serialize(parametresInterop);

                    String retourInterop = this.ExecuteToNativeWorld(CST_COMMAND_GCGI_AUTORISER_ARRETE_JOURNAL, serializedParametresInterop, out localBusinessResult);

                    myBusinessResult.Merge(localBusinessResult);

                    if (myBusinessResult.IsSuccess)
                    {
                        myBusinessResult.Value = String.Equals(retourInterop, "1");
                    }
                }

                // The two exits differ. A failure returns with the errors merged so far, while a
                // refusal returns success with Value false. For example, with journals A, B and C,
                // if B returns "0" then C is never checked.
                if (!myBusinessResult.IsSuccess)
                    break;

                if (!myBusinessResult.Value)
                    break;
            }

            return myBusinessResult;
        }

        #endregion
    }
}
