#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Derives from StandardServiceStubBase&lt;ITransfPSService&gt;, which supplies InnerInterface
    /// and the BeforeCall, AfterCall and OnExceptionCall hooks. It implements
    /// ITransfPSServiceDynamic_ForWCF with the public virtual methods below. Every method here
    /// repeats one pattern, so changing the retry or bracketing behaviour means editing each method
    /// alike. Because every member is virtual, a derived class can replace a single operation
    /// without touching the others.
    /// </summary>
    public class TransfPSService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ITransfPSService>, ITransfPSServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Hands rapportTransfertDossier to the inner EstTermineIntegrationDossier and returns its
        /// BusinessResult&lt;bool&gt; as is. This method shows in full the pattern that all the
        /// methods below share: one BeforeCall, one or more attempts, and one AfterCall.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstTermineIntegrationDossier(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RapportTransfertDossier rapportTransfertDossier)
        {
            // BeforeCall sits outside the try, so if it throws, no attempt is made and AfterCall
            // is skipped. Once it returns, the finally below guarantees the matching AfterCall.
            // The literal is the method name and appears again in AfterCall, so renaming the
            // method means updating both strings.
            this.BeforeCall("EstTermineIntegrationDossier");
            // Holds the value of the successful attempt. It is read only on the line right after
            // its assignment, so a failed attempt never leads to a stale value being returned.
            Lanlavik.Data.BusinessResult<bool> _result;
            try {
                // retryCount counts the failed attempts before the current one: 0 on the first
                // try, 1 on the first retry. Example: the first call throws, OnExceptionCall(ex,
                // 0) returns true, and the loop raises retryCount to 1. The second call throws,
                // OnExceptionCall(ex, 1) returns false, and the exception propagates after two
                // attempts in all.
                int retryCount;
                // The condition is the constant true, so the loop ends only through the return on
                // success or through the rethrow. Any limit on the number of attempts comes from
                // OnExceptionCall, not from this loop.
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // Each attempt passes the same rapportTransfertDossier reference. The
                        // adapter neither copies nor resets it, so the next attempt sees the
                        // object in whatever state a failed attempt left it.
                        _result = base.InnerInterface.EstTermineIntegrationDossier(rapportTransfertDossier);
                        // Returning from inside the try still runs the outer finally. AfterCall
                        // therefore executes after the inner call has produced its result but
                        // before the caller receives it.
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        // Every exception type is caught here, not only communication failures, so
                        // OnExceptionCall alone decides which errors are worth repeating. It
                        // receives the exception and the current retryCount.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            // continue jumps to the loop increment, so the next attempt runs with
                            // retryCount one higher and the same argument.
                            continue;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its stack trace
                            // intact. The caller sees the last attempt's exception, while earlier
                            // attempts' exceptions were only passed to OnExceptionCall.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call however many attempts were made, both after a successful
                // return and when the final exception propagates. An exception thrown from here
                // would replace either outcome.
                this.AfterCall("EstTermineIntegrationDossier");
            }
        }
        
        /// <summary>
        /// One of only two void operations in this class, the other being
        /// SupprimerPhysiquementMiseAJour. With no result object, success simply means returning,
        /// and any failure reaches the caller only as the rethrown exception.
        /// </summary>
        public virtual void SupprimeResultatTraitement(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RapportTransfertDossier rapport)
        {
            this.BeforeCall("SupprimeResultatTraitement");
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // A retry issues the inner SupprimeResultatTraitement call again with the
                        // same rapport. The adapter does nothing to undo or check what a failed
                        // attempt may already have done.
                        base.InnerInterface.SupprimeResultatTraitement(rapport);
                        // The bare return leaves both the loop and the method. Without it, control
                        // would fall to the end of the try block and the for loop would start
                        // another attempt.
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimeResultatTraitement");
            }
        }
        
        /// <summary>
        /// Forwards codeDossier and typeEmplacement to the inner FournirEmplacementDossier and
        /// returns its BusinessResult&lt;CaracteristiquesServeur&gt;. The enum is passed as given,
        /// including any underlying value outside its declared members, because the adapter does no
        /// validation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.CaracteristiquesServeur> FournirEmplacementDossier(string codeDossier, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeEmplacement typeEmplacement)
        {
            this.BeforeCall("FournirEmplacementDossier");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.CaracteristiquesServeur> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // Both arguments are re-sent on each attempt. codeDossier is a string, so
                        // null or empty text reaches the inner call unchanged.
                        _result = base.InnerInterface.FournirEmplacementDossier(codeDossier, typeEmplacement);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        // OnExceptionCall sees only the exception and retryCount, not the
                        // arguments. The operation name reaches the base class only through the
                        // BeforeCall and AfterCall strings.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("FournirEmplacementDossier");
            }
        }
        
        /// <summary>
        /// Forwards a collaborator code, a list of dossier codes and a TypeEmplacement to the inner
        /// FournirServeursAffectationDossiers, returning its dictionary keyed by string. The list
        /// instance itself is handed on. The adapter neither copies it nor guards against a null
        /// list, an empty list or duplicate codes; the inner implementation decides how those are
        /// treated.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.CaracteristiquesServeur>> FournirServeursAffectationDossiers(string codeCollaborateur, System.Collections.Generic.List<string> codesDossier, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeEmplacement typeEmplacement)
        {
            this.BeforeCall("FournirServeursAffectationDossiers");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.CaracteristiquesServeur>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // The same codesDossier reference is passed on every attempt. If the
                        // caller changes that list on another thread while attempts are in
                        // progress, a retry sees the changed contents.
                        _result = base.InnerInterface.FournirServeursAffectationDossiers(codeCollaborateur, codesDossier, typeEmplacement);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("FournirServeursAffectationDossiers");
            }
        }
        
        /// <summary>
        /// Passes idTransfert and emplacementDossier to the inner MajEmplacementDossier and returns
        /// the non-generic BusinessResult that it produces.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MajEmplacementDossier(string idTransfert, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.EmplacementDossier emplacementDossier)
        {
            this.BeforeCall("MajEmplacementDossier");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // A retry re-sends the same EmplacementDossier instance under the same
                        // idTransfert. Nothing here records that an earlier attempt may already
                        // have applied the update.
                        _result = base.InnerInterface.MajEmplacementDossier(idTransfert, emplacementDossier);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            // The rethrown exception is the one from the latest attempt. No
                            // earlier attempt's exception is attached to it or wrapped around it.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("MajEmplacementDossier");
            }
        }
        
        /// <summary>
        /// Forwards rapportTransfDossier to the inner MajHistoriqueTransfert. It takes the same
        /// RapportTransfertDossier type as EstTermineIntegrationDossier and
        /// SupprimeResultatTraitement, but each adapter method calls only its own inner
        /// counterpart; none of them calls another.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MajHistoriqueTransfert(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RapportTransfertDossier rapportTransfDossier)
        {
            this.BeforeCall("MajHistoriqueTransfert");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.MajHistoriqueTransfert(rapportTransfDossier);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("MajHistoriqueTransfert");
            }
        }
        
        /// <summary>
        /// Returns the inner ObtientNomEtTypePosteCourant result together with typePoste through an
        /// out parameter. C# lets the method exit by exception without assigning typePoste, so
        /// callers should read it only after a normal return.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtientNomEtTypePosteCourant(out Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste typePoste)
        {
            this.BeforeCall("ObtientNomEtTypePosteCourant");
            Lanlavik.Data.BusinessResult<string> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // Because out binds the caller's own variable, every attempt targets the
                        // same storage. On success, the value left there is the one the successful
                        // attempt assigned.
                        _result = base.InnerInterface.ObtientNomEtTypePosteCourant(out typePoste);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        // If this returns false, the exception propagates. typePoste then holds
                        // whatever a failed attempt may have written, or nothing new.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtientNomEtTypePosteCourant");
            }
        }
        
        /// <summary>
        /// Hands the whole listeMisesAJour list to the inner ModifierListeMiseAJour in one call. A
        /// failure and retry therefore apply to the list as a unit rather than item by item.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierListeMiseAJour(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour> listeMisesAJour)
        {
            this.BeforeCall("ModifierListeMiseAJour");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ModifierListeMiseAJour(listeMisesAJour);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierListeMiseAJour");
            }
        }
        
        /// <summary>
        /// Forwards one MiseAJour to the inner FinReceptionMiseAJour and returns its
        /// BusinessResult. The same object goes to every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult FinReceptionMiseAJour(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour miseAJour)
        {
            this.BeforeCall("FinReceptionMiseAJour");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.FinReceptionMiseAJour(miseAJour);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("FinReceptionMiseAJour");
            }
        }
        
        /// <summary>
        /// Forwards four values to the inner FournirCaracteristiquesServeur. typeServeur is a
        /// nullable ContexteTypeServeur, so a caller may pass null, and the adapter hands null on
        /// rather than substituting a default.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfert> FournirCaracteristiquesServeur(string nomServeur, string codeSite, string codeColla, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ContexteTypeServeur? typeServeur)
        {
            this.BeforeCall("FournirCaracteristiquesServeur");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfert> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // The strings are immutable and the nullable enum is a copied value, so
                        // every retry sends exactly what the caller passed.
                        _result = base.InnerInterface.FournirCaracteristiquesServeur(nomServeur, codeSite, codeColla, typeServeur);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("FournirCaracteristiquesServeur");
            }
        }
        
        /// <summary>
        /// A parameterless forward to the inner FournirCaracteristiquesServeurCentral. It is kept
        /// separate from FournirCaracteristiquesServeur, and the adapter does not route one through
        /// the other.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfert> FournirCaracteristiquesServeurCentral()
        {
            this.BeforeCall("FournirCaracteristiquesServeurCentral");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfert> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // With no arguments, every attempt is an identical request, so a retry
                        // differs from the first try only in when it is made.
                        _result = base.InnerInterface.FournirCaracteristiquesServeurCentral();
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("FournirCaracteristiquesServeurCentral");
            }
        }
        
        /// <summary>
        /// Forwards a FiltreTransfPSDossier and six booleans, in declared order, to the inner
        /// ChargerListeInformationDossierServeur. The booleans are positional and share a type, so
        /// swapping two of them here or at a caller still compiles. Keep their order matching the
        /// interface signature.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDossierServeur>> ChargerListeInformationDossierServeur(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.FiltreTransfPSDossier filtre, bool dossierPresent, bool infosDemandesTravaux, bool infosEmplacement, bool infosSiteAffect, bool chargerDateDerniereModification, bool chargerDateDernierEnvoiOriginal)
        {
            this.BeforeCall("ChargerListeInformationDossierServeur");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDossierServeur>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // The two trailing flags are the ones
                        // ObtenirListeInformationDossierServeur does not take. The adapter
                        // forwards them here and supplies no defaults for them anywhere.
                        _result = base.InnerInterface.ChargerListeInformationDossierServeur(filtre, dossierPresent, infosDemandesTravaux, infosEmplacement, infosSiteAffect, chargerDateDerniereModification, chargerDateDernierEnvoiOriginal);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeInformationDossierServeur");
            }
        }
        
        /// <summary>
        /// Forwards nomServeur to the inner VerifierExistenceServeurParametre and returns its
        /// BusinessResult. VerifierExistenceServeur, further down, takes a ServeurTransfert object
        /// instead of a name, and the two go to different inner methods.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerifierExistenceServeurParametre(string nomServeur)
        {
            this.BeforeCall("VerifierExistenceServeurParametre");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.VerifierExistenceServeurParametre(nomServeur);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierExistenceServeurParametre");
            }
        }
        
        /// <summary>
        /// Forwards one HistoMiseAJour record to the inner MajHistoriqueMiseAJour. A retry re-sends
        /// the same record object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MajHistoriqueMiseAJour(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour histoMiseAJour)
        {
            this.BeforeCall("MajHistoriqueMiseAJour");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.MajHistoriqueMiseAJour(histoMiseAJour);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("MajHistoriqueMiseAJour");
            }
        }
        
        /// <summary>
        /// Forwards eight arguments to the inner FournirListeMisesAJour: two poste names, a
        /// TypePoste, a TypeMiseAJour, dossier and collaborator lists, a list of LienSiteServeur
        /// and a ModeStockageCollab. The three lists are passed by reference and are not copied.
        /// Null lists and null entries are forwarded unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour>> FournirListeMisesAJour(string nomPosteSource, string nomPosteDestination, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste typePosteDestination, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeMiseAJour typeMiseAJour, System.Collections.Generic.List<string> listeDossiers, System.Collections.Generic.List<string> listeCollaborateurs, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.LienSiteServeur> liensSiteServeur, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeStockageCollab modeStockageCollaborateur)
        {
            this.BeforeCall("FournirListeMisesAJour");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // listeDossiers and listeCollaborateurs are both List<string>, so
                        // exchanging them at this call would still compile. Their positions must
                        // match the inner signature.
                        _result = base.InnerInterface.FournirListeMisesAJour(nomPosteSource, nomPosteDestination, typePosteDestination, typeMiseAJour, listeDossiers, listeCollaborateurs, liensSiteServeur, modeStockageCollaborateur);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("FournirListeMisesAJour");
            }
        }
        
        /// <summary>
        /// Takes the same eight arguments as FournirListeMisesAJour plus a ModeTransfertAgence, and
        /// forwards them to the inner FournirListeMisesAJourModeTransfer. The adapter does not call
        /// FournirListeMisesAJour, so a change to one forwarding path does not reach the other.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour>> FournirListeMisesAJourModeTransfer(string nomPosteSource, string nomPosteDestination, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste typePosteDestination, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeMiseAJour typeMiseAJour, System.Collections.Generic.List<string> listeDossiers, System.Collections.Generic.List<string> listeCollaborateurs, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.LienSiteServeur> liensSiteServeur, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeStockageCollab modeStockageCollaborateur, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeTransfertAgence modeTransfert)
        {
            this.BeforeCall("FournirListeMisesAJourModeTransfer");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // modeTransfert is the last positional argument. The first eight keep the
                        // same order as in FournirListeMisesAJour.
                        _result = base.InnerInterface.FournirListeMisesAJourModeTransfer(nomPosteSource, nomPosteDestination, typePosteDestination, typeMiseAJour, listeDossiers, listeCollaborateurs, liensSiteServeur, modeStockageCollaborateur, modeTransfert);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("FournirListeMisesAJourModeTransfer");
            }
        }
        
        /// <summary>
        /// Forwards idTransfert to the inner EstTerminePreparationDossier and returns its
        /// BusinessResult&lt;bool&gt;. Unlike EstTermineIntegrationDossier, which takes a report
        /// object, this one is keyed by a string id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstTerminePreparationDossier(string idTransfert)
        {
            this.BeforeCall("EstTerminePreparationDossier");
            Lanlavik.Data.BusinessResult<bool> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // A caller that polls this method gets a full BeforeCall/AfterCall bracket
                        // and its own retry count on each invocation. retryCount starts again at 0
                        // every time.
                        _result = base.InnerInterface.EstTerminePreparationDossier(idTransfert);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EstTerminePreparationDossier");
            }
        }
        
        /// <summary>
        /// Forwards a list of dossier codes and a TypeEmplacement to the inner
        /// FournirListeEmplacementDossier. It returns one BusinessResult wrapping a dictionary
        /// keyed by string. Compare FournirEmplacementListeDossier, which takes similar arguments
        /// but returns a list of separate results.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.CaracteristiquesServeur>> FournirListeEmplacementDossier(System.Collections.Generic.List<string> listeCodeDossier, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeEmplacement typeEmplacement)
        {
            this.BeforeCall("FournirListeEmplacementDossier");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.CaracteristiquesServeur>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.FournirListeEmplacementDossier(listeCodeDossier, typeEmplacement);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("FournirListeEmplacementDossier");
            }
        }
        
        /// <summary>
        /// A parameterless forward to the inner ObtientNomPosteCourant.
        /// ObtientNomEtTypePosteCourant is the variant that also yields a TypePoste through an out
        /// parameter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtientNomPosteCourant()
        {
            this.BeforeCall("ObtientNomPosteCourant");
            Lanlavik.Data.BusinessResult<string> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ObtientNomPosteCourant();
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtientNomPosteCourant");
            }
        }
        
        /// <summary>
        /// Forwards idTransfert to the inner SuppressionPaquetTransfert and returns its
        /// BusinessResult. A retry issues the same request with the same id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SuppressionPaquetTransfert(string idTransfert)
        {
            this.BeforeCall("SuppressionPaquetTransfert");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // An attempt may finish its work on the inner side and still end in an
                        // exception. The adapter sees only the exception, cannot tell this apart
                        // from a failure before any work, and leaves the decision to
                        // OnExceptionCall.
                        _result = base.InnerInterface.SuppressionPaquetTransfert(idTransfert);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("SuppressionPaquetTransfert");
            }
        }
        
        /// <summary>
        /// Forwards idTransfert to the inner ChargeRapportDeTraitement and returns the loaded
        /// RapportTransfertDossier inside a BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RapportTransfertDossier> ChargeRapportDeTraitement(string idTransfert)
        {
            this.BeforeCall("ChargeRapportDeTraitement");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RapportTransfertDossier> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ChargeRapportDeTraitement(idTransfert);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargeRapportDeTraitement");
            }
        }
        
        /// <summary>
        /// Forwards listeCodeDossier to the inner ChargerListeDossierTransfert and returns a list
        /// of DossierTransfert. EnregistrerListeDossierTransfert, below, takes a list of the same
        /// element type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DossierTransfert>> ChargerListeDossierTransfert(System.Collections.Generic.List<string> listeCodeDossier)
        {
            this.BeforeCall("ChargerListeDossierTransfert");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DossierTransfert>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ChargerListeDossierTransfert(listeCodeDossier);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeDossierTransfert");
            }
        }
        
        /// <summary>
        /// Forwards a List&lt;DossierTransfert&gt; to the inner EnregistrerListeDossierTransfert in
        /// one call, so the unit of retry is the whole list. The single-item variant is
        /// EnregistrerDossierTransfert.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeDossierTransfert(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DossierTransfert> listeDossierTransfert)
        {
            this.BeforeCall("EnregistrerListeDossierTransfert");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.EnregistrerListeDossierTransfert(listeDossierTransfert);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListeDossierTransfert");
            }
        }
        
        /// <summary>
        /// Forwards six values to the inner FinDeReceptionDossier: the report, a TypePoste, a
        /// BusinessResult produced elsewhere, and three booleans. brIntegrationDossier is an input
        /// passed by reference. The adapter neither inspects it nor combines it with the result it
        /// returns.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult FinDeReceptionDossier(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RapportTransfertDossier rapport, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste typePoste, Lanlavik.Data.BusinessResult brIntegrationDossier, bool envoiDossierDemandePoste, bool envoiDossierDemandeBureau, bool envoiDossierDemandeAtelier)
        {
            this.BeforeCall("FinDeReceptionDossier");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // The three trailing booleans share a type and are positional. Their order
                        // at this call must follow the inner signature exactly: Poste, then
                        // Bureau, then Atelier.
                        _result = base.InnerInterface.FinDeReceptionDossier(rapport, typePoste, brIntegrationDossier, envoiDossierDemandePoste, envoiDossierDemandeBureau, envoiDossierDemandeAtelier);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("FinDeReceptionDossier");
            }
        }
        
        /// <summary>
        /// Forwards dossiers and a TypeEmplacement to the inner FournirEmplacementListeDossier. The
        /// return type is a plain List of BusinessResult&lt;CaracteristiquesServeur&gt; rather than
        /// one wrapped result, so callers check each element's result separately. The adapter adds
        /// no outer result.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.CaracteristiquesServeur>> FournirEmplacementListeDossier(System.Collections.Generic.List<string> dossiers, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeEmplacement typeEmplacement)
        {
            this.BeforeCall("FournirEmplacementListeDossier");
            // The local holds the bare list; no BusinessResult wraps the collection as a whole.
            System.Collections.Generic.List<Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.CaracteristiquesServeur>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.FournirEmplacementListeDossier(dossiers, typeEmplacement);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("FournirEmplacementListeDossier");
            }
        }
        
        /// <summary>
        /// Forwards a single DossierTransfert to the inner EnregistrerDossierTransfert. The object
        /// goes unchanged to every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerDossierTransfert(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DossierTransfert dossierTransfert)
        {
            this.BeforeCall("EnregistrerDossierTransfert");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.EnregistrerDossierTransfert(dossierTransfert);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerDossierTransfert");
            }
        }
        
        /// <summary>
        /// Forwards codeDossier to the inner ChargerDossierTransfert and returns one
        /// DossierTransfert in a BusinessResult. The list form is ChargerListeDossierTransfert.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DossierTransfert> ChargerDossierTransfert(string codeDossier)
        {
            this.BeforeCall("ChargerDossierTransfert");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DossierTransfert> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ChargerDossierTransfert(codeDossier);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerDossierTransfert");
            }
        }
        
        /// <summary>
        /// Forwards codeDossier to the inner SupprimerDossierTransfert. As with the other calls, a
        /// retry repeats the request under the same code.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerDossierTransfert(string codeDossier)
        {
            this.BeforeCall("SupprimerDossierTransfert");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.SupprimerDossierTransfert(codeDossier);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerDossierTransfert");
            }
        }
        
        /// <summary>
        /// Forwards a RapportTransfertMAJ to the inner MajHistoriqueTransfertMAJ. Its parameter
        /// type differs from that of MajHistoriqueTransfert, which takes a RapportTransfertDossier.
        /// The two are separate methods, not overloads.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MajHistoriqueTransfertMAJ(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RapportTransfertMAJ rapport)
        {
            this.BeforeCall("MajHistoriqueTransfertMAJ");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.MajHistoriqueTransfertMAJ(rapport);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("MajHistoriqueTransfertMAJ");
            }
        }
        
        /// <summary>
        /// Returns a BusinessResult&lt;bool&gt; from the inner ExisteAnomaliesTransfertPS and fills
        /// two out parameters of type RapportTransfertDossier. Both out variables belong to the
        /// caller and are guaranteed assigned only when the method returns normally.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteAnomaliesTransfertPS(string codeDossier, out Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RapportTransfertDossier rapportPourMiseAJourEmplacement, out Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RapportTransfertDossier rapportPourIntegrationDossier)
        {
            this.BeforeCall("ExisteAnomaliesTransfertPS");
            Lanlavik.Data.BusinessResult<bool> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // Both out arguments are bound again on every attempt. The successful
                        // attempt must assign both, so the pair the caller reads comes from that
                        // one attempt.
                        _result = base.InnerInterface.ExisteAnomaliesTransfertPS(codeDossier, out rapportPourMiseAJourEmplacement, out rapportPourIntegrationDossier);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteAnomaliesTransfertPS");
            }
        }
        
        /// <summary>
        /// Returns a plain string from the inner ObtientRepertoireLocalDeSauvegarde, with no
        /// BusinessResult around it. A null or empty result reaches the caller unchanged, and any
        /// failure the inner call raises reaches the caller as an exception.
        /// </summary>
        public virtual string ObtientRepertoireLocalDeSauvegarde(bool sousRepertoireIntegrationAuto)
        {
            this.BeforeCall("ObtientRepertoireLocalDeSauvegarde");
            string _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ObtientRepertoireLocalDeSauvegarde(sousRepertoireIntegrationAuto);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtientRepertoireLocalDeSauvegarde");
            }
        }
        
        /// <summary>
        /// Forwards codeDossier to the inner ObtientRepertoireLocalDossier. Unlike the method
        /// above, the string comes back wrapped in a BusinessResult&lt;string&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtientRepertoireLocalDossier(string codeDossier)
        {
            this.BeforeCall("ObtientRepertoireLocalDossier");
            Lanlavik.Data.BusinessResult<string> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ObtientRepertoireLocalDossier(codeDossier);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtientRepertoireLocalDossier");
            }
        }
        
        /// <summary>
        /// Forwards one MiseAJour to the inner CreationMiseAJour. If a failing attempt had already
        /// taken effect, a retry sends the same object again, and this adapter adds no guard
        /// against creating it twice.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CreationMiseAJour(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour miseAJour)
        {
            this.BeforeCall("CreationMiseAJour");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.CreationMiseAJour(miseAJour);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("CreationMiseAJour");
            }
        }
        
        /// <summary>
        /// Forwards one MiseAJour to the inner ModifierMiseAJour. The list counterpart is
        /// ModifierListeMiseAJour.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierMiseAJour(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour miseAJour)
        {
            this.BeforeCall("ModifierMiseAJour");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ModifierMiseAJour(miseAJour);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierMiseAJour");
            }
        }
        
        /// <summary>
        /// Forwards two List&lt;string&gt; values, listeModif then listeSupp, to the inner
        /// ModifierListeMiseAJourApresSuppression. Both have the same type, so their order at the
        /// call is the only thing keeping them apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierListeMiseAJourApresSuppression(System.Collections.Generic.List<string> listeModif, System.Collections.Generic.List<string> listeSupp)
        {
            this.BeforeCall("ModifierListeMiseAJourApresSuppression");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ModifierListeMiseAJourApresSuppression(listeModif, listeSupp);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierListeMiseAJourApresSuppression");
            }
        }
        
        /// <summary>
        /// Forwards id to the inner ChargerMiseAJour and returns one MiseAJour in a BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour> ChargerMiseAJour(string id)
        {
            this.BeforeCall("ChargerMiseAJour");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ChargerMiseAJour(id);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerMiseAJour");
            }
        }
        
        /// <summary>
        /// Forwards a FiltreMiseAjour from the ConsultationMiseAJour namespace to the inner
        /// ChargerListeMiseAJourParFiltre. ChargerListeMiseAJour, below, selects by a list of ids
        /// instead.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour>> ChargerListeMiseAJourParFiltre(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour.FiltreMiseAjour filtre)
        {
            this.BeforeCall("ChargerListeMiseAJourParFiltre");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ChargerListeMiseAJourParFiltre(filtre);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeMiseAJourParFiltre");
            }
        }
        
        /// <summary>
        /// Forwards listeId to the inner ChargerListeMiseAJour. The list reference is passed as is,
        /// including when it is null or empty.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour>> ChargerListeMiseAJour(System.Collections.Generic.List<string> listeId)
        {
            this.BeforeCall("ChargerListeMiseAJour");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ChargerListeMiseAJour(listeId);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeMiseAJour");
            }
        }
        
        /// <summary>
        /// Forwards one string and the estEtalon flag to the inner ChargerInformationDossierBase.
        /// codesDossier is typed as a single string, and a single InformationDossierBase comes
        /// back.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDossierBase> ChargerInformationDossierBase(string codesDossier, bool estEtalon)
        {
            this.BeforeCall("ChargerInformationDossierBase");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDossierBase> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ChargerInformationDossierBase(codesDossier, estEtalon);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerInformationDossierBase");
            }
        }
        
        /// <summary>
        /// A parameterless forward to the inner ChargerInformationsTousDossiersBase. It returns a
        /// dictionary keyed by string rather than the single record that
        /// ChargerInformationDossierBase gives.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDossierBase>> ChargerInformationsTousDossiersBase()
        {
            this.BeforeCall("ChargerInformationsTousDossiersBase");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDossierBase>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ChargerInformationsTousDossiersBase();
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerInformationsTousDossiersBase");
            }
        }
        
        /// <summary>
        /// Forwards codeDossier to the inner ChargerDossier and returns a Dossier from the
        /// Administrations.Dossiers namespace, with libelleDossier as an out string. As with the
        /// other out parameters, the caller's variable is guaranteed set only after a normal
        /// return.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> ChargerDossier(string codeDossier, out string libelleDossier)
        {
            this.BeforeCall("ChargerDossier");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // libelleDossier is bound to the caller's variable on every attempt. The
                        // assignment made by the successful attempt is the one that remains.
                        _result = base.InnerInterface.ChargerDossier(codeDossier, out libelleDossier);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerDossier");
            }
        }
        
        /// <summary>
        /// etatDossier comes from the Lanlavik.Compta.Common namespace, unlike the other enum
        /// parameters in this class.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifieEtatDossier(string codeDossier, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert etatDossier)
        {
            // Forwards codeDossier and etatDossier to the inner ModifieEtatDossier and returns its
            // BusinessResult. The enum value is passed without any range check.
            this.BeforeCall("ModifieEtatDossier");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ModifieEtatDossier(codeDossier, etatDossier);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifieEtatDossier");
            }
        }
        
        /// <summary>
        /// Forwards a filter and five booleans to the inner ObtenirListeInformationDossierServeur.
        /// Its argument list matches the first five of ChargerListeInformationDossierServeur. The
        /// two methods reach different inner members, and neither supplies the other's extra flags.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDossierServeur>> ObtenirListeInformationDossierServeur(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.FiltreTransfPSDossier filtre, bool dossierPresent, bool infosDemandesTravaux, bool infosEmplacement, bool infosSiteAffect)
        {
            this.BeforeCall("ObtenirListeInformationDossierServeur");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDossierServeur>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ObtenirListeInformationDossierServeur(filtre, dossierPresent, infosDemandesTravaux, infosEmplacement, infosSiteAffect);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeInformationDossierServeur");
            }
        }
        
        /// <summary>
        /// Forwards only the filter to the inner ObtenirListeInformationDossierLocal. It returns a
        /// list of InformationDossierLocal, a different element type from the
        /// InformationDossierServeur lists above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDossierLocal>> ObtenirListeInformationDossierLocal(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.FiltreTransfPSDossier filtre)
        {
            this.BeforeCall("ObtenirListeInformationDossierLocal");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.InformationDossierLocal>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ObtenirListeInformationDossierLocal(filtre);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeInformationDossierLocal");
            }
        }
        
        /// <summary>
        /// Forwards a list of ClientChoixEntrepriseV1 to the inner FiltrerListeDossierParVersion
        /// and returns a list of the same element type. The input list is handed on by reference.
        /// The inner call decides whether the returned list is the same instance or a new one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> FiltrerListeDossierParVersion(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1> entreprises)
        {
            this.BeforeCall("FiltrerListeDossierParVersion");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.FiltrerListeDossierParVersion(entreprises);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("FiltrerListeDossierParVersion");
            }
        }
        
        /// <summary>
        /// Forwards nomServeur to the inner ObtenirListeDossierPourNomServeur and returns a list of
        /// strings. The next method has the same shape but calls ObtenirListeCollaPourNomServeur.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ObtenirListeDossierPourNomServeur(string nomServeur)
        {
            this.BeforeCall("ObtenirListeDossierPourNomServeur");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ObtenirListeDossierPourNomServeur(nomServeur);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeDossierPourNomServeur");
            }
        }
        
        /// <summary>
        /// Same shape as the method above, one server name in and a BusinessResult of a string list
        /// out, but routed to a different inner member.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ObtenirListeCollaPourNomServeur(string nomServeur)
        {
            this.BeforeCall("ObtenirListeCollaPourNomServeur");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ObtenirListeCollaPourNomServeur(nomServeur);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeCollaPourNomServeur");
            }
        }
        
        /// <summary>
        /// Forwards a ServeurTransfert object to the inner VerifierExistenceServeur. Compare
        /// VerifierExistenceServeurParametre, which takes only a name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerifierExistenceServeur(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfert serveur)
        {
            this.BeforeCall("VerifierExistenceServeur");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.VerifierExistenceServeur(serveur);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierExistenceServeur");
            }
        }
        
        /// <summary>
        /// Forwards idMiseAJour to the inner ChargerListeHistoriqueMiseAJour and returns a list of
        /// HistoMiseAJour records.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour>> ChargerListeHistoriqueMiseAJour(string idMiseAJour)
        {
            this.BeforeCall("ChargerListeHistoriqueMiseAJour");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ChargerListeHistoriqueMiseAJour(idMiseAJour);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeHistoriqueMiseAJour");
            }
        }
        
        /// <summary>
        /// Forwards id and dateTransfert to the inner ChargerHistoriqueMiseAJour and returns one
        /// HistoMiseAJour. DateTime is a value type, so each retry sends exactly the caller's
        /// value, Kind included.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour> ChargerHistoriqueMiseAJour(string id, System.DateTime dateTransfert)
        {
            this.BeforeCall("ChargerHistoriqueMiseAJour");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ChargerHistoriqueMiseAJour(id, dateTransfert);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerHistoriqueMiseAJour");
            }
        }
        
        /// <summary>
        /// Forwards a list of dossier codes and a comment string to the inner
        /// DonnerListeDernierRapportTraitement. It returns a dictionary keyed by string with a
        /// RapportTransfertDossier per entry. The comment is passed as is, null included.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RapportTransfertDossier>> DonnerListeDernierRapportTraitement(System.Collections.Generic.List<string> listeCodeDossier, string comment)
        {
            this.BeforeCall("DonnerListeDernierRapportTraitement");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.RapportTransfertDossier>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.DonnerListeDernierRapportTraitement(listeCodeDossier, comment);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerListeDernierRapportTraitement");
            }
        }
        
        /// <summary>
        /// Forwards idMiseAJour to the inner SupprimerMiseAJour and returns its BusinessResult.
        /// SupprimerPhysiquementMiseAJour, below, is a separate void call that takes a path and a
        /// file name instead.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerMiseAJour(string idMiseAJour)
        {
            this.BeforeCall("SupprimerMiseAJour");
            Lanlavik.Data.BusinessResult _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.SupprimerMiseAJour(idMiseAJour);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerMiseAJour");
            }
        }
        
        /// <summary>
        /// Forwards cheminMiseAjour and nomFichier to the inner SupprimerPhysiquementMiseAJour and
        /// returns nothing. With no result object, the caller learns of a failure only from the
        /// exception rethrown once OnExceptionCall declines another attempt.
        /// </summary>
        public virtual void SupprimerPhysiquementMiseAJour(string cheminMiseAjour, string nomFichier)
        {
            this.BeforeCall("SupprimerPhysiquementMiseAJour");
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // The two strings are forwarded separately; the adapter does not combine
                        // them into a path.
                        base.InnerInterface.SupprimerPhysiquementMiseAJour(cheminMiseAjour, nomFichier);
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerPhysiquementMiseAJour");
            }
        }
        
        /// <summary>
        /// A parameterless forward to the inner ObtenirDateFichierDistantMax. The value type is a
        /// nullable DateTime, so a successful BusinessResult may still carry no date. Reading Value
        /// without checking HasValue throws when no date is present.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> ObtenirDateFichierDistantMax()
        {
            this.BeforeCall("ObtenirDateFichierDistantMax");
            Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ObtenirDateFichierDistantMax();
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirDateFichierDistantMax");
            }
        }
        
        /// <summary>
        /// Forwards codeDossiers, typed as IEnumerable&lt;string&gt;, to the inner
        /// ChargerCorrespDossierEmplacementDossier. It returns a dictionary of EmplacementDossier
        /// keyed by string. A retry hands over the same sequence object, so a deferred query is
        /// evaluated again, and a sequence that can be enumerated only once may already be used up.
        /// Passing a materialized collection such as a list avoids both.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.EmplacementDossier>> ChargerCorrespDossierEmplacementDossier(System.Collections.Generic.IEnumerable<string> codeDossiers)
        {
            this.BeforeCall("ChargerCorrespDossierEmplacementDossier");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.EmplacementDossier>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ChargerCorrespDossierEmplacementDossier(codeDossiers);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerCorrespDossierEmplacementDossier");
            }
        }
        
        /// <summary>
        /// Forwards codesDossiers, also an IEnumerable&lt;string&gt;, to the inner
        /// ObtientdateDernierTransfertOriginal. It returns a dictionary mapping strings to
        /// non-nullable DateTime values. The re-enumeration point from the method above applies
        /// here on retries too.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.DateTime>> ObtientdateDernierTransfertOriginal(System.Collections.Generic.IEnumerable<string> codesDossiers)
        {
            this.BeforeCall("ObtientdateDernierTransfertOriginal");
            Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.DateTime>> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        _result = base.InnerInterface.ObtientdateDernierTransfertOriginal(codesDossiers);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtientdateDernierTransfertOriginal");
            }
        }
        
        /// <summary>
        /// Forwards a ServeurTransfert, the calling poste's name, the MiseAJour to integrate and a
        /// ModeStockageCollab to the inner IntegrationMiseAJour. It returns a HistoMiseAJour in a
        /// BusinessResult. The four values are positional and are forwarded in declared order on
        /// every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour> IntegrationMiseAJour(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ServeurTransfert serveur, string nomPosteAppelant, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MiseAJour miseAJourAIntegrer, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeStockageCollab modeStockageCollab)
        {
            this.BeforeCall("IntegrationMiseAJour");
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.HistoMiseAJour> _result;
            try {
                int retryCount;
                for (retryCount = 0; true; retryCount = (retryCount + 1))
                {
                    try
                    {
                        // If an attempt fails after partly integrating, the retry sends the same
                        // MiseAJour again. This adapter adds no check against a repeated
                        // integration.
                        _result = base.InnerInterface.IntegrationMiseAJour(serveur, nomPosteAppelant, miseAJourAIntegrer, modeStockageCollab);
                        return _result;
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            continue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("IntegrationMiseAJour");
            }
        }
        
        /// <summary>
        /// A parameterless constructor with an empty body that runs only the base class's
        /// parameterless constructor. This class assigns nothing of its own, and InnerInterface is
        /// not set here.
        /// </summary>
        public TransfPSService_Adapter()
        {
        }
    }
}
#pragma warning restore 1591
