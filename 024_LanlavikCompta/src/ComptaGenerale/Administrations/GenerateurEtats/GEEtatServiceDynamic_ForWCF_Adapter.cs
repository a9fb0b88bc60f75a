using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// WCF adaptor pour <see cref="IGEEtatService" /> pour la configuration Serveur Dynamique.
    /// </summary>
    public class GEEtatServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IGEEtatServiceDynamic_ForWCF>, IGEEtatService
    {
        /// <summary>
        /// The endpoint configuration name and the WCF configuration file are both handed unchanged
        /// to ServiceProxyBase, which exposes the typed interface used below as InnerInterface.
        /// </summary>
        public GEEtatServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        /// <summary>
        /// Méthode permettant le chargement simple d'une liste de paramétrage Etat à partir de critères de recherche.
        /// </summary>
        /// <param name="parametres">Critère pour déterminer la liste de paramétrage d'état retourné.</param>
        /// <param name="chargerInfosBaseVersions">Permet de choisir si l'on souhaite ou non récuperer les informations relatives en base pour chaque version d'un état.</param>
        /// <returns>Retourne un objet BusinessResult contenant une liste de ParamEtat.</returns>
        public virtual BusinessResult<List<ParamEtat>> ChargerListeParamEtatSimple(ParamEtatQuery parametres, bool chargerInfosBaseVersions)
        {
            // As in the scenario proxy, BeforeCall and AfterCall bracket the whole retry loop
            // under one name, so they fire once per call, not once per attempt.
            this.BeforeCall("ChargerListeParamEtatSimple");
            try
            {
                // OnExceptionCall receives the number of failures so far (0 on the first) and
                // alone decides whether another attempt is made. The loop has no other bound.
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        // Calls go through the typed IGEEtatServiceDynamic_ForWCF interface, so no
                        // parameter array is needed and the compiler checks argument order and
                        // types. InnerInterface is read again on each attempt.
                        return this.InnerInterface.ChargerListeParamEtatSimple(parametres, chargerInfosBaseVersions);
                    }
                    catch (Exception ex)
                    {
                        // A true result repeats the call with the same arguments. False rethrows
                        // the original exception unchanged.
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs on every exit, including the rethrow after the last failed attempt.
                this.AfterCall("ChargerListeParamEtatSimple");
            }
        }

        /// <summary>
        /// Méthode permettant l'ajout d'une nouvelle version d'état en fonction d'un modèle de paramétrage passé en paramètre.
        /// </summary>
        /// <param name="perimetreId">Périmètre en cours.</param>
        /// <param name="typeEtat">Type de l'état à modifier.</param>
        /// <param name="codeEtat">Code de l'état à modifier.</param>
        /// <param name="numeroVersion">Le numéro de la nouvelle version paramétrée.</param>
        /// <param name="libelleVersion">Libellé de la nouvelle version.</param>
        /// <param name="numeroVersionModele">Le numéro du modèle de paramétrage pour la nouvelle version.</param>
        /// <returns>Retourne un objet BusinessResult de type DateTime, celui-ci est vide si l'opération a échoué.</returns>
        public virtual BusinessResult<DateTime> AjouterVersionEtatSelonModele(Guid perimetreId, TypeEtat typeEtat, string codeEtat, string numeroVersion, string libelleVersion, string numeroVersionModele)
        {
            this.BeforeCall("AjouterVersionEtatSelonModele");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        // A retry repeats the version creation with the same numeroVersion and the
                        // same model version.
                        return this.InnerInterface.AjouterVersionEtatSelonModele(perimetreId, typeEtat, codeEtat, numeroVersion, libelleVersion, numeroVersionModele);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterVersionEtatSelonModele");
            }
        }

        /// <summary>
        /// Modifie le statut d'une version d'état.
        /// </summary>
        /// <param name="perimetreId">Le périmètre en cours.</param>
        /// <param name="typeEtat">Le type de l'état concerné.</param>
        /// <param name="codeEtat">Le code de l'état à concerné.</param>
        /// <param name="dicoVersionStatut">La liste des versions concernés avec en face le nouveau statut.</param>
        /// <param name="modifierDateEtat">Si True On met à jour la date de modification de l'état.</param>
        /// <returns>Retourne un objet BusinessResult de type DateTime, celui-ci est vide si l'opération a échoué.</returns>
        public virtual BusinessResult<DateTime> ModifierStatutVersionEtat(Guid perimetreId, TypeEtat typeEtat, string codeEtat, Dictionary<string, StatutVersion> dicoVersionStatut, bool modifierDateEtat)
        {
            this.BeforeCall("ModifierStatutVersionEtat");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        // dicoVersionStatut is sent as given. Nothing here checks it for null or
                        // emptiness, so an empty dictionary still makes the call.
                        return this.InnerInterface.ModifierStatutVersionEtat(perimetreId, typeEtat, codeEtat, dicoVersionStatut, modifierDateEtat);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierStatutVersionEtat");
            }
        }

        /// <summary>
        /// Méthode permettant de modifier les statuts d'une liste de version état en lot.
        /// </summary>
        /// <param name="dicoEtat">Dictionnaire composé de l'identifiant de l'état à mettre à jour avec pour chaque, une liste de version/statut.</param>
        /// <param name="modifierDateEtat">Permet de mettre à jour la date de modification de l'état.</param>
        /// <returns>Retourne un objet BusinessResult de type void, celui-ci est vide si l'opération a échoué.</returns>
        public virtual BusinessResult ModifierStatutListeVersionEtatEnLot(Dictionary<IdentifiantEtat, Dictionary<string, StatutVersion>> dicoEtat, bool modifierDateEtat)
        {
            this.BeforeCall("ModifierStatutListeVersionEtatEnLot");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        // The whole batch goes in one call, so a retry resends every état in
                        // dicoEtat, not only a failed one.
                        return this.InnerInterface.ModifierStatutListeVersionEtatEnLot(dicoEtat, modifierDateEtat);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierStatutListeVersionEtatEnLot");
            }
        }

        /// <summary>
        /// Methode permettant la suppression d'une version d'état.
        /// </summary>
        /// <param name="perimetreId">Le périmètre en cours.</param>
        /// <param name="typeEtat">Le type de l'état concerné.</param>
        /// <param name="codeEtat">Le code de l'état à concerné.</param>
        /// <param name="numeroVersion">Le numéro de version à concerné.</param>
        /// <param name="caracteristiqueId">Le Gestionnaire de caractéristique en cours.</param>
        /// <returns>Retourne un objet BusinessResult vide si l'opération a échoué.</returns>
        public virtual BusinessResult SupprimerVersionEtat(Guid perimetreId, TypeEtat typeEtat, string codeEtat, string numeroVersion, Guid caracteristiqueId)
        {
            this.BeforeCall("SupprimerVersionEtat");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        // caracteristiqueId is passed through untouched. This adapter checks none
                        // of its arguments.
                        return this.InnerInterface.SupprimerVersionEtat(perimetreId, typeEtat, codeEtat, numeroVersion, caracteristiqueId);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerVersionEtat");
            }
        }

        /// <summary>
        /// Supprime un état
        /// </summary>
        /// <param name="perimetreId">Périmètre en cours</param>
        /// <param name="typeEtat">Type d'état</param>
        /// <param name="codeEtat">Code de l'état à supprimer</param>
        /// <returns>Retourne un objet BusinessResult vide si l'opération a échoué</returns>
        public virtual BusinessResult SupprimerEtat(Guid perimetreId, TypeEtat typeEtat, string codeEtat)
        {
            this.BeforeCall("SupprimerEtat");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        // Removes the whole état, whereas SupprimerVersionEtat above removes a
                        // single version.
                        return this.InnerInterface.SupprimerEtat(perimetreId, typeEtat, codeEtat);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerEtat");
            }
        }

        /// <summary>
        ///  Supprime une liste d'état	
        /// </summary>
        /// <param name="listeIdEtat">Liste d'identifiant d'état à supprimer</param>
        /// <returns>Retourne un objet BusinessResult vide si l'opération a échoué</returns>
        public virtual BusinessResult SupprimerListeEtat(List<IdentifiantEtat> listeIdEtat)
        {
            this.BeforeCall("SupprimerListeEtat");
            try
            {
                int retryNumber = 0;
                while (true)
                {
                    try
                    {
                        // listeIdEtat goes through as a single request. Null or empty lists are
                        // not filtered here.
                        return this.InnerInterface.SupprimerListeEtat(listeIdEtat);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryNumber))
                            retryNumber++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeEtat");
            }
        }
    }
}
