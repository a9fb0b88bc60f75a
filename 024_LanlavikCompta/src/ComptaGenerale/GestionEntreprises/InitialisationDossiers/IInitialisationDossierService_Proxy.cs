using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Xml.Serialization;
using System.ServiceModel.Discovery;
using System.Security.Cryptography.X509Certificates;
using System.Security;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.Windows.Forms;


// Attention : avec le service des durées de vie, il faut passer par les caller et non plus en direct sur les proxy.
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Data;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Description;
using Lanlavik.ServiceModel.Security;
using Lanlavik.Security.Cryptography;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers
{
    /// <summary>
    /// Implements the service contract by sending every member through CallMethod on the
    /// SingleChannelCaller given to the base class, so no typed channel is held here. Each member
    /// follows the same pattern: BeforeCall, a retry loop around one remote call, then AfterCall in
    /// a finally block.
    /// </summary>
    public class IInitialisationDossierService_Proxy : SingleChannelProxyBase, IInitialisationDossierService
    {
        // <summary>
        // Constructeur
        // </summary>
        // <param name="caller">SingleChannelCaller, enveloppe intermédiaire permettant de prendre en compte les durées de vie configurées dans le serveur de services</param>
        // <param name="serviceProvider">Contrat de service utilisé</param>
        // <param name="clientContext">Contexte réseau et utilisateur actuel</param>
        public IInitialisationDossierService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }
    
        #region IInitialisationDossierService Members
    
        // <summary>
        // Initialiser un dossier Express à minima
        // </summary>
        // <param name="parametre">Paramètres nécessaires à l'initialisation du dossier Express à minima</param>
        // <returns>BusinessResult. Void</returns>

        public virtual Lanlavik.Data.BusinessResult InitialiserDossierAMinima(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ParametreInitialisationDossierAMinima parametre)
        {
            // This runs before the try, so if the hook throws, AfterCall is not run and nothing is
            // sent. The string must match the name given to AfterCall, because nothing ties either
            // one to the method.
            this.BeforeCall("InitialiserDossierAMinima");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult result = default(Lanlavik.Data.BusinessResult);
            try
            {
                // The loop has no limit of its own. It ends only on success or when
                // OnExceptionCall returns false, so the base class alone decides how many attempts
                // are made.
                while (true)
                {
                    // The parameter wrappers are rebuilt inside the loop, so every attempt wraps
                    // the same argument values again.
                    try
                    {
                        // Préparation des paramètres
                        Lanlavik.ServiceModel.SingleChannelCallParameter _parametre = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametre, typeof(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.ParametreInitialisationDossierAMinima), SingleChannelCallParameterModifier.None);
                        // The operation is found by its string name on the interface type, so
                        // renaming the contract method still compiles but fails here at run time.
                        // The array must follow the contract's parameter order. The cast is inside
                        // the try, so a result of the wrong type goes to OnExceptionCall like any
                        // other failure.
                        result = (Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IInitialisationDossierService), "InitialiserDossierAMinima", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { _parametre }));
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // tryIndex counts the attempts that have already failed: the first failure
                        // reports 0, and if a third attempt fails it reports 2.
                        if (this.OnExceptionCall(ex, tryIndex))
                        {
                            tryIndex++;
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace for the caller.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // This runs once per call, not once per attempt, whether the call returned or
                // threw.
                this.AfterCall("InitialiserDossierAMinima");
            }
            return result;
        }
        
        // <summary>
        // Initialiser un dossier
        // </summary>
        // <param name="codeColla">Code collaborateur</param>
        // <param name="paramInitDossier">Paramètres d'initialisation du dossier</param>
        // <param name="initSocieteGCGI">Indique s'il s'agit d'une initialisation de société GCGI</param>
        // <returns>BusinessResult. Guid = Identifiant du nouveau dossier</returns>

        public virtual Lanlavik.Data.BusinessResult<System.Guid> InitialiserDossier(string codeColla, Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier paramInitDossier, bool initSocieteGCGI)
        {
            this.BeforeCall("InitialiserDossier");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult<System.Guid> result = default(Lanlavik.Data.BusinessResult<System.Guid>);
            try
            {
                while (true)
                {
                    try
                    {
                        // Préparation des paramètres
                        Lanlavik.ServiceModel.SingleChannelCallParameter _codeColla = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeColla, typeof(string), SingleChannelCallParameterModifier.None);
                        // Each wrapper carries its declared type, so a null paramInitDossier is
                        // still sent with its type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter _paramInitDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramInitDossier, typeof(Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers.ParamInitialisationDossier), SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter _initSocieteGCGI = new Lanlavik.ServiceModel.SingleChannelCallParameter(initSocieteGCGI, typeof(bool), SingleChannelCallParameterModifier.None);
                        // The order must stay codeColla, paramInitDossier, initSocieteGCGI to
                        // match the contract. The bool is boxed with typeof(bool) so it travels
                        // like the other parameters.
                        result = (Lanlavik.Data.BusinessResult<System.Guid>)(this.CallMethod(typeof(IInitialisationDossierService), "InitialiserDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { _codeColla, _paramInitDossier, _initSocieteGCGI }));
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryIndex))
                        {
                            tryIndex++;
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
                this.AfterCall("InitialiserDossier");
            }
            return result;
        }
        
        // <summary>
        // Enregistre un rapport de traitement sans démarrer l'initialisation du dossier pour qu'il soit envoyé au service des rapports de traitement pour affichage
        // </summary>
        // <param name="rapportTraitement">Rapport de traitement à enregistrer</param>
        // <returns>BusinessResult. Void</returns>

        public virtual Lanlavik.Data.BusinessResult EnregistrerRapportTraitement(Lanlavik.Progiciel.Data.Treatment.TreatmentReport rapportTraitement)
        {
            this.BeforeCall("EnregistrerRapportTraitement");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult result = default(Lanlavik.Data.BusinessResult);
            try
            {
                while (true)
                {
                    try
                    {
                        // Préparation des paramètres
                        Lanlavik.ServiceModel.SingleChannelCallParameter _rapportTraitement = new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportTraitement, typeof(Lanlavik.Progiciel.Data.Treatment.TreatmentReport), SingleChannelCallParameterModifier.None);
                        // A retry sends the same report instance again, without checking whether
                        // an earlier attempt recorded it.
                        result = (Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IInitialisationDossierService), "EnregistrerRapportTraitement", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { _rapportTraitement }));
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryIndex))
                        {
                            tryIndex++;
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
                this.AfterCall("EnregistrerRapportTraitement");
            }
            return result;
        }
        #endregion
    }
}
