/*
 * Wraps calls to the tiers service contracts in forwarders that retry and run hooks before and
 * after each call. The two _Proxy classes turn each argument into a SingleChannelCallParameter
 * that carries its declared type and the In modifier. They pass these, with the contract type and
 * method name, to CallMethod and cast the returned object.
 * TiersServiceStreamingDynamic_ForWCF_Adapter forwards the streaming contract to the
 * InnerInterface of its ServiceProxyBase. TiersServiceStreaming_Adapter forwards the WCF-facing
 * contract to the InnerInterface of its stub base. Each method runs BeforeCall first and AfterCall
 * last in a finally, and repeats the inner call while OnExceptionCall accepts the exception.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    using System;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Streaming;
    
    using System.Collections.Generic;
        using GP = Lanlavik.CFGIP.General.Parametres;
    using GG = Lanlavik.CFGIP.General;
    
    
    /// <summary>
    /// Implements ITiersService by sending every call through the single-channel caller given to
    /// the base constructor. The class declares no fields, so transport, the retry decision and the
    /// before/after hooks all come from the inherited SingleChannelProxyBase members.
    /// </summary>
    public class ITiersService_Proxy : SingleChannelProxyBase ,Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ITiersService
    {
        
        /// <summary>
        /// The caller, service provider and client context are only handed to the base constructor;
        /// nothing is kept here, and each method reaches the channel through the inherited
        /// CallMethod.
        /// </summary>
        public ITiersService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Sends a Guid and a role enum, in that order, and casts the reply to a BusinessResult
        /// wrapping a list of strings. The structure below is repeated unchanged in every method of
        /// the file, so it is described once here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<String>> LireListeNumeroCompteTiers(Guid tiersId, GP.Tiers.EnumRoleTiers roleTiers)
        {
            // Runs once, before the retry loop, so a call that needs several attempts still gets
            // exactly one BeforeCall and one AfterCall, both given the same name string.
            this.BeforeCall("LireListeNumeroCompteTiers");
            try
            {
                // Holds how many failures OnExceptionCall has already accepted for this call.
                // Example: fail, fail, succeed calls OnExceptionCall(e, 0), then
                // OnExceptionCall(e, 1), and the third attempt returns.
                int attemptCount = 0;
                // The loop has no condition of its own. It ends only by return or by rethrow, so
                // any limit on attempts depends entirely on when OnExceptionCall returns false.
                do {
                    try {
                        // The parameters are built inside the inner try, so they are rebuilt on
                        // each attempt. The declared type comes from typeof rather than from the
                        // value, so a null argument still carries its parameter type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tiersId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(roleTiers, typeof(GP.Tiers.EnumRoleTiers), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The string must match the ITiersService method name, and param1 and
                        // param2 follow the signature order. Because the cast sits inside the try,
                        // a reply of another type raises InvalidCastException, which also goes
                        // through OnExceptionCall and may be retried.
                        return ((Lanlavik.Data.BusinessResult<List<String>>)(this.CallMethod(typeof(ITiersService), "LireListeNumeroCompteTiers", param1, param2)));
                    }catch(Exception e) { 
                        // If OnExceptionCall returns true, the same call is attempted again. If it
                        // returns false, the bare throw rethrows the original exception with its
                        // stack trace, after the finally below has run AfterCall.
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                // Sits in the finally outside the loop, so it runs once whether the call returns
                // or the last exception is rethrown, however many attempts came first.
                this.AfterCall("LireListeNumeroCompteTiers");
            }
        }
        
        /// <summary>
        /// Sends a single dictionary that maps each Guid to a role value, and expects back a
        /// dictionary keyed by Guid whose values are string lists. The key sets are not checked
        /// here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dictionary<Guid, List<String>>> LireListeNumeroCompteParTiers(Dictionary<Guid, GP.Tiers.EnumRoleTiers> listeTiers)
        {
            this.BeforeCall("LireListeNumeroCompteParTiers");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        // The whole dictionary travels as one parameter declared as
                        // Dictionary<Guid, EnumRoleTiers>. An empty or null dictionary is passed
                        // on as it is, with no local check.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeTiers, typeof(Dictionary<Guid, GP.Tiers.EnumRoleTiers>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The cast target must match the reply type of the contract method
                        // exactly, including the generic arguments; a mismatch is treated like any
                        // other failure by OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult<Dictionary<Guid, List<String>>>)(this.CallMethod(typeof(ITiersService), "LireListeNumeroCompteParTiers", param1)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("LireListeNumeroCompteParTiers");
            }
        }
        
        /// <summary>
        /// Takes the same two arguments as LireListeNumeroCompteTiers, but the reply is cast to a
        /// BusinessResult wrapping a single ConteneurSaisieTiers instead of a string list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> LireTiersFiltreCompta(Guid tiersId, GP.Tiers.EnumRoleTiers roleTiers)
        {
            this.BeforeCall("LireTiersFiltreCompta");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        // The Guid is boxed into the parameter object. Guid.Empty is sent like any
                        // other value, since nothing in this method tests it.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tiersId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(roleTiers, typeof(GP.Tiers.EnumRoleTiers), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>)(this.CallMethod(typeof(ITiersService), "LireTiersFiltreCompta", param1, param2)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("LireTiersFiltreCompta");
            }
        }
        
        /// <summary>
        /// Sends a Guid and a list of strings, and casts the reply to a BusinessResult over a list
        /// of InfoTiersEdition. The list is sent whole, whatever its length.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<InfoTiersEdition>> LireInfoTiersEditionPourListeCompte(Guid dossierId, List<String> listeNumeroCompte)
        {
            this.BeforeCall("LireInfoTiersEditionPourListeCompte");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The list is passed by reference into the parameter object, and nothing
                        // here copies it before the call.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeNumeroCompte, typeof(List<String>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<List<InfoTiersEdition>>)(this.CallMethod(typeof(ITiersService), "LireInfoTiersEditionPourListeCompte", param1, param2)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("LireInfoTiersEditionPourListeCompte");
            }
        }
        
        /// <summary>
        /// Sends a Guid and a string, and gets back a BusinessResult wrapping one
        /// ConteneurSaisieTiers. A null or empty string is forwarded unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> LireTiersParNumeroCompte(Guid dossierId, String numeroCompte)
        {
            this.BeforeCall("LireTiersParNumeroCompte");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(numeroCompte, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>)(this.CallMethod(typeof(ITiersService), "LireTiersParNumeroCompte", param1, param2)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("LireTiersParNumeroCompte");
            }
        }
        
        /// <summary>
        /// Takes three arguments, two Guids then a role, and casts the reply to
        /// BusinessResult&lt;Boolean&gt;. The two Guids have the same declared type, so swapping
        /// them would still compile; only their position tells them apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Boolean> PossedeCpteMouvementeSurExoOuvert(Guid dossierId, Guid tiersId, GP.Tiers.EnumRoleTiers roleTiers)
        {
            this.BeforeCall("PossedeCpteMouvementeSurExoOuvert");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tiersId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(roleTiers, typeof(GP.Tiers.EnumRoleTiers), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The three parameters follow the order of the method signature:
                        // dossierId, tiersId, roleTiers.
                        return ((Lanlavik.Data.BusinessResult<Boolean>)(this.CallMethod(typeof(ITiersService), "PossedeCpteMouvementeSurExoOuvert", param1, param2, param3)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("PossedeCpteMouvementeSurExoOuvert");
            }
        }
        
        /// <summary>
        /// Returns the non-generic BusinessResult, so the reply is only cast to the base result
        /// type with no payload. The dictionary has the same shape as in
        /// LireListeNumeroCompteParTiers.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeTiers(Guid dossierId, Dictionary<Guid, GP.Tiers.EnumRoleTiers> listeTiers)
        {
            this.BeforeCall("SupprimerListeTiers");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeTiers, typeof(Dictionary<Guid, GP.Tiers.EnumRoleTiers>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Retrying also applies to this call, which sends data and gets no payload
                        // back. Whether a repeated attempt is acceptable is decided only by
                        // OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ITiersService), "SupprimerListeTiers", param1, param2)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("SupprimerListeTiers");
            }
        }
        
        /// <summary>
        /// Sends four arguments: two Guids, a string list and a role. The reply is the non-generic
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerTiers(Guid dossierId, Guid tiersId, List<String> listeNrCpte, GP.Tiers.EnumRoleTiers roleTiers)
        {
            this.BeforeCall("SupprimerTiers");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tiersId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeNrCpte, typeof(List<String>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(roleTiers, typeof(GP.Tiers.EnumRoleTiers), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The parameters are passed as param1 to param4 in signature order. If the
                        // Guid arguments are reordered in the signature, the param lines must be
                        // reordered to match, because both carry typeof(Guid).
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ITiersService), "SupprimerTiers", param1, param2, param3, param4)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("SupprimerTiers");
            }
        }
        
        /// <summary>
        /// Sends one ConteneurSaisieTiers and casts the reply to the non-generic BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerTiersAvecRattachement(Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers conteneurSaisieTiers)
        {
            this.BeforeCall("EnregistrerTiersAvecRattachement");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        // The container object is wrapped as it is. Any change the receiving side
                        // makes is not copied back here, since the modifier is In and only the
                        // return value is read.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(conteneurSaisieTiers, typeof(Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ITiersService), "EnregistrerTiersAvecRattachement", param1)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("EnregistrerTiersAvecRattachement");
            }
        }
        
        /// <summary>
        /// Takes a role enum, a Guid and a string, in that order, and expects
        /// BusinessResult&lt;Boolean&gt;. The argument order here differs from the other methods,
        /// where a Guid comes first.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Boolean> VerifierCodeRoleTiersExiste(GP.Tiers.EnumRoleTiers roleTiers, Guid perimetreId, String codeRoleTiers)
        {
            this.BeforeCall("VerifierCodeRoleTiersExiste");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(roleTiers, typeof(GP.Tiers.EnumRoleTiers), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeRoleTiers, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<Boolean>)(this.CallMethod(typeof(ITiersService), "VerifierCodeRoleTiersExiste", param1, param2, param3)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("VerifierCodeRoleTiersExiste");
            }
        }
        
        /// <summary>
        /// Sends six arguments: a Guid, three dictionaries and two Boolean flags. The reply is cast
        /// to a BusinessResult over a list of ConteneurSaisieTiers.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>> ChargerTiers(Guid entrepriseId, Dictionary<Guid, GP.Tiers.EnumRoleTiers> dicoIdTiersRole, Dictionary<Guid, List<GG.Tiers.ContactTiers>> dicoIdTiersListeContact, Dictionary<Guid, Guid> dicoCorresIdContact, Boolean uniquementTiersDuPerimetreDossier, Boolean estChargementListeTiersComplete)
        {
            this.BeforeCall("ChargerTiers");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dicoIdTiersRole, typeof(Dictionary<Guid, GP.Tiers.EnumRoleTiers>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dicoIdTiersListeContact, typeof(Dictionary<Guid, List<GG.Tiers.ContactTiers>>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The Dictionary<Guid, Guid> goes as its own parameter next to the
                        // Guid-to-contact-list dictionary; the two are distinguished by their
                        // declared types and positions.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dicoCorresIdContact, typeof(Dictionary<Guid, Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(uniquementTiersDuPerimetreDossier, typeof(Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estChargementListeTiersComplete, typeof(Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The six parameters follow the signature order, and the two Boolean flags
                        // are told apart only by their position.
                        return ((Lanlavik.Data.BusinessResult<List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>>)(this.CallMethod(typeof(ITiersService), "ChargerTiers", param1, param2, param3, param4, param5, param6)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("ChargerTiers");
            }
        }
        
        /// <summary>
        /// Sends ten arguments and gets back the non-generic BusinessResult. These are two lists of
        /// ConteneurSaisieTiers, a Guid, an Int32, three Booleans, two contact structures and a
        /// list of ContactTiers.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DupliquerEtEnregisterListeTiers(List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> listeTiers, Guid dossierCiblePerimetreId, Boolean estDossierEtalon, Int32 tailleNumeroCompte, Dictionary<Guid, List<GG.Tiers.ContactTiers>> dicoIdTiersListeContact, Dictionary<Guid, Guid> dicoCorresIdContact, List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> listeRoleAEnregistrer, List<GG.Tiers.ContactTiers> listeContactAEnregistrer, Boolean doitRetaillerCompte, Boolean doitSupprimerRUM)
        {
            this.BeforeCall("DupliquerEtEnregisterListeTiers");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeTiers, typeof(List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierCiblePerimetreId, typeof(Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(estDossierEtalon, typeof(Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // tailleNumeroCompte is forwarded as an Int32 with no range check here, so
                        // zero or negative values reach the receiving side unchanged.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param4 = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleNumeroCompte, typeof(Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param5 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dicoIdTiersListeContact, typeof(Dictionary<Guid, List<GG.Tiers.ContactTiers>>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param6 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dicoCorresIdContact, typeof(Dictionary<Guid, Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // This list has the same declared type as param1, so the order param1 then
                        // param7 is the only thing that separates the two lists of
                        // ConteneurSaisieTiers.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param7 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeRoleAEnregistrer, typeof(List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param8 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeContactAEnregistrer, typeof(List<GG.Tiers.ContactTiers>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param9 = new Lanlavik.ServiceModel.SingleChannelCallParameter(doitRetaillerCompte, typeof(Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter param10 = new Lanlavik.ServiceModel.SingleChannelCallParameter(doitSupprimerRUM, typeof(Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The method name string keeps the spelling Enregister, matching the C#
                        // method name; it must stay identical to the contract member for the call
                        // to be resolved.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ITiersService), "DupliquerEtEnregisterListeTiers", param1, param2, param3, param4, param5, param6, param7, param8, param9, param10)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("DupliquerEtEnregisterListeTiers");
            }
        }
    }
    
    /// <summary>
    /// Implements ITiersServiceStreaming for callers on top of a ServiceProxyBase typed with
    /// ITiersServiceStreamingDynamic_ForWCF. Each method passes its argument straight to
    /// InnerInterface, without building SingleChannelCallParameter objects.
    /// </summary>
    public class TiersServiceStreamingDynamic_ForWCF_Adapter : ServiceProxyBase<ITiersServiceStreamingDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ITiersServiceStreaming
    {
        
        /// <summary>
        /// The endpoint configuration name, the WCF configuration file name, the context and the
        /// service provider are only passed to the base constructor; no field is set here.
        /// </summary>
        public TiersServiceStreamingDynamic_ForWCF_Adapter(String endpointConfigurationName, String wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Returns whatever StreamResponse InnerInterface produces. The retry loop covers only
        /// exceptions thrown before that call returns, and AfterCall has run by the time the caller
        /// gets the response.
        /// </summary>
        public virtual StreamResponse ChargerListeTiersPartenaire(FiltreTiersPartenaireStreaming parametre)
        {
            this.BeforeCall("ChargerListeTiersPartenaire");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        // The typed interface call needs no cast, so, unlike the proxy methods, a
                        // wrong reply type cannot arise here at run time.
                        return (this.InnerInterface.ChargerListeTiersPartenaire(parametre));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("ChargerListeTiersPartenaire");
            }
        }
        
        /// <summary>
        /// Forwards the streaming container to InnerInterface and returns its BusinessResult. It
        /// uses the same BeforeCall, retry and AfterCall structure, keyed by the same method name
        /// string.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeTiersAvecRattachement(ConteneurSaisieTiersStreaming conteneurSaisieTiersStreaming)
        {
            this.BeforeCall("EnregistrerListeTiersAvecRattachement");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        // The argument object is the same on every attempt, so anything the inner
                        // call changes in it is still there when a retry sends it again.
                        return (this.InnerInterface.EnregistrerListeTiersAvecRattachement(conteneurSaisieTiersStreaming));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("EnregistrerListeTiersAvecRattachement");
            }
        }
    }
    
    /// <summary>
    /// Works in the opposite direction to the previous adapter. It implements
    /// ITiersServiceStreamingDynamic_ForWCF and forwards each call to an ITiersServiceStreaming
    /// held as InnerInterface by StandardServiceStubBase. No constructor is declared, so the class
    /// has the default parameterless one.
    /// </summary>
    public class TiersServiceStreaming_Adapter : StandardServiceStubBase<ITiersServiceStreaming>, ITiersServiceStreamingDynamic_ForWCF
    {
        
        /// <summary>
        /// Has the same signature as the client adapter's method, and so satisfies
        /// ITiersServiceStreamingDynamic_ForWCF, while the work goes to the ITiersServiceStreaming
        /// inner instance.
        /// </summary>
        public virtual StreamResponse ChargerListeTiersPartenaire(FiltreTiersPartenaireStreaming parametre)
        {
            this.BeforeCall("ChargerListeTiersPartenaire");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        // On this side, too, an exception from the inner call goes to
                        // OnExceptionCall, and the call is attempted again when it returns true.
                        return (this.InnerInterface.ChargerListeTiersPartenaire(parametre));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("ChargerListeTiersPartenaire");
            }
        }
        
        /// <summary>
        /// Passes the streaming container to the inner ITiersServiceStreaming and returns its
        /// BusinessResult unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeTiersAvecRattachement(ConteneurSaisieTiersStreaming conteneurSaisieTiersStreaming)
        {
            this.BeforeCall("EnregistrerListeTiersAvecRattachement");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        // The result is returned without being inspected, so a BusinessResult that
                        // reports a business failure is not retried; only thrown exceptions reach
                        // OnExceptionCall.
                        return (this.InnerInterface.EnregistrerListeTiersAvecRattachement(conteneurSaisieTiersStreaming));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("EnregistrerListeTiersAvecRattachement");
            }
        }
    }
    
    /// <summary>
    /// Implements ITiersServiceStreaming through the single-channel caller, in the same way as
    /// ITiersService_Proxy, but passes typeof(ITiersServiceStreaming) to CallMethod.
    /// </summary>
    public class ITiersServiceStreaming_Proxy : SingleChannelProxyBase ,Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.ITiersServiceStreaming
    {
        
        /// <summary>
        /// Has the same constructor shape as ITiersService_Proxy: all three arguments go to
        /// SingleChannelProxyBase and none are stored here.
        /// </summary>
        public ITiersServiceStreaming_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Wraps the filter argument as one In parameter and casts the object that comes back to
        /// StreamResponse.
        /// </summary>
        public virtual StreamResponse ChargerListeTiersPartenaire(FiltreTiersPartenaireStreaming parametre)
        {
            this.BeforeCall("ChargerListeTiersPartenaire");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        // The declared type is FiltreTiersPartenaireStreaming, taken from typeof,
                        // so a null filter is still sent with its parameter type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(FiltreTiersPartenaireStreaming), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The contract type given here is ITiersServiceStreaming, not
                        // ITiersService. Changing it to the other interface would name a contract
                        // that has no method called ChargerListeTiersPartenaire.
                        return ((StreamResponse)(this.CallMethod(typeof(ITiersServiceStreaming), "ChargerListeTiersPartenaire", param1)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                this.AfterCall("ChargerListeTiersPartenaire");
            }
        }
        
        /// <summary>
        /// Wraps the streaming container as one In parameter and casts the reply to the non-generic
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeTiersAvecRattachement(ConteneurSaisieTiersStreaming conteneurSaisieTiersStreaming)
        {
            this.BeforeCall("EnregistrerListeTiersAvecRattachement");
            try
            {
                int attemptCount = 0;
                do {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(conteneurSaisieTiersStreaming, typeof(ConteneurSaisieTiersStreaming), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // As in the other proxy methods, the cast sits inside the try, so a reply
                        // of the wrong type goes through OnExceptionCall before it can reach the
                        // caller.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(ITiersServiceStreaming), "EnregistrerListeTiersAvecRattachement", param1)));
                    }catch(Exception e) { 
                        if(this.OnExceptionCall(e, attemptCount)) 
                            attemptCount ++; 
                        else 
                            throw; 
                    }
                } while(true);
            }
            finally
            {
                // Runs in the finally, so it pairs with the BeforeCall above once per call,
                // whether the last attempt returned or rethrew.
                this.AfterCall("EnregistrerListeTiersAvecRattachement");
            }
        }
    }
}
