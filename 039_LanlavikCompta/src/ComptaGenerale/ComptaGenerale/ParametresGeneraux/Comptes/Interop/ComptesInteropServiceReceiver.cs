/*
 * Answers account requests from the native side of the interop bridge. CallFromNativeWorld picks a
 * handler by command name, turns the SOAP text in e.Arguments into a request entity and passes it
 * on. Each handler finds the dossier by its code, then finds an exercice, falls back to a default
 * one if needed, and asks the account data providers or CompteRules for the answer. The reply is
 * serialized into e.Result, and errors go to e.BusinessResult. Instance handlers share the lazily
 * built Context. OuvrirListeCompte stores its request in a field that the lookup's Initialize
 * handler reads while the list is being shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using System.Globalization;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.Common.Interop;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Interop
{
    /// <summary>
    /// Classe de receiver des requetes interop pour le module Comptes Generaux
    /// </summary>
    public class ComptesInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Command names that the native side sends. CallFromNativeWorld compares them with
        /// e.Command ignoring case. Only the string values must match the caller; some constant
        /// names differ from their values, such as ObtenirInfosCpte holding "ObtenirInfosCompte".
        /// </summary>
        private const string OuvrirListeCpte              = "OuvrirListeCpte";
        private const string CtrlCompte                   = "CtrlCompte";
        private const string CtrlZCompte                  = "CtrlZCompte";
        private const string SearchBornesCpte             = "SearchBornesCpte";
        private const string ObtenirInfosCpte             = "ObtenirInfosCompte";
        private const string ObtenirCpteCentralisateur    = "ObtenirCpteCentralisateur";
        private const string ObtenirStructureCpte         = "ObtenirStructureCompte";
        private const string RecodifierCompteCmd          = "RecodifierCompte";
        private const string ObtenirCptId                 = "ObtenirCompteId";

        /// <summary>
        /// Backing field for Context. It is created on first read and then reused by every instance
        /// handler of this receiver. The static handlers cannot reach it, so each of them builds
        /// its own ObjectContext.
        /// </summary>
        private ObjectContext      _context;
        private ObjectContext      Context
        {
            get {
                if (_context == null)
                    _context = new ObjectContext();
                return _context;
            }
        }

        /// <summary>
        /// Set only while OuvrirListeCompte is showing the lookup, and cleared in its finally
        /// block. The Initialize handler only receives lookup event args, so it reads the request's
        /// exercice code, etalon flag and filters from here.
        /// </summary>
        private CompteListeInteropEntity _lookupCompteListeInteropEntity;

        /// <summary>
        /// Event handler sur les requetes Interop Delphi / .Net
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">Evenement.</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Result is preset to the empty string. An unknown command, arguments that deserialize
            // to null, or a handler that finds nothing all send back an empty string rather than a
            // value left over from before.
            e.Result = string.Empty;

            // Each branch deserializes e.Arguments into the entity type for its command. When that
            // yields null, the branch ends without calling a handler, so only the empty Result
            // goes back.
            if (e.Command.Equals(OuvrirListeCpte, StringComparison.OrdinalIgnoreCase))
            {
                CompteListeInteropEntity entity;
                SoapFormater.DeserializeString(e.Arguments, out entity);
                if (entity != null)
                {
                    this.OuvrirListeCompte(e, entity);
                    return;
                }
            }
            else if (e.Command.Equals(CtrlZCompte, StringComparison.OrdinalIgnoreCase))
            {
                CompteControleInteropEntity entity;
                SoapFormater.DeserializeString(e.Arguments, out entity);
                if (entity != null)
                {
                    LancerCtrlZCompte(e, entity);
                    return;
                }
            }
            else if (e.Command.Equals(CtrlCompte, StringComparison.OrdinalIgnoreCase))
            {
                CompteControleInteropEntity entity;
                SoapFormater.DeserializeString(e.Arguments, out entity);
                if (entity != null)
                {
                    LancerCtrlCompte(e, entity);
                    return;
                }
            }
            else if (e.Command.Equals(SearchBornesCpte, StringComparison.OrdinalIgnoreCase))
            {
                // Bounds search: the handler sets e.BusinessResult itself and writes Result only
                // when the bounds search succeeds.
                CompteBorneInteropEntity entity;
                SoapFormater.DeserializeString(e.Arguments, out entity);
                if (entity != null)
                {
                    LancerSearchBornesCpte(e, entity);
                    return;
                }
            }
            else if (e.Command.Equals(ObtenirInfosCpte, StringComparison.OrdinalIgnoreCase))
            {
                // Account information: the handler sends the request entity back enriched, or
                // leaves Result empty when the dossier or account is not found.
                CompteInfosInteropEntity entity;
                SoapFormater.DeserializeString(e.Arguments, out entity);
                if (entity != null)
                {
                    ObtenirInfosCompte(e, entity);
                    return;
                }
            }
            else if (e.Command.Equals(ObtenirCpteCentralisateur, StringComparison.OrdinalIgnoreCase))
            {
                // This command is not SOAP-encoded: e.Arguments is passed as the raw account
                // number, and resultat.Value goes back directly as the result string. The data
                // provider comes from a fresh ObjectContext, while the dossier id, default
                // exercice and account number length come from the shared Context.
                var context = new ObjectContext();
                FournisseurDonneesParametresGeneraux fournisseurDonnees = context.InstanceFor<FournisseurDonneesParametresGeneraux>(FournisseurDonneesParametresGeneraux.Description);

                var resultat = CompteRules.RechercherCompteCentralisateurDeCompte
                                    (Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                                    Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut,
                                    e.Arguments,
                                    Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                                    fournisseurDonnees);

                e.Result = resultat.Value;
                return;
            }
            else if (e.Command.Equals(ObtenirStructureCpte, StringComparison.OrdinalIgnoreCase))
            {
                CptInfoParamInteropEntity entity;
                SoapFormater.DeserializeString(e.Arguments, out entity);
                if (entity != null)
                {
                    // Unlike the other branches, the business result is attached even on success.
                    // The structure is serialized only when a value was built, so a null value
                    // leaves the empty string.
                    BusinessResult<CptInfoCompletInteropEntity> res = ObtenirStructureCompte(entity);
                    e.BusinessResult = res;
                    if (res.Value != null)
                        e.Result = SoapFormater.Serialize(res.Value);
                    return;
                }
            }
            else if (e.Command.Equals(RecodifierCompteCmd, StringComparison.OrdinalIgnoreCase))
            {
                RecodifCompteInteropEntity entity;
                SoapFormater.DeserializeString(e.Arguments, out entity);
                if (entity != null)
                {
                    // Recodification reports only through BusinessResult; Result stays the empty
                    // string whatever the outcome.
                    e.BusinessResult = RecodifierCompte(entity);
                    return;
                }
            }
            else if (e.Command.Equals(ObtenirCptId, StringComparison.OrdinalIgnoreCase))
            {
                CptInfoParamInteropEntity entity;
                SoapFormater.DeserializeString(e.Arguments, out entity);
                if (entity != null)
                {
                    ObtenirCompteId(e, entity);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the account's Guid as text. The dossier is found by company code. The exercice,
        /// however, is the default one of the current dossier context, not one chosen from the
        /// loaded dossier. Any failure leaves Result empty with no BusinessResult.
        /// </summary>
        private void ObtenirCompteId(CallBackEventArgs e, CptInfoParamInteropEntity entity)
        {
            var ObtenirDossier = Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(entity.CodeSocie);
            if (ObtenirDossier.IsSuccess && ObtenirDossier.Value != null)
            {
                var exercice = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
                var compte = Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParNumero(ObtenirDossier.Value.Id, exercice, entity.CodeCpt);
                if (compte.IsSuccess && compte.Value != null)
                {
                    e.Result = compte.Value.Id.ToString();
                }
            }
        }

        /// <summary>
        /// Fills the incoming entity with the account's label, type code, quantity-1 settings and
        /// default VAT code, then returns it serialized. If entity.Exo does not resolve in the
        /// dossier, the default exercice of the current dossier context is used. If the dossier or
        /// the account is not found, nothing is written back.
        /// </summary>
        private void ObtenirInfosCompte(CallBackEventArgs e, CompteInfosInteropEntity entity)
        {
            var ObtenirDossier = Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(entity.Socie);
            if (ObtenirDossier.IsSuccess && ObtenirDossier.Value != null)
            {
                Guid IdExo;
                var ObtenirExercice = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(ObtenirDossier.Value.Id, entity.Exo);
                if (ObtenirExercice.IsSuccess && ObtenirExercice.Value != null)
                {
                    IdExo = ObtenirExercice.Value.Id;
                }
                else
                {
                    IdExo = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
                }

                var ObtenirCompte = Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParNumero(ObtenirDossier.Value.Id, IdExo, entity.Cpt);
                if (ObtenirCompte.IsSuccess && ObtenirCompte.Value != null)
                {
                    entity.Libelle = ObtenirCompte.Value.CompteInfosExercice.Libelle;
                    entity.TypeCpt = ConvertirTypeCompteDelphi(ObtenirCompte.Value.CompteInfosBase.TypeCompte);
                    // The three quantity-1 values come from three separate calls to
                    // ObtenirCptDonneeExtraCompta with the same account and data type.
                    entity.Qt1a = CompteRules.ObtenirCptDonneeExtraCompta(ObtenirCompte.Value, TypeAutreDonneeCpt.Quantite1).EstSaisie;
                    entity.LibelleQt1 = CompteRules.ObtenirCptDonneeExtraCompta(ObtenirCompte.Value, TypeAutreDonneeCpt.Quantite1).Libelle;
                    entity.UniteQt1 = CompteRules.ObtenirCptDonneeExtraCompta(ObtenirCompte.Value, TypeAutreDonneeCpt.Quantite1).Unite;

                    // CodeTVA is overwritten only when the account has a default VAT id and that
                    // VAT loads; otherwise the value deserialized from the request goes back
                    // unchanged.
                    if (ObtenirCompte.Value.CompteParamSaisie.TVADefautId.HasValue)
                    {
                        var tva = Context.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(ObtenirDossier.Value.Id, ObtenirCompte.Value.CompteParamSaisie.TVADefautId.Value);
                        if (tva.IsSuccess && tva.Value != null)
                        {
                            entity.CodeTVA = tva.Value.Code;
                        }
                    }

                    e.Result = SoapFormater.Serialize(entity);

                }
            }
        }

        /// <summary>
        /// Maps an account type to the two-letter code of the native side: Auxiliaire gives "au",
        /// Centralisateur gives "ce", and every other type gives "ge". For example, a centralising
        /// account is sent as "ce" in both the information and the structure replies.
        /// </summary>
        private static string ConvertirTypeCompteDelphi(TypeCompte typeCompte)
        {
            if (typeCompte.Equals(TypeCompte.Auxiliaire))
                return "au";
            else if (typeCompte.Equals(TypeCompte.Centralisateur))
                return "ce";
            else
                return "ge";
        }

        /// <summary>
        /// Shows the account interval lookup, preselects the keys given in entity.Cpt, and writes
        /// the chosen keys back into entity.Cpt. The field is filled before Show because the
        /// Initialize handler runs while the lookup is being set up and needs the request. The
        /// finally block clears it even when Show throws.
        /// </summary>
        private void OuvrirListeCompte(CallBackEventArgs e, CompteListeInteropEntity entity)
        {
            try
            {
                // Est nécessaire ici pour ComptesInteropServiceReceiver_Initialize()
                _lookupCompteListeInteropEntity = entity;

                LookupHelper lookupHelper = LookupHelper.CreateHelper();
                lookupHelper.KindId = "CO.Comptes.CompteIntervalleLookupKind";
                // Subscribing here is what makes the lookup receive the dossier, the exercice and
                // the request's filters from ComptesInteropServiceReceiver_Initialize.
                CompteIntervalleLookupModule.LookupEvents[lookupHelper].Initialize += ComptesInteropServiceReceiver_Initialize;
                lookupHelper.IsMultiSelection = entity.EstMultiSelection;
                if (!string.IsNullOrEmpty(entity.Cpt))
                {
                    lookupHelper.SelectedKeys = new List<string>();
                    if (lookupHelper.IsMultiSelection)
                    {
                        // In multi-selection, entity.Cpt is a list separated by ';'. For example,
                        // "401;411" preselects "401" and "411". In single selection, the whole
                        // string is one key.
                        foreach (string key in entity.Cpt.Split(new[] { ';' }))
                        {
                            lookupHelper.SelectedKeys.Add(key);
                        }
                    }
                    else
                    {
                        lookupHelper.SelectedKeys.Add(entity.Cpt);
                    }
                }

                List<string> result = lookupHelper.Show() as List<string>;
                // A non-empty selection replaces entity.Cpt and is serialized back. An empty
                // selection leaves Result as the empty string and the request entity untouched.
                if (result.Count != 0)
                {
                    if (lookupHelper.IsMultiSelection)
                    {
                        // Keys are sorted with the default string comparison and then joined with
                        // ';'. The separator is added only once entity.Cpt already holds text, so
                        // there is no leading or trailing ';'. For example, a selection of "411"
                        // then "401" returns "401;411".
                        result.Sort();

                        entity.Cpt = string.Empty;
                        foreach (string key in result)
                        {
                            if (!string.IsNullOrEmpty(entity.Cpt))
                            {
                                entity.Cpt += ";"; //separateur en delphi
                            }
                            entity.Cpt = entity.Cpt + key;
                        }
                    }
                    else
                    {
                        entity.Cpt = result[0];
                    }
                    e.Result = SoapFormater.Serialize(entity);
                }
            }
            finally
            {
                // Est nécessaire ici pour ComptesInteropServiceReceiver_Initialize()
                _lookupCompteListeInteropEntity = null;
            }
        }

        /// <summary>
        /// Sets the lookup's dossier to the DossierId of the default EntreeComptaUIContext. The
        /// exercice starts as the default of ContextDossierCourant and is replaced when the
        /// request's exercice code resolves in that dossier. Request flags then switch on etalon
        /// handling, the interval list, and an account-level filter.
        /// </summary>
        private void ComptesInteropServiceReceiver_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            Guid exerciceId = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;

            if (_lookupCompteListeInteropEntity != null)
            {
                // On récupère le bon exercice si cet exercice est precisé
                var exercice = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, _lookupCompteListeInteropEntity.Exo);
                if (exercice.IsSuccess && exercice.Value != null)
                {
                    exerciceId = exercice.Value.Id;
                }
            }

            e.Params.Filtres.FiltreCompte.DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = exerciceId;

            if (_lookupCompteListeInteropEntity != null)
            {
                if (_lookupCompteListeInteropEntity.Etalon)
                {
                    // An etalon request turns on etalon handling and also lets the lookup create
                    // the account automatically.
                    e.Params.ActiverGestionEtalon = true;
                    e.Params.AutoriseCreationAutomatique = true;//on autorise la création automatique du compte
                }
                if (!string.IsNullOrEmpty(_lookupCompteListeInteropEntity.FiltreIntervalle))
                {
                    // FiltreIntervalle is a list of short integers separated by commas and parsed
                    // with the invariant culture. For example, "1,3" gives [1, 3]. A part that is
                    // not a number or is out of the Int16 range makes Convert.ToInt16 throw out of
                    // this handler.
                    e.Params.Filtres.ListeIntervalleComptes = new List<short>();
                    string[] formatString_filtre = _lookupCompteListeInteropEntity.FiltreIntervalle.Split(',');
                    for (int i = 0; i < formatString_filtre.Length; i++) { e.Params.Filtres.ListeIntervalleComptes.Add(Convert.ToInt16(formatString_filtre[i], CultureInfo.InvariantCulture)); }
                }
                // The custom filter is installed only when at least one of the three criteria is
                // set. With none set, this handler assigns no FiltrePersoLookup.
                if (_lookupCompteListeInteropEntity.EstCentralisateurUniquement
                    || !string.IsNullOrEmpty(_lookupCompteListeInteropEntity.FiltreCptDebut)
                    || !string.IsNullOrEmpty(_lookupCompteListeInteropEntity.FiltreCptFin))
                {


                    e.Params.FiltrePersoLookup = delegate(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte cpt)
                    {
                        // The criteria are combined with AND: each later test runs only while
                        // estAffiche is still true. An account without CompteInfosBase is hidden
                        // as soon as any criterion applies. The bounds compare account numbers as
                        // strings, culture-aware and ignoring case, and both ends are inclusive.
                        // With the bounds "401" and "409", "4011" is shown, while "41" fails the
                        // end bound because '1' sorts after '0'.
                        bool estAffiche = true;
                        //contrôle si c'est un compte centralisateur
                        if (_lookupCompteListeInteropEntity.EstCentralisateurUniquement)
                        {
                            estAffiche = cpt.CompteInfosBase != null && cpt.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur;
                        }
                        //contrôle si borne de début
                        if (estAffiche && !string.IsNullOrEmpty(_lookupCompteListeInteropEntity.FiltreCptDebut))
                        {
                            estAffiche = cpt.CompteInfosBase != null && string.Compare(cpt.CompteInfosBase.Compte, _lookupCompteListeInteropEntity.FiltreCptDebut, StringComparison.CurrentCultureIgnoreCase) >= 0;
                            
                        }
                         //contrôle si borne de fin
                        if (estAffiche && !string.IsNullOrEmpty(_lookupCompteListeInteropEntity.FiltreCptFin))
                        {
                            estAffiche = cpt.CompteInfosBase != null && string.Compare(cpt.CompteInfosBase.Compte, _lookupCompteListeInteropEntity.FiltreCptFin, StringComparison.CurrentCultureIgnoreCase) <= 0;
                        }
                     
                        return estAffiche;
                    };

                }
            }
        }

        /// <summary>
        /// Checks an account number for coherence. The exercice starts as the dossier's
        /// ExoDefaultSaisieId and is replaced by the exercice matching entity.Exo when one is
        /// found. Each load is merged into result. On success, ValeurRetour becomes 1, Cpt takes
        /// the value returned by ControlerCoherenceCompte, and the entity is serialized. On
        /// failure, only BusinessResult is set.
        /// </summary>
        private static void LancerCtrlZCompte(CallBackEventArgs e, CompteControleInteropEntity entity)
        {
            var context = new ObjectContext();
            FournisseurDonneesParametresGeneraux fournisseurDonnees =
                context.InstanceFor<FournisseurDonneesParametresGeneraux>(
                    FournisseurDonneesParametresGeneraux.Description);

            var result = new BusinessResult();
            var dossier = context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(entity.Socie);
            result.Merge(dossier);
            if (result.IsSuccess && dossier.Value != null)
            {
                Nullable<Guid> exerciceId = dossier.Value.ExoDefaultSaisieId;

                var exercice = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(dossier.Value.Id, entity.Exo);
                result.Merge(exercice);
                if (result.IsSuccess && exercice.Value != null)
                {
                    exerciceId = exercice.Value.Id;
                }

                // When every load succeeds but the dossier has no default exercice and entity.Exo
                // matches none, no control runs. Result stays empty, and since result is still
                // successful, no BusinessResult is sent either.
                if (result.IsSuccess && exerciceId.HasValue)
                {
                    var resultat = CompteRules.ControlerCoherenceCompte(
                        dossier.Value.Id,
                        exerciceId.Value,
                        entity.Cpt,
                        dossier.Value.DossierParam.LongueurCompte,
                        dossier.Value.DossierParam.NbCaracRadicalTiers,
                        fournisseurDonnees);

                    result.Merge(resultat);
                    // A failed coherence control leaves Result empty; its merged failure reaches
                    // the caller through BusinessResult below.
                    if (resultat.IsSuccess)
                    {
                        entity.ValeurRetour = 1;
                        entity.Cpt = resultat.Value;
                        e.Result = SoapFormater.Serialize(entity);
                    }

                }
            }

            if (!result.IsSuccess)
            {
                e.BusinessResult = result;
            }

        }

        /// <summary>
        /// Checks that an account exists and can offer to create it. ValeurRetour starts at 0 and
        /// is then set from the existence check. Since the method has no early return, the entity,
        /// with ValeurRetour and possibly a new Cpt and Libelle, is serialized into Result on every
        /// path that returns normally.
        /// </summary>
        private static void LancerCtrlCompte(CallBackEventArgs e, CompteControleInteropEntity entity)
        {
            var context = new ObjectContext();
            FournisseurDonneesParametresGeneraux fournisseurDonnees =
                context.InstanceFor<FournisseurDonneesParametresGeneraux>(
                    FournisseurDonneesParametresGeneraux.Description);
            FournisseurDonneesEcritureEtalons fournisseurDonneesEcrituresEtalon =
                context.InstanceFor<FournisseurDonneesEcritureEtalons>(
                    FournisseurDonneesEcritureEtalons.Description);
            entity.ValeurRetour = 0;
            var result = new BusinessResult();
            var dossier = context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(entity.Socie);
            result.Merge(dossier);
            if (dossier.IsSuccess && dossier.Value != null)
            {
                // Same exercice choice as the coherence control: the dossier's default entry
                // exercice, replaced by the exercice matching entity.Exo when it resolves.
                Nullable<Guid> exerciceId = dossier.Value.ExoDefaultSaisieId;

                var exercice = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(dossier.Value.Id, entity.Exo);
                result.Merge(exercice);
                if (result.IsSuccess && exercice.Value != null)
                {
                    exerciceId = exercice.Value.Id;
                }

                if (result.IsSuccess && exerciceId.HasValue)
                {
                    var resultat = CompteRules.ControlerExistenceCompte(
                        dossier.Value.Id,
                        exerciceId.Value,
                        entity.Cpt,
                        entity.EstEnSaisieEcriture,
                        entity.CreationAuto,
                        entity.CreationManuelle,
                        dossier.Value.DossierParam.LongueurCompte,
                        fournisseurDonnees,
                        fournisseurDonneesEcrituresEtalon);
                    result.Merge(resultat);
                    
                    // This runs when the existence check succeeded, found no account, and the
                    // request allows manual creation. The user is asked to confirm. On OK, the
                    // account returned by the modal creation form replaces resultat.Value, so the
                    // code below treats it like an account that was found. On cancel, the value
                    // stays null.
                    if (resultat.IsSuccess && resultat.Value == null && entity.CreationManuelle)
                    {
                       // Proposition de création du compte
                       if (Windows.DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.Lookups.QuestionCreationCompte", entity.Cpt) == System.Windows.MessageBoxResult.OK)
                       {
                           SaisieParametragePCForm saisieParametragePCForm = new SaisieParametragePCForm();
                           resultat.Value = saisieParametragePCForm.CreerCompteModale(entity.Cpt);
                       }
                    }
                    

                    // Only the account number and label are returned for a found or created
                    // account; the existing note explains why the account state is left out.
                    if (resultat.IsSuccess && resultat.Value != null)
                    {
                        entity.Cpt = resultat.Value.CompteInfosBase.Compte;
                        entity.Libelle = resultat.Value.CompteInfosExercice.Libelle;
                        //IMPORTANT : Nous n'avons pas besoin de renvoyer l'etat du compte. Pour Delphi, SEUL le champ de la saisie qui appelle
                        //le module peut et doit l'instancier a null ou pas solon le besoin
                        //exemple de sujet problematique qui implique la non - instanciation à null : 
                        //il faut une coherence entre l'etat du plan de la saisie ( COMPTE / COMPTE ETALON ) et le plan d'origine du compte (COMPTE / COMPTE ETALON)
                        //donc si le compte mis n'est effectivement pas un etalon alors que le plan de la saisie est passé à ETALON on a le droit de tout mettre a NULL dans les écritures
                    }

                    // The return code is computed from the final resultat, including an account
                    // created through the dialog. The business result is forwarded only for a
                    // failed check whose code is -3; other outcomes reach the caller through
                    // ValeurRetour alone.
                    entity.ValeurRetour = CompteRules.DonnerValeurRetourInteropControlerExistenceCompte(resultat);

                    if (!resultat.IsSuccess && entity.ValeurRetour == -3)
                    {
                        e.BusinessResult = resultat;
                    }
                }
            }

            // Fallback: if no return code was set (it is still 0), the merged loads failed, and no
            // business result is attached yet, the caller gets -3 with the merged result. A
            // dossier load that succeeds but finds no dossier keeps result successful, so the
            // entity goes back with ValeurRetour 0 and no BusinessResult.
            if (entity.ValeurRetour == 0
                && !result.IsSuccess
                && e.BusinessResult == null)
            {
                entity.ValeurRetour = -3;
                e.BusinessResult = result;
            }

            e.Result = SoapFormater.Serialize(entity);
        }

        /// <summary>
        /// Returns the first and last account numbers of a dossier or of an etalon dossier.
        /// BusinessResult first carries the dossier resolution result and is replaced by the bounds
        /// result when the bounds search fails. For an etalon dossier the exercice is left null;
        /// for a regular dossier an unknown exercice code also leaves it null, and it is passed on
        /// that way.
        /// </summary>
        private static void LancerSearchBornesCpte(CallBackEventArgs e, CompteBorneInteropEntity entity)
        {
            var context = new ObjectContext();
            FournisseurDonneesParametresGeneraux fournisseurDonnees = context.InstanceFor<FournisseurDonneesParametresGeneraux>(
                        FournisseurDonneesParametresGeneraux.Description);
            
            bool estEtalon;
            var result = ObtenirIdDossierOuDossierEtalonParCode(entity.CodeDossier, out estEtalon);
            e.BusinessResult = result;

            if (result.IsSuccess)
            {
                Guid dossierId = result.Value;

                Nullable<Guid> exerciceId = null;
                if (!estEtalon)
                {
                    var exercice = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(dossierId, entity.Exo);
                    if (exercice.IsSuccess && exercice.Value != null)
                    {
                        exerciceId = exercice.Value.Id;
                    }
                }

                var resultat = CompteRules.RechercheBornesCompte(fournisseurDonnees, dossierId, estEtalon, exerciceId);
                if (resultat.IsSuccess)
                {
                    // Bounds are copied only when at least two values come back: index 0 is the
                    // start and index 1 the end. With fewer values, the request's CptDebut and
                    // CptFin are serialized back unchanged.
                    if (resultat.Value != null && resultat.Value.Count > 1)
                    {
                        entity.CptDebut = resultat.Value[0];
                        entity.CptFin = resultat.Value[1];
                    }

                    e.Result = SoapFormater.Serialize(entity);

                }
                else
                {
                    e.BusinessResult = resultat;
                }

            }
        }

        /// <summary>
        /// Looks up a regular dossier by code first. The etalon dossier with the same code is tried
        /// only when that lookup succeeds but finds nothing. estEtalon becomes true only when the
        /// id comes from the etalon dossier. If the regular lookup fails, the etalon provider is
        /// never called and the failure's violations are returned.
        /// </summary>
        private static BusinessResult<Guid> ObtenirIdDossierOuDossierEtalonParCode(string codeDossier, out bool estEtalon)
        {
            var result = new BusinessResult<Guid>();
            estEtalon = false;

            var context = new ObjectContext();
            var dossierInfo = context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(codeDossier);
            result.Merge(dossierInfo);
            if (result.IsSuccess)
            {
                if (dossierInfo.Value == null)
                {
                    var dossierEtalonInfo =
                        context.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).
                            ChargerDossierEtalon(codeDossier);
                    result.Merge(dossierEtalonInfo);
                    if (result.IsSuccess && dossierEtalonInfo.Value != null)
                    {
                        result.Value = dossierEtalonInfo.Value.Id;
                        estEtalon = true;
                    }
                    else
                    {
                        result.MergeViolations(dossierEtalonInfo);
                    }
                }
                else
                {
                    result.Value = dossierInfo.Value.Id;
                }

            }
            else
            {
                result.MergeViolations(dossierInfo);
            }

            return result;
        }

        /// <summary>
        /// Builds the full structure of one account for the native side. The exercice code falls
        /// back to the default exercice of the current dossier context when it does not resolve. An
        /// account found with both base and complementary information is mapped directly. Otherwise
        /// ChargerCreerCompteParNumero is called with the account number length of the current
        /// context, and its account is mapped instead.
        /// </summary>
        private BusinessResult<CptInfoCompletInteropEntity> ObtenirStructureCompte(CptInfoParamInteropEntity parametres)
        {
            var retour = new BusinessResult<CptInfoCompletInteropEntity>();
            BusinessResult<CptInfoCompletInteropEntity> infoCpte = null;

            var ObtenirDossier = Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(parametres.CodeSocie);
            retour.Merge(ObtenirDossier);
            if (retour.IsSuccess && ObtenirDossier.Value != null)
            {
                Guid IdExo;
                var ObtenirExercice = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(ObtenirDossier.Value.Id, parametres.CodeExo);
                retour.Merge(ObtenirExercice);
                if (retour.IsSuccess && ObtenirExercice.Value != null)
                {
                    IdExo = ObtenirExercice.Value.Id;
                }
                else
                {
                    IdExo = Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
                }

                var ObtenirCompte = Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParNumero(ObtenirDossier.Value.Id, IdExo, parametres.CodeCpt);
                retour.Merge(ObtenirCompte);
                if (retour.IsSuccess && ObtenirCompte.Value != null
                                     && ObtenirCompte.Value.CompteInfosBase != null
                                     && ObtenirCompte.Value.CompteInfosCompl != null)
                {
                    infoCpte = MappingStructureCompte(ObtenirDossier.Value.Id, IdExo, ObtenirCompte.Value);
                    retour.Merge(infoCpte);
                    if (retour.IsSuccess)
                    {
                        // The two paths treat the label differently: an account that was found
                        // takes the request's label only when its own label is empty, while the
                        // fallback path takes the request's label whenever one is given.
                        retour.Value = infoCpte.Value;
                        //on met à jour le libelle du compte s'il ne provient pas de l'interop
                        if (EnumerableHelper.IsNullOrEmpty(infoCpte.Value.Libelle) && !EnumerableHelper.IsNullOrEmpty(parametres.Libelle))
                            retour.Value.Libelle = parametres.Libelle;
                    }
                }
                else
                {
                    ObtenirCompte =
                        Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).
                            ChargerCreerCompteParNumero(ObtenirDossier.Value.Id, IdExo, parametres.CodeCpt, Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                    retour.Merge(ObtenirCompte);
                    if (retour.IsSuccess && ObtenirCompte.Value != null
                                         && ObtenirCompte.Value.CompteInfosBase != null
                                         && ObtenirCompte.Value.CompteInfosCompl != null)
                    {
                        infoCpte = MappingStructureCompte(ObtenirDossier.Value.Id, IdExo, ObtenirCompte.Value);
                        retour.Merge(infoCpte);
                        if (retour.IsSuccess)
                        {
                            retour.Value = infoCpte.Value;
                            //on met à jour le libelle du compte s'il ne provient pas de l'interop
                            if (!EnumerableHelper.IsNullOrEmpty(parametres.Libelle))
                                retour.Value.Libelle = parametres.Libelle;
                        }
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Flattens a Compte into the flat interop entity. Flags become 1 or 0, with "== true"
        /// turning a null flag into 0, and enums become two-letter codes. The visa and revision
        /// fields and the VAT, centralising and linked accounts are added by two helpers whose
        /// errors are merged, and Value is set whether or not those helpers succeed.
        /// </summary>
        private BusinessResult<CptInfoCompletInteropEntity> MappingStructureCompte(Guid dossierId, Guid exerciceId, Compte compte)
        {
            var retour = new BusinessResult<CptInfoCompletInteropEntity>();

            var temp = new CptInfoCompletInteropEntity();
            temp.Cpte = compte.CompteInfosBase.Compte;
            temp.CodeAlpha = compte.CompteInfosBase.CodeAlpha;
            temp.TypeCpt = ConvertirTypeCompteDelphi(compte.CompteInfosBase.TypeCompte);
            temp.Centralisation = compte.CompteInfosCompl.EstCentralisationGL == true ? 1 : 0;
            temp.SensSaisie = ConvertirSensSaisieDelphi(compte.CompteParamSaisie.SensSaisieCpt);
            temp.Tva4 = compte.CompteParamSaisie.EstAccesColonneTVA == true ? 1 : 0;
            temp.Qte1A = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Quantite1).EstSaisie == true ? 1 : 0;
            temp.Qte2A = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Quantite2).EstSaisie == true ? 1 : 0;
            // SautTva is inverted: it is 1 exactly when EstArretColonneTVA is false.
            temp.SautTva = compte.CompteParamSaisie.EstArretColonneTVA == false ? 1 : 0;
            // Picks the assignment settings for this dossier and exercice. When none matches,
            // AffLigObl and AffLigPos keep the entity's default values.
            var paramSaisieAffect = compte.ListeParamSaisieAffectation.FirstOrDefault(par => GuidHelper.IsEqual(par.DossierId, dossierId) && GuidHelper.IsEqual(par.ExerciceId, exerciceId));
            if(paramSaisieAffect != null)
            {
                temp.AffLigObl = paramSaisieAffect.EstAffectObligEnSaisie == true ? 1 : 0;
                temp.AffLigPos = paramSaisieAffect.EstArretZoneSaisie == true ? 1 : 0;
            }

            temp.Dt1A = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Date1).EstSaisie == true ? 1 : 0;
            temp.Dt2A = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Date2).EstSaisie == true ? 1 : 0;
            temp.TypeRglt = ConvertirTypeRgltDelphi(compte.CompteParamSaisie.TypeRgltId);
            temp.NrA = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Numero).EstSaisie == true ? 1 : 0;
            temp.Tiers = "";//plus de radical tiers avec la 18
            temp.CptAssDeb = compte.CompteParamSaisie.CompteAssocieDebit;
            temp.CptAssCre = compte.CompteParamSaisie.CompteAssocieCredit;
            temp.FlDevise = 0;//*flag à 'O' si le compte doit être saisi en devises
            temp.EchNbJrs = compte.CompteParamSaisie.DelaiApresDtFacture;
            // The end-of-month flag is 1 only for the FinDeMois delay type; a null delay type
            // gives 0.
            temp.FlEchFinMois = compte.CompteParamSaisie.TypeDelaiRgltId.HasValue && compte.CompteParamSaisie.TypeDelaiRgltId.Value == TypeDelaiRglt.FinDeMois ? 1 : 0;
            // ChgStruc is sent as text: "3" for a structured account, "0" otherwise.
            temp.ChgStruc = compte.CompteInfosCompl.EstStructure ? "3" : "0";
            temp.TypTiers = "";//plus de professionnel ou particulier datefacture avec la 18
            temp.EchJMFac = ConvertirUniteDelaiRgltDelphi(compte.CompteParamSaisie.UniteDelaiApresFinDecadeId);
            temp.EchNDM = ConvertirTypeDelaiRgltDelphi(compte.CompteParamSaisie.TypeDelaiRgltId);
            temp.EchNbJrPer = compte.CompteParamSaisie.DelaiApresFinDecade;
            temp.EchJMPer = ConvertirUniteDelaiRgltDelphi(compte.CompteParamSaisie.UniteDelaiApresFinDecadeId);
            // Rmq is the empty string when the account has no comment object.
            temp.Rmq = compte.CompteCommentaire != null ? compte.CompteCommentaire.Commentaire : "";
            temp.Libelle = compte.CompteInfosExercice.Libelle;
            temp.UnQt1 = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Quantite1).Unite;
            temp.LibQt1 = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Quantite1).Libelle;
            temp.UnQt2 = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Quantite2).Unite;
            temp.LibQt2 = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Quantite2).Libelle;
            temp.LibNr = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Numero).Libelle;
            // The lettering, pointing and VAT-on-debit flags, and the last lettering code, come
            // from the account's complementary information for the exercice.
            temp.Flettr = compte.CompteInfosExerciceCompl.EstLettrable == true ? 1 : 0;
            temp.ANLettr = compte.CompteInfosExerciceCompl.EstDetailANNonLettres == true ? 1 : 0;
            temp.FlPoint = compte.CompteInfosExerciceCompl.EstPointable == true ? 1 : 0;
            temp.LibDt1 = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Date1).Libelle;
            temp.LibDt2 = CompteRules.ObtenirCptDonneeExtraCompta(compte, TypeAutreDonneeCpt.Date2).Libelle;
            temp.Lettr = compte.CompteInfosExerciceCompl.DernierCodeLettrage;
            temp.LibMvt = compte.CompteParamSaisie.Libelle;
            temp.Cycle = 0;//on ne gère plus depuis la 17
            temp.NoTvaEnc = compte.CompteInfosExerciceCompl.EstTVADebit == true ? 1 : 0;

            retour.Merge(MappingComptVisa(dossierId, exerciceId, compte, temp));
            retour.Merge(MappingStructureCompteInterneCptTva(dossierId, exerciceId, compte, temp));
            retour.Value = temp;

            return retour;
        }

        /// <summary>
        /// Maps the payment delay type: AJourFacture gives "fd", FinDeMois "fm" and NonTraite "nt".
        /// A null value or any other value gives the empty string, so FinDeMois becomes "fm" and
        /// null becomes "".
        /// </summary>
        private static string ConvertirTypeDelaiRgltDelphi(Nullable<TypeDelaiRglt> typeDelaiRglt)
        {
            string retour = "";
            if (typeDelaiRglt.HasValue)
            {
                switch (typeDelaiRglt)
                {
                    case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeDelaiRglt.AJourFacture:
                        retour = "fd";
                        break;

                    case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeDelaiRglt.FinDeMois:
                        retour = "fm";
                        break;

                    case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeDelaiRglt.NonTraite:
                        retour = "nt";
                        break;

                    default:
                        break;
                }
            }

            return retour;
        }

        /// <summary>
        /// Maps the delay unit: Jour gives "jr" and Mois gives "ms". A null value or any other unit
        /// gives the empty string.
        /// </summary>
        private static string ConvertirUniteDelaiRgltDelphi(Nullable<UniteDelaiRglt> uniteDelaiRglt)
        {
            string retour = "";
            if (uniteDelaiRglt.HasValue)
            {
                switch (uniteDelaiRglt)
                {
                    case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.UniteDelaiRglt.Jour:
                        retour = "jr";
                        break;

                    case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.UniteDelaiRglt.Mois:
                        retour = "ms";
                        break;

                    default:
                        break;
                }
            }

            return retour;
        }

        /// <summary>
        /// Maps the payment type to a two-letter code. Aucun, null and unlisted values all give the
        /// empty string. "au" here means Autres in the TypeRglt field, separate from the "au"
        /// account type code.
        /// </summary>
        private static string ConvertirTypeRgltDelphi(Nullable<TypeReglement> typeRglt)
        {
            string retour = "";
            if (typeRglt.HasValue)
            {
                switch (typeRglt)
                {
                    case Lanlavik.CFGIP.General.Reglements.TypeReglement.Aucun:
                        break;
                    case Lanlavik.CFGIP.General.Reglements.TypeReglement.Autres:
                        retour = "au";
                        break;
                    case Lanlavik.CFGIP.General.Reglements.TypeReglement.BilletAOrdre:
                        retour = "bo";
                        break;
                    case Lanlavik.CFGIP.General.Reglements.TypeReglement.CarteBancaire:
                        retour = "cb";
                        break;
                    case Lanlavik.CFGIP.General.Reglements.TypeReglement.Cheque:
                        retour = "ch";
                        break;
                    case Lanlavik.CFGIP.General.Reglements.TypeReglement.Especes:
                        retour = "es";
                        break;
                    case Lanlavik.CFGIP.General.Reglements.TypeReglement.Prelevement:
                        retour = "pr";
                        break;
                    case Lanlavik.CFGIP.General.Reglements.TypeReglement.Traite:
                        retour = "ta";
                        break;
                    case Lanlavik.CFGIP.General.Reglements.TypeReglement.Virement:
                        retour = "vi";
                        break;
                    default:
                        break;
                }
            }

            return retour;
        }

        /// <summary>
        /// Maps the entry side: Aucun gives "in", Credit "cr" and Debit "de". The parameter is not
        /// nullable, so only a value outside these three gives the empty string.
        /// </summary>
        private static string ConvertirSensSaisieDelphi(SensSaisieCpt sensSaisieCpt)
        {
            string retour = "";

            switch (sensSaisieCpt)
            {
                case SensSaisieCpt.Aucun:
                    retour = "in";
                    break;

                case SensSaisieCpt.Credit:
                    retour = "cr";
                    break;

                case SensSaisieCpt.Debit:
                    retour = "de";
                    break;
            }

            return retour;
        }

        /// <summary>
        /// Writes the VAT code, the centralising account number and the linked account number into
        /// the entity passed in. Each part runs on its own, so a failed load does not stop the
        /// others, and every load result is merged into the returned result. The centralising and
        /// linked accounts are loaded by id in the same dossier and exercice and sent as account
        /// numbers.
        /// </summary>
        private BusinessResult MappingStructureCompteInterneCptTva(Guid dossierId, Guid exerciceId, Compte compte, CptInfoCompletInteropEntity retour)
        {
            var result = new BusinessResult();

            if (compte.CompteParamSaisie.TVADefautId != null)
            {
                var tva = Context.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(dossierId, compte.CompteParamSaisie.TVADefautId.Value);
                result.Merge(tva);
                if (tva.IsSuccess && tva != null && tva.Value != null)
                {
                    retour.Tva = tva.Value.Code;
                }
            }

            if (compte.CompteInfosCompl.CompteCentralisateurId.HasValue)
            {
                var cptCtr =
                    Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).
                        ChargerCompteParId(dossierId, exerciceId, compte.CompteInfosCompl.CompteCentralisateurId.Value);
                result.Merge(cptCtr);
                
                if (cptCtr.IsSuccess && cptCtr.Value != null && cptCtr.Value.CompteInfosBase != null)
                    retour.CptRegr = cptCtr.Value.CompteInfosBase.Compte;
            }

            if (compte.CompteInfosCompl.CompteLieId.HasValue)
            {
                var cptCtr = Context.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(dossierId, exerciceId, compte.CompteInfosCompl.CompteLieId.Value);
                result.Merge(cptCtr);
                if (cptCtr.IsSuccess && cptCtr.Value != null && cptCtr.Value.CompteInfosBase != null)
                    retour.CptLie = cptCtr.Value.CompteInfosBase.Compte;
            }

            return result;

        }

        /// <summary>
        /// Resets the four visa fields, then loads the period of the exercice and the account's two
        /// visas on it. Visa1 sets FlVisa. Visa2 sets Flrevis, the user who placed the visa, and
        /// its date. DtRevis stays DateTime.MinValue when there is no revision visa or it has no
        /// date. The services come from ServiceProviderHelper rather than Context, so the method
        /// can be static.
        /// </summary>
        private static BusinessResult MappingComptVisa(Guid dossierId, Guid exerciceId, Compte compte, CptInfoCompletInteropEntity retour)
        {
            var result = new BusinessResult();
            retour.Flrevis = 0;
            retour.FlVisa = 0;
            retour.CollaRevis = "";
            retour.DtRevis = DateTime.MinValue;

            var periode = Lanlavik.ServiceModel.ServiceProviderHelper<IPeriodeService>.Instance.ChargerPeriodePourExercice(dossierId, exerciceId);
            result.Merge(periode);
            if (periode.IsSuccess && periode.Value != null)
            {
                var visa = Lanlavik.ServiceModel.ServiceProviderHelper<IRevisionService>.Instance.ChargerCptPerioVisa(dossierId, compte.Id, periode.Value.Id, TypeVisa.Visa1);
                var revis = Lanlavik.ServiceModel.ServiceProviderHelper<IRevisionService>.Instance.ChargerCptPerioVisa(dossierId, compte.Id, periode.Value.Id, TypeVisa.Visa2);
                result.Merge(visa);
                result.Merge(revis);
                if (visa.IsSuccess && visa.Value != null)
                {
                    retour.FlVisa = 1;
                }
                if (revis.IsSuccess && revis.Value != null)
                {
                    retour.Flrevis = 1;
                    retour.CollaRevis = revis.Value.UtilisateurPoseVisa;
                    if (revis.Value.DtPoseVisa != null)
                    {
                        retour.DtRevis = revis.Value.DtPoseVisa.Value;
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// Recodification is attempted only when the dossier code resolves to a dossier. Only the
        /// recodification's own result is merged into the returned result, not the dossier
        /// lookup's.
        /// </summary>
        private BusinessResult RecodifierCompte(RecodifCompteInteropEntity entite)
        {
            var resultatRecodif = new BusinessResult();

            var dossierInfo = Context.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(entite.Socie);

            if (dossierInfo.IsSuccess && dossierInfo.Value != null)
            {
                resultatRecodif.Merge(CompteService.Instance.RecodifierCompteDepuisAppliExt(entite.CompteOrigine,
                                                                                entite.CompteDestinataire,
                                                                                dossierInfo.Value.Id));
            }

            return resultatRecodif;
        }
    }
}
