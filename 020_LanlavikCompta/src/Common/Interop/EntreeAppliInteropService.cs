#region USING

using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Runtime.InteropServices.Serialization;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
#endregion

namespace Lanlavik.Compta.Common.Interop
{
    /// <summary>
    /// TEntreeAppliInteropService pour echanges CS - Delphi
    /// </summary>
    public class EntreeAppliInteropService : CONativeObjectBase
    {
        /// <summary>
        /// InfosContexteEntreeAppliInterop
        /// </summary>
        InfosContexteEntreeAppliInterop _infosContexteEntreeAppliInterop;

        /// <summary>
        /// Constructeur
        /// </summary>
        public EntreeAppliInteropService()
            : base("TEntreeAppliInteropService")
        {
        }

        /// <summary>
        /// Donner InfosContexteEntreeAppliInterop
        /// </summary>
        /// <returns>InfosContexteEntreeAppliInterop</returns>
        private Lanlavik.Data.BusinessResult<InfosContexteEntreeAppliInterop> DonnerInfosContexteEntreeAppliInterop()
        {
            // Lazy cache. The context is filled once per service instance, and every later call
            // returns the same object. Session changes made after the first call are therefore not
            // seen, and a TypeEntreeDossier set by an earlier caller stays until it is
            // overwritten.
            BusinessResult<InfosContexteEntreeAppliInterop> result = new BusinessResult<InfosContexteEntreeAppliInterop>();
            if (_infosContexteEntreeAppliInterop == null)
            {
                _infosContexteEntreeAppliInterop = new InfosContexteEntreeAppliInterop();
                // Filling happens only on this first call. Later calls return the cached object
                // without filling it again, whatever this first result was.
                result.Merge(AlimenterInfosContexteEntreeAppliInterop(_infosContexteEntreeAppliInterop));
            }
            result.Value = _infosContexteEntreeAppliInterop;
            return result;
        }

        /// <summary>
        /// RemonterSauvegarde
        /// </summary>
        /// <param name="remonterDossierInterop">RemonterDossierInterop</param>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult RemonterSauvegarde(RemonterDossierInterop remonterDossierInterop)
        {
            BusinessResult result;
            // Only the serialized RemonterDossierInterop crosses the boundary. The result comes
            // entirely from the native side.
            ExecuteToNativeWorld("RemonterSauvegarde", SerializeHelper.Serialize(remonterDossierInterop), out result);
            return result;
        }

        /// <summary>
        /// CreerBasePrest
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult CreerBasePrest()
        {
            BusinessResult result;
            ExecuteToNativeWorld("CreerBasePrest", "", out result);
            return result;
        }

        /// <summary>
        /// CreerBaseIndiv
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult CreerBaseIndiv()
        {
            BusinessResult result;
            ExecuteToNativeWorld("CreerBaseIndiv", "", out result);
            return result;
        }

        /// <summary>
        /// Gere l'appel à Delphi de l'évènement classique pour la mise à jour de base de donnée
        /// </summary>
        /// <param name="dataBaseName">Base de donnée à Mettre à jour</param>
        /// <returns>Résultat de l'opération</returns>
        /// <remarks>Attention, de part cette technique, la base courante IS CHANGED !!</remarks>
        public BusinessResult LancerTraitementAvantMigrationDomaine(string dataBaseName)
        {
            BusinessResult result;
            // The current database name and domain are saved because the native call switches
            // them, as the remark says.
            string oldDataBaseName = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DataBaseName;
            int oldDomainId = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId;
            try
            {
                // The return inside try still lets the finally block run before the caller gets
                // the result.
                ExecuteToNativeWorld("LancerTraitementAvantMigrationDomaine", dataBaseName, out result);
                return result;
            }
            finally
            {
                // Restored even when the native call throws, so the caller always continues on its
                // original base and domain.
                Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DataBaseName = oldDataBaseName;
                Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId = oldDomainId;
            }
        }

        /// <summary>
        /// Lire liste bases communes et verion IGI
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult<List<string>> LireListeBasesCommunesPDX()
        {
            BusinessResult<List<string>> result = new BusinessResult<List<string>>();
            BusinessResult aResult;
            // The reply is a semicolon-separated list of names.
            string resultat = this.ExecuteToNativeWorld("LireListeBasesCommunesPDX", "", out aResult);
            result.Merge(aResult);
            // Value is never null. An empty or whitespace reply gives an empty list, even when the
            // call failed.
            result.Value = new List<string>();
            if (!string.IsNullOrWhiteSpace(resultat))
            {
                // Split keeps empty entries, so "a;;b" yields three items, the middle one empty.
                result.Value.AddRange(resultat.Split(';').ToList());
            }
            return result;
        }

        /// <summary>
        /// Retourne le numéro de poste
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public string RetourneNumeroPoste()
        {
            // The raw reply is returned without any result check.
            return ExecuteToNativeWorld("RetourneNumeroPoste", "");
        }
        
        /// <summary>
        /// Déconnexion de la base courante
        /// </summary>
        /// <returns>flag indiquant si la déconnexion est OK</returns>
        public bool DeconnexionBaseCourante()
        {
            // Only a reply of "OK", in any letter case, counts as a successful disconnection. Any
            // other text, including an empty one, gives false.
            return string.Equals(ExecuteToNativeWorld("DeconnexionBaseCourante", ""), "OK", StringComparison.CurrentCultureIgnoreCase);
        }

        #region TRAITEMENT AVANT CHOIX DOSSIER - Côté Application d'entrée [Compta ou Paie(PECKER)]

        /// <summary>
        /// Lancer les traitements Delphi avant le choix d'un dossier de saisie
        /// </summary>
        /// <param name="commande">Commande à executer Côté Delphi</param>
        /// <returns>Résultat de l'opération</returns>
        private Lanlavik.Data.BusinessResult LancerTraitementDelphiAvantChoixDossier(string commande)
        {
            // Shared path for every command in this region. Each one sends the same cached context
            // and differs only by command name.
            BusinessResult result = new BusinessResult();

            // All commands using this helper share one context object per service instance.
            Lanlavik.Data.BusinessResult<InfosContexteEntreeAppliInterop> infosContexteResult = DonnerInfosContexteEntreeAppliInterop();
            result.Merge(infosContexteResult);

            if (result.IsSuccess)
            {
                // The out overload replaces result, so the returned value is the native outcome
                // alone.
                ExecuteToNativeWorld(commande, SerializeHelper.Serialize(infosContexteResult.Value), out result);
            }
            return result;
        }

        /// <summary>
        /// InitialiserContexteDelphiSuiteAuthentification
        /// </summary>
        /// <remarks>Attention, il s'agit d'une exception au principe DonnerInfosContexteEntreeAppliInterop, cette méthode ne doit pas être appelée dans les autres cas de figures qu'après une connexion WS</remarks>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult InitialiserContexteDelphiSuiteAuthentification()
        {
            // Must only follow a web-service connection, per the remark. If it is the first
            // caller, the context it fills here is the one cached for all later commands.
            return this.LancerTraitementDelphiAvantChoixDossier("InitialiserContexteDelphi");
        }

        /// <summary>
        /// Activer la synchro de fichiers SGE
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFichierSGE()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementFichierSGE");
        }

        /// <summary>
        /// Demande du déclenchement des traitements de fin de chargement de la table code
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult FinTraitementAvantChoixDossier()
        {
            return LancerTraitementDelphiAvantChoixDossier("FinTraitementAvantChoixDossier");
        }

        /// <summary>
        /// Demande du déclenchement des traitements de fin de chargement des composants de la paie
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult FinTraitementApresChoixDossier()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("FinTraitementApresChoixDossier");
        }

        /// <summary>
        /// Activer la synchro de fichiers gez
        /// </summary>
        /// <remarks>
        /// Attention, il s'agit d'une méthode intermédiaire pour le recalcul des règles, ce traitement ne suffit pas à lui seul pour le recalcul effectif des règles, il convient de faire une passe de recalcul des règles de tout exe
        /// </remarks>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFichiersGEZ()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementFichiersGEZ");
        }

        /// <summary>
        /// Activer la synchro de fichiers ief
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFichiersIEF()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementFichiersIEF");
        }

        /// <summary>
        /// Activer la synchro des fichiers ixm
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFichiersIXM()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementFichiersIXM");
        }

        /// <summary>
        /// TraitementFichiersREV
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFichiersREV()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementFichiersREV");
        }

        /// <summary>
        /// TraitementMoulinetteRevision
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementMoulinetteRevision()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementMoulinetteRevision");
        }

        /// <summary>
        /// Activer la synchro de fichiers pac
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFichiersPAC()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementFichiersPAC");
        }

        /// <summary>
        /// Activer la synchro de fichiers gta
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFichiersGTA()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementFichiersGTA");
        }

        /// <summary>
        /// Activer la synchro de fichiers itb
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFichiersITB()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementFichiersITB");
        }

        /// <summary>
        /// Activer la synchro de fichiers svg
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFichiersSVG()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementFichiersSVG");
        }

        /// <summary>
        /// Activer la synchro de fichiers gvu
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFichiersGVU()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementFichiersGVU");
        }

        /// <summary>
        /// Activer la synchro des fichiers PIC
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFichiersPIC()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementFichiersPIC");
        }

        /// <summary>
        /// Activer la synchro des fichiers des initialisations compta
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementInitComptaAvantChoixDossier()
        {
            return this.LancerTraitementDelphiAvantChoixDossier("TraitementInitComptaAvantChoixDossier");
        }

        #endregion

        #region Traitements sur le choix du dossier - Côté Application d'entrée [Compta ou Paie(PECKER)]

        /// <summary>
        /// Demande d'execution les traitements précédent l'ouverture dossier
        /// </summary>
        /// <param name="typeEntreeDossier">Type d'entrée dossier</param>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementEntreeDossier(TypeEntreeDossier typeEntreeDossier)
        {
            BusinessResult result = new BusinessResult();


            Lanlavik.Data.BusinessResult<InfosContexteEntreeAppliInterop> infosContexteResult = DonnerInfosContexteEntreeAppliInterop();
            result.Merge(infosContexteResult);

            if (result.IsSuccess)
            {
                // This writes into the shared cached context, so the type stays set for later
                // commands that send the context without setting it.
                infosContexteResult.Value.TypeEntreeDossier = typeEntreeDossier;
                ExecuteToNativeWorld("EntreeDossier", SerializeHelper.Serialize(infosContexteResult.Value), out result);
            }
            return result;
        }

        /// <summary>
        /// Activer l'initialisation de la fin d'ouverture dossier (Commun avec TraitementEntreeDossier)
        /// </summary>
        /// <param name="typeEntreeDossier">Type d'entrée dossier</param>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementInitialisationSuiteEntreeDossier(TypeEntreeDossier typeEntreeDossier)
        {
            BusinessResult result = new BusinessResult();


            Lanlavik.Data.BusinessResult<InfosContexteEntreeAppliInterop> infosContexteResult = DonnerInfosContexteEntreeAppliInterop();
            result.Merge(infosContexteResult);

            if (result.IsSuccess)
            {
                // Same shared object as in TraitementEntreeDossier, so the two calls must pass the
                // intended type each time.
                infosContexteResult.Value.TypeEntreeDossier = typeEntreeDossier;
                ExecuteToNativeWorld("InitialisationSuiteEntreeDossier", SerializeHelper.Serialize(infosContexteResult.Value), out result);
            }
            return result;
        }

        /// <summary>
        /// Activer les traitements supplémentaires sur le choix du dossier : remise à NIL des flags des sauvegardes et restaures
        /// </summary>
        /// <param name="typeEntreeDossier">Type d'entrée dossier</param>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementFinEntreeDossier(TypeEntreeDossier typeEntreeDossier)
        {
            BusinessResult result = new BusinessResult();


            Lanlavik.Data.BusinessResult<InfosContexteEntreeAppliInterop> infosContexteResult = DonnerInfosContexteEntreeAppliInterop();
            result.Merge(infosContexteResult);

            if (result.IsSuccess)
            {
                infosContexteResult.Value.TypeEntreeDossier = typeEntreeDossier;
                ExecuteToNativeWorld("TraitementFinEntreeDossier", SerializeHelper.Serialize(infosContexteResult.Value), out result);
            }
            return result;
        }

        /// <summary>
        /// Activer les traitements supplémentaires sur le choix du dossier : mise à jours Divers phase Dossier
        /// </summary>
        /// <param name="typeEntreeDossier">Type d'entrée dossier</param>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementEntreeDossierMajDivers(TypeEntreeDossier typeEntreeDossier)
        {
            BusinessResult result = new BusinessResult();


            Lanlavik.Data.BusinessResult<InfosContexteEntreeAppliInterop> infosContexteResult = DonnerInfosContexteEntreeAppliInterop();
            result.Merge(infosContexteResult);

            if (result.IsSuccess)
            {
                infosContexteResult.Value.TypeEntreeDossier = typeEntreeDossier;
                ExecuteToNativeWorld("TraitementEntreeDossierMajDivers", SerializeHelper.Serialize(infosContexteResult.Value), out result);
            }
            return result;
        }

        /// <summary>
        /// Activer les traitements supplémentaires sur le choix du dossier : Cynebex
        /// </summary>
        /// <param name="typeEntreeDossier">Type d'entrée dossier</param>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementEntreeDossierCynebex(TypeEntreeDossier typeEntreeDossier)
        {
            BusinessResult result = new BusinessResult();


            Lanlavik.Data.BusinessResult<InfosContexteEntreeAppliInterop> infosContexteResult = DonnerInfosContexteEntreeAppliInterop();
            result.Merge(infosContexteResult);

            if (result.IsSuccess)
            {
                infosContexteResult.Value.TypeEntreeDossier = typeEntreeDossier;
                ExecuteToNativeWorld("TraitementEntreeDossierCynebex", SerializeHelper.Serialize(infosContexteResult.Value), out result);
            }
            return result;
        }

        /// <summary>
        /// Activer les traitements supplémentaires sur le choix du dossier : CynebexSynchro lors de l'entrée appli sur Ouverture Dossier
        /// </summary>
        /// <param name="typeEntreeDossier">Type d'entrée dossier</param>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementEntreeDossierCynebexSynchro(TypeEntreeDossier typeEntreeDossier)
        {
            BusinessResult result = new BusinessResult();


            Lanlavik.Data.BusinessResult<InfosContexteEntreeAppliInterop> infosContexteResult = DonnerInfosContexteEntreeAppliInterop();
            result.Merge(infosContexteResult);

            if (result.IsSuccess)
            {
                infosContexteResult.Value.TypeEntreeDossier = typeEntreeDossier;
                ExecuteToNativeWorld("TraitementEntreeDossierCynebexSynchro", SerializeHelper.Serialize(infosContexteResult.Value), out result);
            }
            return result;
        }

        #endregion

        #region Traitements sur le choix du dossier - Côté Application Delphi de supervision [Paramètres de Services]

        /// <summary>
        /// Déclencher Fichiers IPA
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementDossierFichiersIPA()
        {
            // No context is sent. The native side works from its own current state, so these
            // commands assume a folder has already been entered.
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierFichiersIPA", string.Empty, out result);
            return result;
        }

        /// <summary>
        /// Déclencher Fichiers mpt
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementDossierFichiersMPT()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierFichiersMPT", string.Empty, out result);
            return result;
        }

        /// <summary>
        /// Déclencher Fichiers ITB dossier
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public Lanlavik.Data.BusinessResult TraitementDossierFichiersITBDossier()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierFichiersITBDossier", string.Empty, out result);
            return result;
        }
        
        /// <summary>
        /// Déclencher Actua Etalon Auto
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult TraitementDossierActuaEtalonAuto()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierActuaEtalonAuto", string.Empty, out result);
            return result;
        }
        
        /// <summary>
        /// Déclencher Moulinettes modules
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult TraitementDossierMoulinettesModules()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierMoulinettesModules", string.Empty, out result);
            return result;
        }

        /// <summary>
        /// Déclencher Import Factures
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult TraitementDossierImportFactures()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierImportFactures", string.Empty, out result);
            return result;
        }
       
        /// <summary>
        /// Déclencher Fichier EGE
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult TraitementDossierFichierEGE()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierFichierEGE", string.Empty, out result);
            return result;
        }

        /// <summary>
        /// Déclencher Remontée Plaquettes Auto
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult TraitementDossierRemonteePlaquettesAuto()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierRemonteePlaquettesAuto", string.Empty, out result);
            return result;
        }

        /// <summary>
        /// Déclencher le traitement SStatsGi
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult TraitementDossierVentilationStatsGi()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierVentilationStatsGi", string.Empty, out result);
            return result;
        }

        /// <summary>
        /// Déclencher Traitement CopieFichiersEDE
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult TraitementDossierCopieFichiersEDE()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierCopieFichiersEDE", string.Empty, out result);
            return result;
        }

        /// <summary>
        /// Déclencher Traitement FichiersCotis
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult TraitementDossierFichiersCotis()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierFichiersCotis", string.Empty, out result);
            return result;
        }

        /// <summary>
        /// Déclencher Traitement Fichiers Interface
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult TraitementDossierFichiersInterface()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierFichiersInterface", string.Empty, out result);
            return result;
        }

        /// <summary>
        /// Déclencher Traitement Fichiers Stocks BellatroRuminantEtude
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult TraitementDossierFichiersStocksBellatroRuminant()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierFichiersStocksBellatroRuminant", string.Empty, out result);
            return result;
        }

        /// <summary>
        /// Déclencher Traitement fichiers à traiter avant maj
        /// </summary>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult TraitementDossierInitialisationAvantTraitementMAJ()
        {
            BusinessResult result;
            ExecuteToNativeWorld("TraitementDossierInitialisationAvantTraitementMAJ", string.Empty, out result);
            return result;
        }
        
        #endregion

        /// <summary>
        /// LancerProfileChrono
        /// </summary>
        /// <param name="dtStartChrono">Date de l'instant T</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult LancerProfileChrono(DateTime dtStartChrono)
        {
            BusinessResult result;
            // The date is formatted with the current culture. The native side must parse the same
            // culture's format, because day/month order and separators vary.
            ExecuteToNativeWorld("LancerProfileChrono", dtStartChrono.ToString(CultureInfo.CurrentCulture), out result);
            return result;
        }

            /// <summary>
        /// LancerMoulinetteEnLot
        /// </summary>
        /// <param name="cheminFichierMoulinetteEnLot">Chemin du fichier de moulinette en lot</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult LancerMoulinetteEnLot(string cheminFichierMoulinetteEnLot)
        {
            BusinessResult result = new BusinessResult();
            // A new context is filled on each call rather than the cached one. Its type is
            // accepted by AlimenterInfosContexteEntreeAppliInterop, so it carries the same session
            // fields plus the extra arguments.
            InfosContexteTraitementAutoLigneCmd context = new InfosContexteTraitementAutoLigneCmd();
            result.Merge(AlimenterInfosContexteEntreeAppliInterop(context));
            // Assigned even if filling failed, but in that case nothing is sent.
            context.ArgumentStr1 = cheminFichierMoulinetteEnLot;

            if (result.IsSuccess)
            {
                ExecuteToNativeWorld("LancerMoulinetteEnLot", SerializeHelper.Serialize(context), out result);
            }
            return result;
        }

        /// <summary>
        /// Processus batch selon demande
        /// </summary>
        /// <param name="typeDemandeTx">Type de demande à executer : DE,D#, ...</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult LancerDemandeTravauxLot(string typeDemandeTx)
        {
            BusinessResult result = new BusinessResult();
            InfosContexteTraitementAutoLigneCmd context = new InfosContexteTraitementAutoLigneCmd();
            result.Merge(AlimenterInfosContexteEntreeAppliInterop(context));
            // Carries a request type code such as "DE" or "D#" to the native batch process.
            context.ArgumentStr1 = typeDemandeTx;

            if (result.IsSuccess)
            {
                ExecuteToNativeWorld("LancerDemandesTravauxLigneCmde", SerializeHelper.Serialize(context), out result);
            }
            return result;
        }

        /// <summary>
        /// Processus batch selon demande
        /// </summary>
        /// <param name="fichier">Fichier à executer</param> 
        /// <param name="typeDemandeTx">Type de demande à executer : IGT</param>
        /// <returns>Résultat de l'opération</returns>
        public BusinessResult LancerImportGroupeTacheLot(string fichier, string typeDemandeTx)
        {
            BusinessResult result = new BusinessResult();
            InfosContexteTraitementAutoLigneCmd context = new InfosContexteTraitementAutoLigneCmd();
            result.Merge(AlimenterInfosContexteEntreeAppliInterop(context));
            context.ArgumentStr1 = fichier;
            // ArgumentStr1 holds the file and ArgumentStr2 the request type, for example "IGT".
            // The native side reads them in that order.
            context.ArgumentStr2 = typeDemandeTx;

            if (result.IsSuccess)
            {
                ExecuteToNativeWorld("LancerImportGroupeTacheLigneCmde", SerializeHelper.Serialize(context), out result);
            }
            return result;
        }

        /// <summary>
        /// Alimenter les information du Contexte
        /// </summary>
        /// <param name="context">Information du contexte</param>
        /// <returns>Résultat de l'opération</returns>
        public static BusinessResult AlimenterInfosContexteEntreeAppliInterop(InfosContexteEntreeAppliInterop context)
        {
            BusinessResult result = new BusinessResult();


            // Static, so callers can fill any context object. Every value is copied from the
            // ambient client and UI contexts at call time.
            context.CheminBaseCommune = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DataBaseName;
            context.DomaineId = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId;
            context.Etiquette = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DataSetLabel;
            context.CodeCollaborateur = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login;
            // The collaborator password is included, so it travels inside the serialized payload.
            context.MotDePasseCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.MotDePasseCollaborateur;
            context.DateJour = UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour;
            context.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;

            // The second argument is passed as null.
            ChoixEntreeDossierHelper.AlimenterModulesActifs(context, null);

            // The GI licence flag is only set in console mode. In other modes it keeps whatever
            // value the object already had.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Console)
            {
                context.EstContexteGIInitialise = COApplication.EstLicenceCalreLixEnregistree;
            }

            // Nothing above adds a violation, so this result is always empty. Failures here can
            // only surface as exceptions.
            return result;
        }

    }
}
