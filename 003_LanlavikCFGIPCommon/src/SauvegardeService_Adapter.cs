/*
 * Wraps each operation of an inner service object in one shared call pattern: announce the call by
 * name, invoke the inner method with the caller's arguments unchanged, and hand back its return
 * value and out results. When the inner call throws, the hook OnExceptionCall decides, from the
 * exception and the count of failures so far, whether to run the call again or rethrow. AfterCall
 * receives the same name as BeforeCall and runs in a finally block. Each public call is therefore
 * bracketed once, however many attempts it makes and whether it succeeds or throws. The class
 * declares no fields; each method keeps only a local retry counter.
 */
using System;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
namespace Lanlavik.CFGIP.Common{


    /// <summary>
    /// Derives from a stub base typed on ISauvegardeService and implements
    /// ISauvegardeServiceDynamic_ForWCF by forwarding. Every member is virtual, so a subclass can
    /// replace one operation while the others keep their bracketing and retry behaviour.
    /// </summary>
    public class SauvegardeService_Adapter: StandardServiceStubBase<ISauvegardeService>, ISauvegardeServiceDynamic_ForWCF
    {
        /// <summary>
        /// Template for the other methods: bracket with BeforeCall and AfterCall, then loop over
        /// attempts on InnerInterface until one succeeds or OnExceptionCall declines a retry.
        /// </summary>
        public virtual void BaseOffLine(System.String baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call.
            BeforeCall("BaseOffLine");
            try
            {
                // Counts failures already accepted for retry; starting at 0 means the first
                // failure is reported to OnExceptionCall with 0, the second with 1, and so on.
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        // The inner call assigns businessResult, which is what lets the following
                        // break leave the out parameter definitely assigned.
                        InnerInterface.BaseOffLine(baseName, out businessResult);
                        // The loop is left only after an attempt completes without throwing.
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        // A true result asks for another attempt: one failure followed by a
                        // success makes two inner calls. A false result rethrows with a bare
                        // throw, which keeps the original exception and its stack trace for the
                        // caller.
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs after success or after the rethrow, once per public call rather than once
                // per attempt.
                AfterCall("BaseOffLine");
            }
        }
        
        /// <summary>
        /// Same retry and bracketing as BaseOffLine; the two Boolean flags are forwarded as given,
        /// so their meaning rests entirely on the inner implementation.
        /// </summary>
        public virtual void BaseOffLineWithManageIndexOption(System.String baseName, System.Boolean ignorerManageIndex, System.Boolean ignorerShrinkFile, out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("BaseOffLineWithManageIndexOption");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.BaseOffLineWithManageIndexOption(baseName, ignorerManageIndex, ignorerShrinkFile, out businessResult);
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("BaseOffLineWithManageIndexOption");
            }
        }
        
        /// <summary>
        /// Both bracket calls use the literal "BaseOnLine". Renaming the method means changing both
        /// strings together to keep them consistent.
        /// </summary>
        public virtual void BaseOnLine(System.String baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("BaseOnLine");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.BaseOnLine(baseName, out businessResult);
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("BaseOnLine");
            }
        }
        
        /// <summary>
        /// Forwards the name and the physical path on every attempt; nothing between attempts
        /// alters them, so a retry re-sends exactly the same arguments.
        /// </summary>
        public virtual void AttacheBase(System.String baseName, System.String baseCheminPhysique, out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("AttacheBase");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.AttacheBase(baseName, baseCheminPhysique, out businessResult);
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("AttacheBase");
            }
        }
        
        /// <summary>
        /// Worked case: if the inner call throws twice and OnExceptionCall returns true for nbCall
        /// 0 and then 1, the third attempt runs with nbCall at 2. Its success breaks out, and
        /// AfterCall runs once.
        /// </summary>
        public virtual void BaseOffLineZip(System.String baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("BaseOffLineZip");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.BaseOffLineZip(baseName, out businessResult);
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("BaseOffLineZip");
            }
        }
        
        /// <summary>
        /// A retry repeats the whole inner call from the start, so an inner operation that failed
        /// partway is invoked again in full rather than resumed.
        /// </summary>
        public virtual void DetacheBase(System.String baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("DetacheBase");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.DetacheBase(baseName, out businessResult);
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("DetacheBase");
            }
        }
        
        /// <summary>
        /// Returns the inner Boolean directly from inside the loop, so no break is needed. The
        /// finally block still runs AfterCall after the result is computed and before it reaches
        /// the caller.
        /// </summary>
        public virtual System.Boolean BaseExiste(System.String baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("BaseExiste");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        // This return ends both the loop and the method on the first attempt that
                        // does not throw.
                        return InnerInterface.BaseExiste(baseName, out businessResult);
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("BaseExiste");
            }
        }
        
        /// <summary>
        /// When OnExceptionCall returns false, the exception propagates to the caller and this call
        /// produces no businessResult.
        /// </summary>
        public virtual void SupprimeBase(System.String baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("SupprimeBase");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.SupprimeBase(baseName, out businessResult);
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimeBase");
            }
        }
        
        /// <summary>
        /// No argument checks happen here: a null or empty baseName is forwarded as is, and any
        /// exception it provokes goes through OnExceptionCall like any other failure.
        /// </summary>
        public virtual void BaseShrinkFile(System.String baseName, out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("BaseShrinkFile");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.BaseShrinkFile(baseName, out businessResult);
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("BaseShrinkFile");
            }
        }
        
        /// <summary>
        /// Forwards the old name, the new name and the Boolean in the order received. Swapping the
        /// first two would compile silently, since both are strings.
        /// </summary>
        public virtual void RenommerBase(System.String ancienNomBase, System.String nouveauNomBase, System.Boolean garderAncNomLogique, out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("RenommerBase");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.RenommerBase(ancienNomBase, nouveauNomBase, garderAncNomLogique, out businessResult);
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("RenommerBase");
            }
        }
        
        /// <summary>
        /// The result comes back as the return value rather than through an out parameter, and the
        /// retry loop returns it unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RenommerBaseSuiteRemontee(System.String ancienNomLogiqueBase, System.String nouveauNomLogiqueBase)
        {
            BeforeCall("RenommerBaseSuiteRemontee");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.RenommerBaseSuiteRemontee(ancienNomLogiqueBase, nouveauNomLogiqueBase);
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("RenommerBaseSuiteRemontee");
            }
        }
        
        /// <summary>
        /// Takes no input, so every attempt is identical. It returns the inner Boolean and fills
        /// businessResult from that same inner call.
        /// </summary>
        public virtual System.Boolean InstanceEnCourEstUneVersionSQL2008R2(out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("InstanceEnCourEstUneVersionSQL2008R2");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.InstanceEnCourEstUneVersionSQL2008R2(out businessResult);
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("InstanceEnCourEstUneVersionSQL2008R2");
            }
        }
        
        /// <summary>
        /// The only void operation without inputs; it completes when one inner attempt returns, and
        /// its outcome is carried solely in businessResult.
        /// </summary>
        public virtual void EffacerPoolDeConnexion(out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("EffacerPoolDeConnexion");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.EffacerPoolDeConnexion(out businessResult);
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EffacerPoolDeConnexion");
            }
        }
        
        /// <summary>
        /// Passes the file name and the Guid through on each attempt without inspecting either.
        /// </summary>
        public virtual void SupprimeBaseTemporaireSauvegarde(System.String nomFichier, System.Guid idSauvegarde, out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("SupprimeBaseTemporaireSauvegarde");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.SupprimeBaseTemporaireSauvegarde(nomFichier, idSauvegarde, out businessResult);
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimeBaseTemporaireSauvegarde");
            }
        }
        
        /// <summary>
        /// Each attempt gets a fresh Boolean from the inner call, so a retry after a failure
        /// reports the state seen at that later attempt, not at the first.
        /// </summary>
        public virtual System.Boolean VerifieEtatTransfertFichierSauvegardeSurServeurSql(System.Guid idSauvegarde, out Lanlavik.Data.BusinessResult businessResult)
        {
            BeforeCall("VerifieEtatTransfertFichierSauvegardeSurServeurSql");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.VerifieEtatTransfertFichierSauvegardeSurServeurSql(idSauvegarde, out businessResult);
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("VerifieEtatTransfertFichierSauvegardeSurServeurSql");
            }
        }
        
        /// <summary>
        /// The out parameter is named br rather than businessResult, but it is handled identically:
        /// assigned by the inner call and kept when the loop breaks.
        /// </summary>
        public virtual void NettoyerBaseSql(System.String repertoireBaseLocal, System.String baseName, System.String fileName, out Lanlavik.Data.BusinessResult br)
        {
            BeforeCall("NettoyerBaseSql");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        InnerInterface.NettoyerBaseSql(repertoireBaseLocal, baseName, fileName, out br);
                        break;
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("NettoyerBaseSql");
            }
        }
        
        /// <summary>
        /// Returns the generic BusinessResult&lt;string&gt; from the inner call. With no arguments
        /// and no out parameter, the return inside the loop is its only exit other than a rethrow.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.String> LireDatasetLabelBase()
        {
            BeforeCall("LireDatasetLabelBase");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.LireDatasetLabelBase();
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("LireDatasetLabelBase");
            }
        }
        
        /// <summary>
        /// The returned BusinessResult is handed back without inspection, so a failed outcome
        /// reported inside it does not trigger a retry; only a thrown exception does.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistreDatasetLabelBase(System.String datasetLabel)
        {
            BeforeCall("EnregistreDatasetLabelBase");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.EnregistreDatasetLabelBase(datasetLabel);
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistreDatasetLabelBase");
            }
        }
        
        /// <summary>
        /// Like EnregistreDatasetLabelBase, but it also forwards nomBase ahead of the label,
        /// matching the inner method's parameter order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistreDatasetLabelBaseSurBaseSpecifique(System.String nomBase, System.String datasetLabel)
        {
            BeforeCall("EnregistreDatasetLabelBaseSurBaseSpecifique");
            try
            {
                int nbCall = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.EnregistreDatasetLabelBaseSurBaseSpecifique(nomBase, datasetLabel);
                    }
                    catch (System.Exception exception)
                    {
                        if (OnExceptionCall(exception, nbCall))
                            nbCall++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistreDatasetLabelBaseSurBaseSpecifique");
            }
        }
    }
}
