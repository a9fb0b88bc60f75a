using System;
using System.Collections.Generic;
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

using Lanlavik.Data;
using Lanlavik.Security.Cryptography;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel.Description;
using Lanlavik.ServiceModel.Security;
using Lanlavik.Progiciel;
using Lanlavik.CFGIP.General;
using Lanlavik.CFGIP.General.Parametres;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// Implements ITiersService on top of the typed WCF contract exposed by InnerInterface. Unlike
    /// the single-channel proxy, arguments go straight to the typed method, so the compiler checks
    /// names and types. Every member uses the same hook and retry pattern.
    /// </summary>
    public class TiersServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ITiersServiceDynamic_ForWCF>, ITiersService
    {
        // <summary>
        // Instancie un proxy WCF 'non-sécurisé' (l'appel aux méthodes est synchrone)
        // </summary>
        // <param name="endpointConfigurationName">Nom de la configuration endpoint (nom qui est indiqué dans le fichier de configuration client) dont le proxy (et les paramètres de connexion) sont basés</param>
        // <param name="wcfFileConfig">Chemin d'accès au fichier de paramétrage WCF</param>
        // <param name="context">ClientContextBase</param>
        // <param name="serviceProvider">Contrat de service utilisé</param>
        public TiersServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region ITiersService Members

        // <summary>
        // Lire la liste des numéros de comptes des tiers ayant pour un id donnée.
        // </summary>
        // <param name="tiersId">Identifiant du tiers </param>
        // <param name="roleTiers">Rôle du tiers</param>
        // <returns>BusinessResult. List</returns>

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> LireListeNumeroCompteTiers(System.Guid tiersId, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers)
        {
            // This is called before the try, so if it throws, the matching AfterCall is skipped.
            // The hook name is a plain string that must be kept in step with AfterCall when
            // renaming.
            this.BeforeCall("LireListeNumeroCompteTiers");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> result = default(Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>>);
            try
            {
                // There is no attempt limit here. The loop stops only on success or when
                // OnExceptionCall returns false.
                while (true)
                {
                    try
                    {
                        // Each retry calls InnerInterface again with the same argument instances.
                        // Nothing here checks whether the failed attempt reached the service.
                        result = this.InnerInterface.LireListeNumeroCompteTiers(tiersId, roleTiers);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // tryIndex is the number of failed attempts so far: 0 on the first
                        // failure, 1 on the second.
                        if (this.OnExceptionCall(ex, tryIndex))
                        {
                            tryIndex++;
                        }
                        else
                        {
                            // This rethrows the original exception with its stack trace once the
                            // base class declines another attempt.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // This runs exactly once per call, after the last attempt, on success and on
                // failure alike.
                this.AfterCall("LireListeNumeroCompteTiers");
            }
            // result is always set before this point, because the loop is left only through break
            // after the call or through a throw.
            return result;
        }
        
        // <summary>
        // A partir d'une liste d'Id de tiers, retourne un dictionnaire clé sur Id du tiers avec une valeur liste de numéro de compte du tiers.
        // </summary>
        // <param name="listeTiers">Liste des Ids de tiers</param>
        // <returns>BusinessResult. Dictionary</returns>

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<string>>> LireListeNumeroCompteParTiers(System.Collections.Generic.Dictionary<System.Guid, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers> listeTiers)
        {
            this.BeforeCall("LireListeNumeroCompteParTiers");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<string>>> result = default(Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<string>>>);
            try
            {
                while (true)
                {
                    try
                    {
                        // The argument is keyed by tiers id, so each tiers can be asked for under
                        // only one role per call.
                        result = this.InnerInterface.LireListeNumeroCompteParTiers(listeTiers);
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
                this.AfterCall("LireListeNumeroCompteParTiers");
            }
            return result;
        }
        
        // <summary>
        // Retourne les données du tiers dont le filtre compta est à 1
        // </summary>
        // <param name="tiersId">Identifiant de clé technique du tiers</param>
        // <param name="roleTiers">Rôle du tiers</param>
        // <returns>BusinessResult. ConteneurSaisieTiers</returns>

        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> LireTiersFiltreCompta(System.Guid tiersId, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers)
        {
            this.BeforeCall("LireTiersFiltreCompta");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> result = default(Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>);
            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.LireTiersFiltreCompta(tiersId, roleTiers);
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
                this.AfterCall("LireTiersFiltreCompta");
            }
            return result;
        }
        
        // <summary>
        // Retourne la liste des infos sur les tiers éditables à partir des numéros de comptes demandé
        // </summary>
        // <param name="dossierId">identifiant du dossier</param>
        // <param name="listeNumeroCompte">liste des numéro de compte dont les infos sur les tiers son retourné</param>
        // <returns>BusinessResult. List</returns>

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoTiersEdition>> LireInfoTiersEditionPourListeCompte(System.Guid dossierId, System.Collections.Generic.List<string> listeNumeroCompte)
        {
            this.BeforeCall("LireInfoTiersEditionPourListeCompte");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoTiersEdition>> result = default(Lanlavik.Data.BusinessResult<System.Collections.Generic.List<InfoTiersEdition>>);
            try
            {
                while (true)
                {
                    try
                    {
                        // The list of account numbers is sent as given. Duplicate or empty entries
                        // are not filtered on the client.
                        result = this.InnerInterface.LireInfoTiersEditionPourListeCompte(dossierId, listeNumeroCompte);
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
                this.AfterCall("LireInfoTiersEditionPourListeCompte");
            }
            return result;
        }
        
        // <summary>
        // Retourne le conteneur de saisie de tiers à partir du numéro de compte en paramètre
        // </summary>
        // <param name="dossierId">identifiant du dossier</param>
        // <param name="numeroCompte">numéro de compte du tiers à retourner</param>
        // <returns>BusinessResult. ConteneurSaisieTiers</returns>

        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> LireTiersParNumeroCompte(System.Guid dossierId, string numeroCompte)
        {
            this.BeforeCall("LireTiersParNumeroCompte");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> result = default(Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>);
            try
            {
                while (true)
                {
                    try
                    {
                        // numeroCompte is sent as given. It is not trimmed or resized on the
                        // client.
                        result = this.InnerInterface.LireTiersParNumeroCompte(dossierId, numeroCompte);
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
                this.AfterCall("LireTiersParNumeroCompte");
            }
            return result;
        }
        
        // <summary>
        // Permet de savoir si le tiers possède un compte mouvementé sur un exercice non clôturé
        // </summary>
        // <param name="tiersId">id du tiers recherché</param>
        // <param name="roleTiers">Role du tiers</param>
        // <returns>BusinessResult. Bool</returns>

        public virtual Lanlavik.Data.BusinessResult<bool> PossedeCpteMouvementeSurExoOuvert(System.Guid dossierId, System.Guid tiersId, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers)
        {
            this.BeforeCall("PossedeCpteMouvementeSurExoOuvert");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult<bool> result = default(Lanlavik.Data.BusinessResult<bool>);
            try
            {
                while (true)
                {
                    try
                    {
                        // dossierId and tiersId are both Guid, so swapping them still compiles.
                        // Their order must follow the contract.
                        result = this.InnerInterface.PossedeCpteMouvementeSurExoOuvert(dossierId, tiersId, roleTiers);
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
                this.AfterCall("PossedeCpteMouvementeSurExoOuvert");
            }
            return result;
        }
        
        // <summary>
        // Supprimer la liste des tiers en paramètre
        // </summary>
        // <param name="dossierId">identifiant du dossier</param>
        // <param name="listeTiers">liste des couples tiers/role à supprimer</param>
        // <returns>BusinessResult. void</returns>

        public virtual Lanlavik.Data.BusinessResult SupprimerListeTiers(System.Guid dossierId, System.Collections.Generic.Dictionary<System.Guid, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers> listeTiers)
        {
            this.BeforeCall("SupprimerListeTiers");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult result = default(Lanlavik.Data.BusinessResult);
            try
            {
                while (true)
                {
                    try
                    {
                        // A retry sends the whole deletion request again with the same dictionary.
                        // Being keyed by tiers id, the dictionary holds at most one role per
                        // tiers.
                        result = this.InnerInterface.SupprimerListeTiers(dossierId, listeTiers);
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
                this.AfterCall("SupprimerListeTiers");
            }
            return result;
        }
        
        // <summary>
        // Supprimer le rôle du tiers (pour un rôle tiers donné) en paramètre
        // </summary>
        // <param name="dossierId">identifiant du dossier</param>
        // <param name="tiersId">identifiant du tiers à supprimer</param>
        // <param name="listeNrCpte">Liste des numéros de compte qui sont sur la fiche tiers</param>
        // <param name="roleTiers">Rôle tiers qui doit être supprimé</param>
        // <returns>BusinessResult. void</returns>

        public virtual Lanlavik.Data.BusinessResult SupprimerTiers(System.Guid dossierId, System.Guid tiersId, System.Collections.Generic.List<string> listeNrCpte, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers)
        {
            this.BeforeCall("SupprimerTiers");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult result = default(Lanlavik.Data.BusinessResult);
            try
            {
                while (true)
                {
                    try
                    {
                        // dossierId and tiersId are both Guid, so swapping them compiles.
                        // listeNrCpte is sent exactly as the caller built it.
                        result = this.InnerInterface.SupprimerTiers(dossierId, tiersId, listeNrCpte, roleTiers);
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
                this.AfterCall("SupprimerTiers");
            }
            return result;
        }
        
        // <summary>
        // Met à jour les données d'un tiers.
        // </summary>
        // <param name="conteneurSaisieTiers">Données d'un tiers</param>
        // <returns>BusinessResult. void</returns>

        public virtual Lanlavik.Data.BusinessResult EnregistrerTiersAvecRattachement(Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers conteneurSaisieTiers)
        {
            this.BeforeCall("EnregistrerTiersAvecRattachement");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult result = default(Lanlavik.Data.BusinessResult);
            try
            {
                while (true)
                {
                    try
                    {
                        // A retry sends the same container again, without checking the outcome of
                        // the failed attempt.
                        result = this.InnerInterface.EnregistrerTiersAvecRattachement(conteneurSaisieTiers);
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
                this.AfterCall("EnregistrerTiersAvecRattachement");
            }
            return result;
        }
        
        // <summary>
        // Contrôle l'existence de code rôle tiers
        // </summary>
        // <param name="roleTiers">Enum rôle tiers</param>
        // <param name="perimetreId">Id du périmètre eventuel</param>
        // <param name="codeRoleTiers">code du rôle tiers</param>
        // <returns>BusinessResult. bool : retourne true lorsque code existant.</returns>

        public virtual Lanlavik.Data.BusinessResult<bool> VerifierCodeRoleTiersExiste(Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers roleTiers, System.Guid perimetreId, string codeRoleTiers)
        {
            this.BeforeCall("VerifierCodeRoleTiersExiste");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult<bool> result = default(Lanlavik.Data.BusinessResult<bool>);
            try
            {
                while (true)
                {
                    try
                    {
                        result = this.InnerInterface.VerifierCodeRoleTiersExiste(roleTiers, perimetreId, codeRoleTiers);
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
                this.AfterCall("VerifierCodeRoleTiersExiste");
            }
            return result;
        }
        
        // <summary>
        // Charger une liste de tiers par rapport à un perimetreId, un type de rôle et un identifiant d'entreprise
        // </summary>
        // <param name="entrepriseId">Identifiant de base de l'entreprise</param>
        // <param name="dicoIdTiersRole">Liste des Id des tiers et des enumeration des rôles tiers cherchés</param>
        // <param name="dicoIdTiersListeContact">Liste des identifiants de tiers et des couples Guid Id de contact, Guid Id de la conformité tiers</param>
        // <param name="dicoCorresIdContact">Dictionnaire de correspondance d'ID de contact</param>
        // <param name="uniquementTiersDuPerimetreDossier">Flag permettant de limité la recherche au périmètre dossier</param>
        // <param name="estChargementListeTiersComplete">Flag permettant de savoir si la recherche de la liste de tiers ne doit pas renvoyer de liste de contact</param>
        // <returns>BusinessResult. Retourne la liste des Conteneurs de tiers</returns>

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>> ChargerTiers(System.Guid entrepriseId, System.Collections.Generic.Dictionary<System.Guid, Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers> dicoIdTiersRole, System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.ContactTiers>> dicoIdTiersListeContact, System.Collections.Generic.Dictionary<System.Guid, System.Guid> dicoCorresIdContact, bool uniquementTiersDuPerimetreDossier, bool estChargementListeTiersComplete)
        {
            this.BeforeCall("ChargerTiers");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>> result = default(Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers>>);
            try
            {
                while (true)
                {
                    try
                    {
                        // The last two arguments are both bool, so swapping
                        // uniquementTiersDuPerimetreDossier and estChargementListeTiersComplete
                        // compiles and silently changes the query. The three dictionaries are
                        // keyed by Guid but have different value types, so mixing them up fails to
                        // compile.
                        result = this.InnerInterface.ChargerTiers(entrepriseId, dicoIdTiersRole, dicoIdTiersListeContact, dicoCorresIdContact, uniquementTiersDuPerimetreDossier, estChargementListeTiersComplete);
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
                this.AfterCall("ChargerTiers");
            }
            return result;
        }
        
        // <summary>
        // Duplique les tiers d'un dossier étalon dans le dossier cible en mettant à jour les codes rôles du dossier cible
        // </summary>
        // <param name="listeTiers">Liste des conteneurs des tiers du dossier étalon</param>
        // <param name="dossierCiblePerimetreId">Identifiant de clé technique du périmètre du dossier cible</param>
        // <param name="estDossierEtalon">parametre permettant de savoir si l'on réinisitalise un dossier de type cible GC dossier étalon</param>
        // <param name="tailleNumeroCompte">La liste complète des tiers lue à une requete dont les numéros de compte ne sont pas retaillé au paramètre de base si nécessaire'</param>
        // <param name="dicoIdTiersListeContact">Dictionnaire des listes de contact de chaque tiers</param>
        // <param name="dicoCorresIdContact">Contient le dictionnaire de correspondance entre les anciens id de contact (dossier étalon) et les nouveaux id de contact (dossier cible)</param>
        // <param name="listeRoleAEnregistrer">Liste des rôles tiers à enregistrer</param>
        // <param name="listeContactAEnregistrer">Liste des contacts tiers à enregistrer</param>
        // <param name="doitRetaillerCompte">Permet de savoir si les numéros de comptes tiers doit être retaillés ou non</param>
        // <param name="doitSupprimerRUM">Si on duplique vers une société déjà existante, il faut supprimer les RUM existants pour éviter le doublon</param>
        // <returns>BusinessResult. void</returns>

        public virtual Lanlavik.Data.BusinessResult DupliquerEtEnregisterListeTiers(System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> listeTiers, System.Guid dossierCiblePerimetreId, bool estDossierEtalon, int tailleNumeroCompte, System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.ContactTiers>> dicoIdTiersListeContact, System.Collections.Generic.Dictionary<System.Guid, System.Guid> dicoCorresIdContact, System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.ConteneurSaisieTiers> listeRoleAEnregistrer, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.ContactTiers> listeContactAEnregistrer, bool doitRetaillerCompte, bool doitSupprimerRUM)
        {
            this.BeforeCall("DupliquerEtEnregisterListeTiers");
            // --- Exécution de l'appel au service ---
            int tryIndex = 0;
            Lanlavik.Data.BusinessResult result = default(Lanlavik.Data.BusinessResult);
            try
            {
                while (true)
                {
                    // A failed duplication is retried as one whole request with the same lists and
                    // dictionaries, not just the part that failed.
                    try
                    {
                        // This takes ten positional arguments. listeTiers and
                        // listeRoleAEnregistrer share the same list type, and doitRetaillerCompte
                        // and doitSupprimerRUM are adjacent bools, so swapping either pair still
                        // compiles. tailleNumeroCompte is passed through unchanged.
                        result = this.InnerInterface.DupliquerEtEnregisterListeTiers(listeTiers, dossierCiblePerimetreId, estDossierEtalon, tailleNumeroCompte, dicoIdTiersListeContact, dicoCorresIdContact, listeRoleAEnregistrer, listeContactAEnregistrer, doitRetaillerCompte, doitSupprimerRUM);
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
                this.AfterCall("DupliquerEtEnregisterListeTiers");
            }
            return result;
        }
        #endregion
    }
}
