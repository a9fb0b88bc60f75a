using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Service de gestion des règlements.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ReglementServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IReglementServiceDynamic_ForWCF>, IReglementService
        , Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>
        , Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.TypeParametrageRgltFrs>
    {
        public ReglementServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) :
            base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region IReglementService
        /// <summary>
        /// Charge les données complémentaires d'un tiers en fonction d'un compte de règlement sélectionné pour un type de règlement donné.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier associé</param>
        /// <param name="compteId">Identifiant du compte de règlement sélectionné</param>
        /// <param name="typeReglement">Type de règlement du tiers demandé</param>
        /// <returns>Retourne les informations complémentaires du règlement du tiers pour un compte de règlement sélectionné</returns>
        public virtual BusinessResult<ReglementTiersCptTypeRglt> ChargerReglementTiersCptTypeRglt(Guid dossierId, Guid compteId, TypeReglement typeReglement)
        {
            this.BeforeCall("ChargerReglementTiersCptTypeRglt");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerReglementTiersCptTypeRglt(dossierId, compteId, typeReglement);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerReglementTiersCptTypeRglt");
            }
        }
        
        /// <summary>
        /// Enregistre le complément de règlement d'un tiers.
        /// </summary>
        /// <param name="reglementTiersCptTypeRglt">Complément de règlement à enregistrer</param>
        /// <returns>Retourne le résultat de l'opération d'enregistrement</returns>
        public virtual BusinessResult EnregistrerReglementTiersCptTypeRglt(ReglementTiersCptTypeRglt reglementTiersCptTypeRglt)
        {
            this.BeforeCall("EnregistrerReglementTiersCptTypeRglt");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerReglementTiersCptTypeRglt(reglementTiersCptTypeRglt);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("EnregistrerReglementTiersCptTypeRglt");
            }
        }
        
        /// <summary>
        /// Supprime du tiers les données complémentaires de règlement relatives à un compte de règlement donné.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier associé</param>
        /// <param name="compteId">Identifiant du compte de règlement</param>
        /// <returns>Retourne le résultat de l'opération de suppression</returns>
        public virtual BusinessResult SupprimerReglementTiersCptTypeRglt(Guid dossierId, Guid compteId)
        {
            this.BeforeCall("SupprimerReglementTiersCptTypeRglt");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.SupprimerReglementTiersCptTypeRglt(dossierId, compteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("SupprimerReglementTiersCptTypeRglt");
            }
        }
        
        /// <summary>
        /// Charge les données complémentaires de règlement correspondantes au trio (dossier - type de tiers cible ("client" / "fournisseur" / "tous")) - type de règlement de tiers (compte ou montant) - compte de règlement (Facultatif).
        /// </summary>
        /// <param name="dossierId">Dossier dans lequel on recherche les données complémentaires</param>
        /// <param name="typeTiersCible">Type de tiers cible pour lequel on charge les données complémentaires</param>
        /// <param name="typeReglementId">Type de règlement de tiers pour lequel on charge les données complémentaires</param>
        /// <param name="compteReglementId">Compte de règlement des données complémentaires</param>
        /// <param name="exerciceSoldeId">Exercice soldé pour la récupération du compte de la contrepartie</param>
        /// <param name="listeCompteRgltId">Compte de règlement à ajouter d'office en résultat</param>
        /// <param name="tailleNumeroCompte">Nombre de caractères du numéro de compte</param>
        /// <returns>Liste des données complémentaires de règlement correspondantes aux filtres passés en paramètre</returns>
        public virtual BusinessResult<ResultatReglementTiersComplement> ChargerReglementTiersComplement(Guid dossierId, ReglementTypeTiers typeTiersCible, TypeReglement typeReglementId, Guid? compteReglementId, Guid exerciceSoldeId, List<Guid> listeCompteRgltId, short tailleNumeroCompte)
        {
            this.BeforeCall("ChargerReglementTiersComplement");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerReglementTiersComplement(dossierId, typeTiersCible, typeReglementId, compteReglementId, exerciceSoldeId, listeCompteRgltId, tailleNumeroCompte);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerReglementTiersComplement");
            }
        }
        
        /// <summary>
        /// Enregistre les échéances d'un règlement en prenant en compte les échéances supprimées.
        /// </summary>
        /// <param name="listeEcheances">Listes des échéances à enregistrer avec ou sans les échéances supprimées</param>
        /// <returns>Retourne le résultat de l'opération d'enregistrement</returns>
        /// <remarks>L'échéance est considérée comme supprimée si le champ IsEcritureActivee est renseigné à false et si le champ EcritureId n'a pas pour valeur Guid.Empty</remarks>
        public virtual BusinessResult EnregistrerEcheancesReglement(IEnumerable<EcheanceMouvement> listeEcheances)
        {
            this.BeforeCall("EnregistrerEcheancesReglement");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerEcheancesReglement(listeEcheances);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("EnregistrerEcheancesReglement");
            }
        }

        /// <summary>
        /// Charge le nombre total et non comptabilisé de lots de règlements.
        /// </summary>
        /// <param name="dossierId">Dossier dans lequel on recherche les lots</param>
        /// <param name="typeTiersCible">Type de tiers cible</param>
        /// <returns>Liste de deux entiers (Total / Non comptabilisés)</returns>
        public virtual BusinessResult<int[]> DonnerNbLotTotalEtNonComptabilises(Guid dossierId, ReglementTypeTiers typeTiersCible)
        {
            this.BeforeCall("DonnerNbLotTotalEtNonComptabilises");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerNbLotTotalEtNonComptabilises(dossierId, typeTiersCible);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("DonnerNbLotTotalEtNonComptabilises");
            }
        }
        
        /// <summary>
        /// Charge la liste des règlements en fonction des filtres passés en paramètre.
        /// </summary>
        /// <param name="filtres">Critères permettant de filtrer les règlements</param>
        /// <returns>Retourne tous les règlements correspondant aux critères de filtre</returns>
        public virtual BusinessResult<List<ReglementTiersLot>> ChargerListeReglementTiersLot(FiltreReglementTiersLot filtres)
        {
            this.BeforeCall("ChargerListeReglementTiersLot");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeReglementTiersLot(filtres);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerListeReglementTiersLot");
            }
        }
        
        /// <summary>
        /// Charge un règlement.
        /// </summary>
        /// <param name="dossierId">Dossier dans lequel on recherche le règlement</param>
        /// <param name="reglementTiersLotId">Identifiant technique du règlement à charger</param>
        /// <param name="chargerEcheances">Flag indiquant si on souhaite charger les échéances attachées au règlement</param>
        /// <returns>Retourne le règlement recherché</returns>
        public virtual BusinessResult<ReglementTiersLot> ChargerReglementTiersLot(Guid dossierId, Guid reglementTiersLotId, bool chargerEcheances)
        {
            this.BeforeCall("ChargerReglementTiersLot");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerReglementTiersLot(dossierId, reglementTiersLotId, chargerEcheances);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerReglementTiersLot");
            }
        }
        
        /// <summary>
        /// Enregistre un règlement.
        /// </summary>
        /// <param name="reglementAEnregistrer">Données du règlement à enregistrer</param>
        /// <returns>Retourne le résultat de l'opération d'enregistrement</returns>
        public virtual BusinessResult EnregistrerReglementTiersLot(ReglementTiersLotAEnregistrer reglementAEnregistrer)
        {
            this.BeforeCall("EnregistrerReglementTiersLot");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerReglementTiersLot(reglementAEnregistrer);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("EnregistrerReglementTiersLot");
            }
        }
        
        /// <summary>
        /// Annule un règlement.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier sur lequel on souhaite annuler le règlement</param>
        /// <param name="reglementTiersLotId">Identifiant technique du règlement à annuler</param>
        /// <returns>Retourne le résultat de l'opération d'annulation</returns>
        public virtual BusinessResult AnnulerReglement(Guid dossierId, Guid reglementTiersLotId)
        {
            this.BeforeCall("AnnulerReglement");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.AnnulerReglement(dossierId, reglementTiersLotId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("AnnulerReglement");
            }
        }
        
        /// <summary>
        /// Génère les écritures des échéances d'un lot de règlements et met à jour le champ "NbReglementsTraites" du lot de règlements.
        /// </summary>
        /// <param name="ecritureReglementParam">Paramètres des échéances à comptabiliser</param>
        /// <returns>Retourne le nombre d'échéances comptabilisées</returns>
        public virtual BusinessResult<int> GenererEcrituresReglement(EcritureReglementParam ecritureReglementParam)
        {
            this.BeforeCall("GenererEcrituresReglement");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.GenererEcrituresReglement(ecritureReglementParam);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("GenererEcrituresReglement");
            }
        }
        #endregion
        #region ClasseMetier
        /// <summary>
        /// Enregistre un ensemble de données métier pour le module compta générale en lien avec une suppression dans les données de base
        /// </summary>
        /// <param name="dossierId">Dossier concerné</param>
        /// <param name="donnees">Dictionnaire de données à enregistrer, les clés différencient les types d'objets à enregistrer</param>
        /// <returns>Retourne le résultat de l'opération d'enregistrement</returns>
        public virtual BusinessResult EnregistrerDonneesClasseMetier(Guid dossierId, Dictionary<string, object> donnees)
        {
            this.BeforeCall("EnregistrerDonneesClasseMetier");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerDonneesClasseMetier(dossierId, donnees);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("EnregistrerDonneesClasseMetier");
            }
        }
        #endregion
        #region IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>

        /// <summary>
        /// Charge l'agrégat des valeurs de préférence propres à un contexte
        /// </summary>
        /// <param name="contexte">Le contexte de préférence</param>
        /// <param name="idConcept">Code préférences à charger</param>
        /// <returns>L'agrégat des valeurs de préférence</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Charge l'agrégat des valeurs de préférence propres à un contexte
        /// </summary>
        /// <param name="contexte">Le contexte de préférence</param>
        /// <param name="idConcept">Code préférences à charger</param>
        /// <param name="idMasque">Code du masque</param>
        /// <returns>L'agrégat des valeurs de préférence</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Charger de la plus haute priorité à la moins haute priorité des données de synthèse
        /// </summary>
        /// <param name="idConcept">Code préférences à charger</param>
        /// <returns>Les valeurs de synthèse</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Charger de la plus haute priorité à la moins haute priorité des données de synthèse
        /// </summary>
        /// <param name="idConcept">Code préférences à charger</param>
        /// <param name="idMasque">Code du masque</param>
        /// <returns>Les valeurs de synthèse</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(Guid idConcept, Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Charger de la plus haute priorité à la moins haute priorité des données de synthèse
        /// </summary>
        /// <param name="contexte">Le contexte de préférence</param>
        /// <param name="idConcept">Code préférences à charger</param>
        /// <returns>Les valeurs de synthèse</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Charger de la plus haute priorité à la moins haute priorité des données de synthèse
        /// </summary>
        /// <param name="contexte">Le contexte de préférence</param>
        /// <param name="idConcept">Code préférences à charger</param>
        /// <param name="idMasque">Code du masque</param>
        /// <returns>Les valeurs de synthèse</returns>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Enregistre la valeur d'une préférence
        /// </summary>
        /// <param name="contexte">Le contexte de préférence</param>
        /// <param name="idConcept">Le code préférences</param>
        /// <param name="entite">l'entité à partir de laquelle les préférences sont enregistrées</param>
        public virtual BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Enregistre la valeur d'une préférence
        /// </summary>
        /// <param name="contexte">Le contexte de préférence</param>
        /// <param name="idConcept">Le code préférences</param>
        /// <param name="idMasque">Code du masque</param>
        /// <param name="entite">l'entité à partir de laquelle les préférences sont enregistrées</param>
        public virtual BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, Guid idConcept, Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences.CO_PrefRgltFrs entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        #endregion
        #region IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.TypeParametrageRgltFrs>

        /// <summary>
        /// Charger de la plus haute priorité à la moins haute priorité des données envoyées
        /// </summary>
        /// <param name="idCategorie">Code préférences à charger</param>
        /// <returns>Les valeurs</returns>
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations.TypeParametrageRgltFrs>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                        {
                            retryCount++;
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
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
        #endregion
}
}
