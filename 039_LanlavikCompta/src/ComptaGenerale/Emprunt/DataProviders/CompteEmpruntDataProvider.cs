/*
 * Wraps loan-account (CompteEmprunt) access for the current folder. The read methods forward to
 * the same-named provider in ComptaGenerale.Emprunt, adding on every call the folder id,
 * standard-contract id and domain, folder type and account-number length read from UIContextBase
 * and ContextDossierCourant. The two creation methods build a new loan account from an account
 * number in several steps: they load the radical code-to-id dictionary, let CompteEmpruntRules
 * initialise the entity, then look up the general account to find a label, falling back to a
 * standard account, the caller's label or a modal entry form. The Obtenir methods read one loan
 * account by id and, when one of its fields is unset, ask the closest radical through the
 * RadicalEmpruntDataProvider passed in. Errors travel through BusinessResult out or ref
 * parameters, and most methods stop early with null, Guid.Empty or an empty string when violations
 * are reported.
 */
#region
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieModaleCompteEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
#endregion
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders
{

    public class CompteEmpruntDataProvider : BusinessDataProviderBase
    {
        #region Fields

        /// <summary>
        /// Descriptor for this provider type, created once for the class with
        /// ObjectScope.Application and handed out by the Description property.
        /// </summary>
        private static BusinessDataProviderDescription<CompteEmpruntDataProvider> _description = new BusinessDataProviderDescription<CompteEmpruntDataProvider>(ObjectScope.Application);

        #endregion

        #region Properties

        /// <summary>
        /// Obtient la description de ce type d'object.
        /// </summary>
        public static BusinessDataProviderDescription<CompteEmpruntDataProvider> Description
        {
            get
            {
                return _description;
            }
        }

        /// <summary>
        /// Obtient le Data Provider de Compte.
        /// </summary>
        public CompteDataProvider CompteDataProvider
        {
            // Resolved through InstanceFor on every access rather than kept in a field; the
            // creation methods use it to load general and standard accounts.
            get { return InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
        }

        /// <summary>
        /// Obtient le Data Provider de Radical
        /// </summary>
        private RadicalEmpruntStandardDataProvider RadicalEmpruntStandardDataProvider
        {
            // Also resolved on every access; it supplies the radical code-to-id dictionary that
            // CompteEmpruntRules needs to initialise an entity.
            get { return InstanceFor<RadicalEmpruntStandardDataProvider>(RadicalEmpruntStandardDataProvider.Description); }
        }

        #endregion

        #region Business Methods

        /// <summary>
        /// Fonction d'encapsulation du fetch du data provider
        /// </summary>
        protected virtual IEnumerable<CompteEmprunt> LoadEntities(out BusinessResult br)
        {
            // Calls ICompteEmpruntService directly with no extended criteria (Aucun), instead of
            // going through the ComptaGenerale.Emprunt provider that GetEntities uses. A missing
            // IdEtalonEmpruntContrat is sent as Guid.Empty through GetValueOrDefault.
            return ServiceProviderHelper<ICompteEmpruntService>.Instance.ChargerListeCompteEmpruntComplet(EnumCriteresEtendueCompteEmprunt.Aucun,
                                                                                                       UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(), InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat,
                                                                                                       InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out br);
        }
        /// <summary>
        /// Obtient la liste complete des éléments
        /// </summary>
        /// <param name="br">Le BusinesResult d'erreur</param>
        /// <returns>La liste des entities</returns>
        public IEnumerable<CompteEmprunt> GetEntities(out BusinessResult br)
        {
            // Forwards to the ComptaGenerale.Emprunt provider with the current context values.
            // GetCompteEmprunt and both KeyToEntity overloads repeat the same five context
            // arguments in the same order, so a change to that list has to be made in all four
            // methods.
            return InstanceFor<ComptaGenerale.Emprunt.CompteEmpruntDataProvider>(ComptaGenerale.Emprunt.CompteEmpruntDataProvider.CompteEmpruntDescription).
                GetEntities(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(),
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out br);
        }

        /// <summary>
        /// Invalider le cache
        /// </summary>
        public static void InvaliderCache()
        {
            // Static, so callers can use it without an instance.
            // CreerCompteEmpruntAPartirCompteRattachement calls it after a save that reports no
            // violations.
            ComptaGenerale.Emprunt.CompteEmpruntDataProvider.InvaliderCache();
        }

        /// <summary>
        /// Retourne le compte emprunt correspondant au compte et au domaine courant.
        /// </summary>
        /// <param name="key">Clef recherchée.</param>
        /// <param name="businessResult">Le BusinesResult d'erreur</param>
        /// <returns>L'entity chargée ou null.</returns>
        public CompteEmprunt GetCompteEmprunt(Guid? key, out BusinessResult businessResult)
        {
            // The nullable key is passed on unchanged. The Obtenir methods call this with their
            // idCompteEmprunt, which may be null.
            return InstanceFor<ComptaGenerale.Emprunt.CompteEmpruntDataProvider>(ComptaGenerale.Emprunt.CompteEmpruntDataProvider.CompteEmpruntDescription).
                GetCompteEmprunt(key, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(),
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out businessResult);
        }

        /// <summary>
        /// Retourne le compte emprunt correspondant au compte et au domaine courant.
        /// </summary>
        /// <param name="numero">Numero recherché.</param>
        /// <param name="businessResult">Le BusinesResult d'erreur</param>
        /// <returns>L'entity chargée ou null.</returns>
        public CompteEmprunt KeyToEntity(string numero, out BusinessResult businessResult)
        {
            // Looks an account up by number rather than by id.
            // CreerCompteEmpruntAPartirCompteRattachement uses it first so that an existing loan
            // account on the attachment account is reused.
            return InstanceFor<ComptaGenerale.Emprunt.CompteEmpruntDataProvider>(ComptaGenerale.Emprunt.CompteEmpruntDataProvider.CompteEmpruntDescription).
                KeyToEntity(numero, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(),
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out businessResult);
        }

        /// <summary>
        /// Retourne le compte emprunt correspondant au compte et au domaine courant.
        /// </summary>
        /// <param name="key">Clef recherchée.</param>
        /// <param name="br">Le BusinesResult d'erreur</param>
        /// <returns>L'entity chargée ou null.</returns>
        public CompteEmprunt KeyToEntity(Guid key, out BusinessResult br)
        {
            // Same lookup as the string overload, but by Guid key.
            return InstanceFor<ComptaGenerale.Emprunt.CompteEmpruntDataProvider>(ComptaGenerale.Emprunt.CompteEmpruntDataProvider.CompteEmpruntDescription).
                KeyToEntity(key, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(),
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out br);
        }



        /// <summary>
        /// Retourne un compte emprunt initialisé found a paritr d'un numéro.
        /// </summary>
        /// <param name="numero">Le numéro du compte</param>
        /// <param name="br">transport de l'exception</param>
        /// <returns>Un compte emprunt initialisé</returns>
        public CompteEmprunt InitialiserCompteEmpruntAPartirNumero(string numero, int idDomaine, Guid dossierId, Guid exerciceId, int tailleNumeroCompte, string[] radicauxNonControles, ref BusinessResult br)
        {
            // Overload without a label. Passing null as libelle means that whenever no label can
            // be found, the user is asked for one through the modal form instead.
            return InitialiserCompteEmpruntAPartirNumero(numero, null, idDomaine, dossierId, exerciceId, tailleNumeroCompte, radicauxNonControles, ref br);
        }

        /// <summary>
        /// Retourne un compte emprunt initialisé found a paritr d'un numéro.
        /// </summary>
        /// <param name="numero">Le numéro du compte</param>
        /// <param name="br">transport de l'exception</param>
        /// <returns>Un compte emprunt initialisé</returns>
        public CompteEmprunt InitialiserCompteEmpruntAPartirNumero(string numero, string libelle, int idDomaine, Guid dossierId, Guid exerciceId, int tailleNumeroCompte, string[] radicauxNonControles, ref BusinessResult br)
        {
            // Set only in the branch where no prefix of the number matches a general account and
            // no label is available; it triggers the create-account confirmation followed by the
            // modal form.
            bool confirmationcreationcompte = false;
            // Dictionary from standard radical code to id, handed to CompteEmpruntRules so that it
            // can initialise the entity from the number.
            Dictionary<string, Guid> dicoRadicalCode = RadicalEmpruntStandardDataProvider.GetDicoCodeId(out br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return null;
            }
            // br is cleared before the rules call receives it by ref, so the radical-load result
            // is not carried into the next violation check.
            br = null;
            CompteEmprunt compteemprunt = CompteEmpruntRules.InitialiserCompteEmpruntSuivantNumero(null, numero, dicoRadicalCode, tailleNumeroCompte, radicauxNonControles, ref br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return null;
            }
            // A fresh result from here on. The standard-account lookup merges into it, and it is
            // what the caller gets back, even when the returned entity is null.
            br = new BusinessResult();
            // When the rules return no entity, null is returned with an empty result.
            if (compteemprunt != null)
            {
                // From here on, the code works with the number as normalised by the rules, not
                // with the caller's input.
                numero = compteemprunt.CaracteristiqueCompteEmprunt.Compte;
                // Every new entity gets a fresh id plus the caller's domain and folder before any
                // account lookup.
                compteemprunt.Id = Guid.NewGuid();
                compteemprunt.IdDomaine = idDomaine;
                compteemprunt.DossierId = dossierId;

                //Vérifier que le compte existe
                BusinessResult<Compte> brCompte = new BusinessResult<Compte>();
                // Tries the number, then ever shorter prefixes, until ChargerCreerCompteParNumero
                // returns an account or the string is empty. For example, 164100 is tried as
                // 164100, 16410, 1641, 164, 16 and then 1. If nothing matches, numero ends up
                // empty.
                while (numero.Length > 0 && brCompte.Value == null)
                {
                    brCompte = CompteDataProvider.ChargerCreerCompteParNumero(dossierId, exerciceId, numero, (short)tailleNumeroCompte);
                    if (brCompte.Value == null)
                        numero = numero.Substring(0, numero.Length - 1);
                }
                if (brCompte.Value != null)
                {
                    //Le compte existe
                    numero = CompteRules.CompleterCompte(numero, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);
                    // The label is copied from the found account's exercise data and may be empty,
                    // which is checked next.
                    compteemprunt.CaracteristiqueCompteEmprunt.Libelle = brCompte.Value.CompteInfosExercice.Libelle;
                    compteemprunt.CompteCapital = numero;
                    // Only an empty label needs more work. The caller's libelle is used when one
                    // is given; otherwise the modal form asks the user.
                    if (String.IsNullOrEmpty(compteemprunt.CaracteristiqueCompteEmprunt.Libelle))
                    {
                        if (libelle == null)
                        {
                            SaisieModaleCompteEmpruntVisuel viewdata = new SaisieModaleCompteEmpruntVisuel();
                            viewdata.Numero = numero;
                            // OK replaces both the number and the label with what the user
                            // entered. Any other dialog result makes the method return null with a
                            // result that holds no violations, so callers must treat null as a
                            // cancellation.
                            if (UIFormProxy<SaisieModaleCompteEmpruntFormProxy>.Instance.ShowModal(viewdata, out SaisieModaleCompteEmpruntVisuel data) == DialogResult.OK)
                            {
                                compteemprunt.CaracteristiqueCompteEmprunt.Compte = data.Numero;
                                compteemprunt.CaracteristiqueCompteEmprunt.Libelle = data.Libelle;
                            }
                            else
                            {
                                compteemprunt = null;
                            }
                        }
                        else
                        {
                            compteemprunt.CaracteristiqueCompteEmprunt.Libelle = libelle;
                        }
                    }
                }
                else
                {
                    // No prefix matched, and the loop left numero empty. It is rebuilt from the
                    // rules' number padded to tailleNumeroCompte.
                    numero = CompteRules.CompleterCompte(compteemprunt.CaracteristiqueCompteEmprunt.Compte, CompteRules.CaractereCompletionCompte0, tailleNumeroCompte);

                    // When a standard chart is active, a standard account's non-empty label wins.
                    // Otherwise the caller's label is used, or the confirmation path when none was
                    // given.
                    if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEtalonCompteActifPres)
                    {
                        BusinessResult<CompteEtalon> result = CompteDataProvider.ChargerCompteEtalon(dossierId, numero, false, tailleNumeroCompte);
                        br.Merge(result);
                        // If loading the standard account fails, no label is set and no
                        // confirmation is asked. The entity is returned without a label, and br
                        // carries the failure.
                        if (br.IsSuccess)
                        {
                            if (result.Value != null && !result.Value.Libelle.IsNullOrEmpty())
                            {
                                // Compte is overwritten with the padded number whenever the
                                // standard account supplies the label.
                                compteemprunt.CaracteristiqueCompteEmprunt.Compte = numero;
                                compteemprunt.CaracteristiqueCompteEmprunt.Libelle = result.Value.Libelle;
                            }
                            else
                            {
                                if (libelle == null)
                                {
                                    confirmationcreationcompte = true;
                                }
                                else
                                {
                                    compteemprunt.CaracteristiqueCompteEmprunt.Libelle = libelle;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a standard chart, only the caller's label can avoid the
                        // confirmation and modal form.
                        if (libelle == null)
                        {
                            confirmationcreationcompte = true;
                        }
                        else
                        {
                            compteemprunt.CaracteristiqueCompteEmprunt.Libelle = libelle;
                        }
                    }
                    // Creation runs in two steps: a confirmation dialog, then the modal form.
                    // Declining the confirmation returns null at once. Cancelling the form sets
                    // compteemprunt to null, which reaches the same null return at the end.
                    if (confirmationcreationcompte)
                    {
                        SaisieModaleCompteEmpruntVisuel viewdata = new SaisieModaleCompteEmpruntVisuel();
                        viewdata.Numero = numero;
                        if (DialogBox.Confirm("ComptaGenerale.Common.Messages.ConfirmationCreationCompte") == System.Windows.MessageBoxResult.OK)
                        {
                            if (UIFormProxy<SaisieModaleCompteEmpruntFormProxy>.Instance.ShowModal(viewdata, out SaisieModaleCompteEmpruntVisuel data) == DialogResult.OK)
                            {
                                compteemprunt.CaracteristiqueCompteEmprunt.Compte = data.Numero;
                                compteemprunt.CaracteristiqueCompteEmprunt.Libelle = data.Libelle;
                            }
                            else
                            {
                                compteemprunt = null;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            // Returns the entity, or null when the rules gave none or the user cancelled. Nothing
            // has been saved at this point.
            return compteemprunt;
        }

        /// <summary>
        /// Retourne un identifiant de compte emprunt initialisé
        /// </summary>
        /// <param name="compteRattachement">Le compte de rattachement</param>
        /// <param name="idDomaine">L'identifiant du domaine</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="tailleNumeroCompte">La longueur du numéro de compte</param>
        /// <param name="radicauxNonControles">Les radicaux non controles</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="br">Renvoi d'erreur</param>
        /// <returns>L'identifiant du compte emprunt</returns>
        public Guid CreerCompteEmpruntAPartirCompteRattachement(string compteRattachement, int idDomaine, Guid dossierId, int tailleNumeroCompte, string[] radicauxNonControles, Guid exerciceId, out BusinessResult br)
        {
            // An existing loan account on this number is reused: its id is returned and nothing is
            // saved.
            CompteEmprunt compteemprunt = KeyToEntity(compteRattachement, out br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return Guid.Empty;
            }
            if (compteemprunt != null)
            {
                return compteemprunt.Id;
            }

            Dictionary<string, Guid> dicoRadicalCode = RadicalEmpruntStandardDataProvider.GetDicoCodeId(out br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return Guid.Empty;
            }

            // The rules' result is used directly below, without the prefix search or the padding
            // done in InitialiserCompteEmpruntAPartirNumero.
            compteemprunt = CompteEmpruntRules.InitialiserCompteEmpruntSuivantNumero(null, compteRattachement, dicoRadicalCode, tailleNumeroCompte, radicauxNonControles, ref br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return Guid.Empty;
            }
            // The attachment account is used as given, as both the loan number and the capital
            // account, and no dialog is ever shown on this path.
            compteemprunt.CaracteristiqueCompteEmprunt.Compte = compteRattachement;
            compteemprunt.CompteCapital = compteRattachement;
            compteemprunt.Id = Guid.NewGuid();
            compteemprunt.DossierId = dossierId;
            compteemprunt.IdDomaine = idDomaine;

            // Uses ChargerCompteParNumero, not the load-or-create call of the other path. Labels
            // are tried in this order: the general account's exercise label, then the standard
            // account's label when a standard chart is active. If neither has one, the account is
            // saved without a label.
            BusinessResult<Compte> brCompte = CompteDataProvider.ChargerCompteParNumero(dossierId, exerciceId, compteRattachement);
            br.Merge(brCompte);
            // A failed load skips every label lookup but does not stop the save. br is then
            // replaced by the save's out result, so the earlier failure is not returned.
            if (br.IsSuccess)
            {
                if (brCompte.Value != null && !brCompte.Value.CompteInfosExercice.Libelle.IsNullOrEmpty())
                {
                    compteemprunt.CaracteristiqueCompteEmprunt.Libelle = brCompte.Value.CompteInfosExercice.Libelle;
                }
                else if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEtalonCompteActifPres)
                {
                    BusinessResult<CompteEtalon> result = CompteDataProvider.ChargerCompteEtalon(dossierId, compteRattachement, false, tailleNumeroCompte);
                    br.Merge(result);
                    if (br.IsSuccess && result.Value != null && !result.Value.Libelle.IsNullOrEmpty())
                    {
                        compteemprunt.CaracteristiqueCompteEmprunt.Libelle = result.Value.Libelle;
                    }
                }
            }
            // Unlike InitialiserCompteEmpruntAPartirNumero, which only builds an entity, this path
            // saves it through the service and keeps the returned entity.
            compteemprunt = ServiceProviderHelper<ICompteEmpruntService>.Instance.EnregistrerCompteEmprunt(compteemprunt, EnumCriteresEtendueCompteEmprunt.Aucun, out br);
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return Guid.Empty;
            }
            // The cache is invalidated only after a save that reports no violations.
            InvaliderCache();
            if (compteemprunt != null)
                return compteemprunt.Id;
            // Guid.Empty is also returned when the service reports no violations but hands back no
            // entity.
            return Guid.Empty;
        }

        /// <summary>
        /// Retourne le compte capital d'un compte emprunt. 
        /// Obtient le compte capital du radical du compte emprunt.
        /// </summary>
        /// <param name="idCompteEmprunt">L'identifiant du compte emprunt</param>
        /// <param name="tailleNumeroCompte">La longueur du numéro de compte</param>
        /// <param name="radicalEmpruntDataProvider">Le dataprovider des radicaux</param>
        /// <param name="br">Renvoi d'erreur</param>
        /// <returns>Le compte capital du compte emprunt</returns>
        public string ObtenirCompteCapital(Guid? idCompteEmprunt, int tailleNumeroCompte, RadicalEmpruntDataProvider radicalEmpruntDataProvider, out BusinessResult br)
        {
            // Reads through GetCompteEmprunt; a null id is passed on as is.
            CompteEmprunt compteEmprunt = GetCompteEmprunt(idCompteEmprunt, out br);
            if (!br.HasViolations() && compteEmprunt != null)
            {
                // A stored capital account is returned as is. Otherwise the closest radical's
                // capital account is used, cut to tailleNumeroCompte characters. For example, a
                // 10-character value with tailleNumeroCompte 8 keeps its first 8 characters.
                if (compteEmprunt.CompteCapital != null)
                {
                    return compteEmprunt.CompteCapital;
                }               
                else
                {
                    // The radical lookup receives the context's TailleNumeroCompte, while the
                    // truncation below uses the parameter. Its out result replaces br.
                    string compteCapital = radicalEmpruntDataProvider.ObtenirCompteCapitalDuRadicalLePlusProcheDunCompteEmprunt
                                (compteEmprunt.CaracteristiqueCompteEmprunt.Compte, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out br);
                    if (compteCapital.Length > tailleNumeroCompte)
                        return compteCapital.Substring(0, tailleNumeroCompte);
                    return compteCapital;
                }
            }
            // An empty string means the read failed or no loan account matched the id.
            return "";
        }

        /// <summary>
        /// Retourne le compte banque d'un compte emprunt. 
        /// </summary>
        /// <param name="idCompteEmprunt">L'identifiant du compte emprunt</param>
        /// <param name="tailleNumeroCompte">La longueur du numéro de compte</param>
        /// <param name="radicalEmpruntDataProvider">Le dataprovider des radicaux</param>
        /// <param name="br">Renvoi d'erreur</param>
        /// <returns>Le compte banque du compte emprunt</returns>
        public string ObtenirCompteBanque(Guid? idCompteEmprunt, int tailleNumeroCompte, RadicalEmpruntDataProvider radicalEmpruntDataProvider, out BusinessResult br)
        {
            CompteEmprunt compteEmprunt = GetCompteEmprunt(idCompteEmprunt, out br);
            if (!br.HasViolations() && compteEmprunt != null)
            {
                // Same pattern as ObtenirCompteCapital: a stored bank account wins; otherwise the
                // closest radical's bank account is used, cut to tailleNumeroCompte.
                if (compteEmprunt.CompteBanque != null)
                {
                    return compteEmprunt.CompteBanque;
                }
                else
                {
                    string compteBanque = radicalEmpruntDataProvider.ObtenirCompteBanqueDuRadicalLePlusProcheDunCompteEmprunt
                                (compteEmprunt.CaracteristiqueCompteEmprunt.Compte, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out br);
                    if (compteBanque.Length > tailleNumeroCompte)
                        return compteBanque.Substring(0, tailleNumeroCompte);
                    return compteBanque;
                }
            }
            // An empty string means the read failed or no loan account matched the id.
            return "";
        }

        /// <summary>
        /// Retourne le compte attente d'un compte emprunt.
        /// </summary>
        /// <param name="idCompteEmprunt">L'identifiant du compte emprunt</param>
        /// <param name="tailleNumeroCompte">La longueur du numéro de compte</param>
        /// <param name="radicalEmpruntDataProvider">Le dataprovider des radicaux</param>
        /// <param name="br">Renvoi d'erreur</param>
        /// <returns>Le compte d'attente du compte emprunt</returns>
        public string ObtenirCompteAttente(Guid? idCompteEmprunt, int tailleNumeroCompte, RadicalEmpruntDataProvider radicalEmpruntDataProvider, out BusinessResult br)
        {
            CompteEmprunt compteEmprunt = GetCompteEmprunt(idCompteEmprunt, out br);
            if (!br.HasViolations() && compteEmprunt != null)
            {
                // When CompteAttente is unset, the fallback asks the radical for its bank account,
                // so the result then matches ObtenirCompteBanque's fallback.
                if (compteEmprunt.CompteAttente != null)
                {
                    return compteEmprunt.CompteAttente;
                }
                else
                {
                    string compteBanque = radicalEmpruntDataProvider.ObtenirCompteBanqueDuRadicalLePlusProcheDunCompteEmprunt
                                (compteEmprunt.CaracteristiqueCompteEmprunt.Compte, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out br);
                    if (compteBanque.Length > tailleNumeroCompte)
                        return compteBanque.Substring(0, tailleNumeroCompte);
                    return compteBanque;
                }
            }
            // An empty string means the read failed or no loan account matched the id.
            return "";
        }

        /// <summary>
        /// Retourne la catégorie d'un compte emprunt.
        /// </summary>
        /// <param name="br">renvoi d'erreur</param>
        /// <returns>Retourne la catégorie du compte emprunt</returns>
        public EnumCategorieEmprunt? ObtenirCategorieEmprunt(Guid? idCompteEmprunt, int tailleNumeroCompte, RadicalEmpruntDataProvider radicalEmpruntDataProvider, out BusinessResult br)
        {
            // Utilise le cache.
            CompteEmprunt compteEmprunt = GetCompteEmprunt(idCompteEmprunt, out br);
            // Here the radical lookup receives the tailleNumeroCompte parameter, not the context
            // value that the account fallbacks use. Its out result replaces br.
            if (!br.HasViolations() && compteEmprunt != null)
            {
                // Si la catégorie est trouvée dans le compte, pas besoin de chercher dans le radical.
                if (compteEmprunt.CaracteristiqueCompteEmprunt.CategorieEmprunt.HasValue)
                    return compteEmprunt.CaracteristiqueCompteEmprunt.CategorieEmprunt.Value;
                return radicalEmpruntDataProvider.ObtenirCategorieEmpruntDuRadicalLePlusProcheDunCompteEmprunt
                            (compteEmprunt.CaracteristiqueCompteEmprunt.Compte, tailleNumeroCompte, out br);
            }

            // null means the read failed or no loan account matched; a null from the radical
            // lookup reaches the caller the same way.
            return null;
        }

        /// <summary>
        /// Retourne le mode de remboursement d'un compte emprunt.
        /// </summary>
        /// <param name="br">renvoi d'erreur</param>
        /// <returns>Retourne le mode de remboursement du compte emprunt</returns>
        public EnumModeRemboursementEmprunt? ObtenirModeRemboursementEmprunt(Guid? idCompteEmprunt, int tailleNumeroCompte, RadicalEmpruntDataProvider radicalEmpruntDataProvider, out BusinessResult br)
        {
            // Utilise le cache.
            CompteEmprunt compteEmprunt = GetCompteEmprunt(idCompteEmprunt, out br);
            // Same order as ObtenirCategorieEmprunt: the mode stored on the account first, then
            // the closest radical's mode, looked up with the tailleNumeroCompte parameter.
            if (!br.HasViolations() && compteEmprunt != null)
            {
                // Si le mode est trouvé dans le compte, pas besoin de chercher dans le radical.
                if (compteEmprunt.CaracteristiqueCompteEmprunt.ModeRemboursementEmprunt.HasValue)
                    return compteEmprunt.CaracteristiqueCompteEmprunt.ModeRemboursementEmprunt.Value;
                return radicalEmpruntDataProvider.ObtenirModeRemboursementEmpruntDuRadicalLePlusProcheDunCompteEmprunt
                            (compteEmprunt.CaracteristiqueCompteEmprunt.Compte, tailleNumeroCompte, out br);
            }
            // null means the read failed or no loan account matched.
            return null;
        }

        #endregion
    }
}
