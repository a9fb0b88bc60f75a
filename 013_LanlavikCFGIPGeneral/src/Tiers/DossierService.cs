#region Using

using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

#endregion

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Contient les méthodes métier du service de gestion des dossiers.
    /// </summary>
    public class DossierService : ServiceBase, IDossierService
    {
        #region Enregistrement

        /// <summary>
        /// Procède à l'enregistrement.
        /// </summary>
        public void EnregistreDossier(Dossier dossier, out BusinessResult businessResult)
        {
            businessResult = EnregistreDossier(dossier);
        }
        /// <summary>
        /// Procède à l'enregistrement.
        /// </summary>
        public BusinessResult EnregistreDossier(Dossier dossier)
        {
            // A null connection means the save runs outside any caller transaction.
            return EnregistreDossier(dossier, null);
        }

        #endregion Enregistrement

        #region Suppression

        /// <summary>
        /// Procède à la suppression.
        /// </summary>
        public void SupprimeDossier(Dossier dossier, out BusinessResult businessResult)
        {
            businessResult = SupprimeDossier(dossier);
        }
        /// <summary>
        /// Procède à la suppression.
        /// </summary>
        public BusinessResult SupprimeDossier(Dossier dossier)
        {
            // A null connection means the deletion runs outside any caller transaction.
            return SupprimeDossier(dossier, null);
        }

        #endregion Suppression

        #region Lecture

        /// <summary>
        /// Lecture du dossier à partir de son identifiant interne.
        /// </summary>        
        public Dossier LireDossier(Guid idDossier, out BusinessResult businessResult)
        {
            // A fresh result is created, and the typed result is merged into it. The caller gets
            // the messages and status in the untyped contract shape, while the dossier itself is
            // returned directly.
            businessResult = new BusinessResult();
            BusinessResult<Dossier> _tmpDossierBr = LireDossier(idDossier);
            businessResult.Merge(_tmpDossierBr);
            return _tmpDossierBr.Value;
        }

        /// <summary>
        /// Lecture du dossier à partir de son identifiant interne.
        /// </summary>        
        public BusinessResult<Dossier> LireDossier(Guid idDossier)
        {
            return DossierDalSql.LireDossier(idDossier);
        }

        /// <summary>
        /// Lecture d'un dossier à partir de son code.
        /// </summary>
        public BusinessResult<Dossier> LireDosssierParCode(string codeDossier)
        {
            BusinessResult<Dossier> _resultatTmp = new BusinessResult<Dossier>();

            BusinessResult<Guid?> _idDossierBr =DossierDalSql.DonnerIdentifiantDossier(codeDossier);
            _resultatTmp.Merge(_idDossierBr);

            // The Guid? is cast to Guid only after this check, so the cast never meets a null id.
            if(_idDossierBr.IsSuccess && !(GuidHelper.IsNullOrEmpty(_idDossierBr.Value)) )
            {
                // Only a successful lookup with a non-empty id triggers the read. Otherwise the
                // result holds no dossier, and any failure comes from the id lookup merged above.
                // A code that matches nothing therefore reaches the caller as a success with no
                // value, not as an error.
                _resultatTmp = LireDossier((Guid)_idDossierBr.Value);
            }
            
            return _resultatTmp;
        }

        #endregion Lecture

        #region Méthodes d'existence

        /// <summary>
        /// Indique l'existence du code dossier.
        /// </summary>
        /// <param name="codeDossier">Code du dossier.</param>
        /// <param name="businessResult">Résultat métier de l'opération.</param>
        /// <returns>Existence du code.</returns>
        public bool CodeDossierExiste(string codeDossier, out BusinessResult businessResult)
        {
            // This wraps the typed overload in the same way as LireDossier. With the result
            // carrying the status, a false return is only meaningful when businessResult succeeds.
            businessResult = new BusinessResult();
            BusinessResult<bool> result = CodeDossierExiste(codeDossier);
            businessResult.Merge(result);
            return result.Value;
        }

        /// <summary>
        /// Indique l'existence du code dossier.
        /// </summary>
        /// <param name="codeDossier">Code du dossier.</param>
        /// <returns>Existence du code.</returns>
        public BusinessResult<bool> CodeDossierExiste(string codeDossier)
        {
            // Passing null here means the existence check uses no caller transaction.
            return DossierDalSql.CodeDossierExiste(codeDossier, null);
        }

        #endregion Méthodes d'existence

        #region Enregistrement multiple

        /// <summary>
        /// Enregistre une liste de dossiers en base (réalise un enregistrement multiple).
        /// </summary>
        /// <param name="dossiers">Liste de dossiers.</param>
        /// <param name="connexion">Connexion/transaction en cours, si necessaire (null si pas de transaction</param>
        /// <returns>Résultat du traitement métier.</returns>
        public BusinessResult EnregistreDossiers(IList<Dossier> dossiers, ConnectBase connexion)
        {
            return DossierDalSql.EnregistreDossiers(dossiers, connexion);
        }
        /// <summary>
        /// Enregistre une liste de dossiers en base (réalise un enregistrement multiple).
        /// </summary>
        /// <param name="dossiers">Liste de dossiers.</param>
        /// <returns>Résultat du traitement métier.</returns>
        public BusinessResult EnregistreDossiers(IList<Dossier> dossiers)
        {
            return DossierDalSql.EnregistreDossiers(dossiers, null);
        }

        #endregion Enregistrement multiple

        #region Surcharge avec connexion

        /// <summary>
        /// Enregistre le dossier en base.
        /// </summary>
        /// <param name="dossier">Dossier à enregistrer.</param>
        /// <param name="connexion">Connexion/transaction en cours, si necessaire (null si pas de transaction</param>
        /// <returns>Résultat du traitement métier.</returns>
        public BusinessResult EnregistreDossier(Dossier dossier, ConnectBase connexion)
        {
            // A single dossier goes through the multiple-save path, so both paths apply the same
            // saving rules.
            List<Dossier> _dossiersAEnregistrer = new List<Dossier>();
            _dossiersAEnregistrer.Add(dossier);
            return EnregistreDossiers(_dossiersAEnregistrer, connexion);
        }

        /// <summary>
        /// Supprime le dossier en base.
        /// </summary>
        /// <param name="dossier">Dossier à supprimer.</param>
        /// <param name="connexion">Connexion/transaction en cours, si necessaire (null si pas de transaction</param>
        /// <returns>Résultat du traitement métier.</returns>
        public BusinessResult SupprimeDossier(Dossier dossier, ConnectBase connexion)
        {
            // A single dossier goes through the multiple-delete path, so both paths apply the same
            // deletion rules.
            List<Dossier> _dossiersASupprimer = new List<Dossier>{dossier};
            return SupprimeDossiers(_dossiersASupprimer, connexion);
        }

        /// <summary>
        /// Supprime les dossiers en base.
        /// </summary>
        /// <param name="dossiers">Dossiers à supprimer.</param>
        /// <param name="connexion">Connexion/transaction en cours, si necessaire (null si pas de transaction</param>
        /// <returns>Résultat du traitement métier.</returns>
        public BusinessResult SupprimeDossiers(IList<Dossier> dossiers, ConnectBase connexion)
        {
            return DossierDalSql.SupprimeDossiers(dossiers, connexion);
        }

        /// <summary>
        /// Supprime les dossiers en base uniquement si les résultats métiers n'ont pas d'erreurs.
        /// </summary>
        /// <param name="dossiers">Dossiers à supprimer.</param>
        /// <param name="businessResult">Résultat métier.</param>
        public void SupprimeDossiers(IList<Dossier> dossiers, BusinessResult businessResult)
        {
            // A caller's result that already holds an error blocks the deletion completely. The
            // errors from the deletion are then added to that same result, so earlier messages are
            // kept.
            if (businessResult.IsSuccess)
            {
                // No connection is passed, so this deletion never joins a transaction the caller
                // may have open.
                businessResult.Merge(DossierDalSql.SupprimeDossiers(dossiers, null));
            }
        }

        /// <summary>
        /// Indique l'existence du code dossier.
        /// </summary>
        /// <param name="codeDossier">Code du dossier.</param>
        /// <param name="connexion">Connexion au contexte de données.</param>
        /// <param name="businessResult">Résultat métier de l'opération.</param>
        /// <returns>Existence du code.</returns>
        public bool CodeDossierExiste(string codeDossier, ConnectBase connexion, BusinessResult businessResult)
        {
            // The DAL result is merged into the caller's object. A false return alone therefore
            // cannot tell "code absent" apart from "lookup failed", so the caller has to check
            // businessResult.
            BusinessResult<bool> result = DossierDalSql.CodeDossierExiste(codeDossier, connexion);
            businessResult.Merge(result);
            return result.Value;
        }

        /// <summary>
        /// Donner le prochain code utilisable pour le dossier correspondant au GUID d'entreprise passer en paramétre.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="businessResult">Résultat métier de l'opération.</param>
        /// <returns>Code libre</returns>
        public string DonneCodeDossier(Guid entrepriseId, BusinessResult businessResult)
        {
            // A null connection lets the DAL choose the connection. The code returned is not
            // reserved, so two callers can receive the same free code before either one saves.
            return DonneCodeDossier(entrepriseId, null, businessResult);
        }

        /// <summary>
        /// Donner le prochain code utilisable pour le dossier correspondant au GUID d'entreprise passer en paramétre.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="connexion">Connexion au contexte de données.</param>
        /// <param name="businessResult">Résultat métier de l'opération.</param>
        /// <returns>Code libre</returns>
        public string DonneCodeDossier(Guid entrepriseId, ConnectBase connexion, BusinessResult businessResult)
        {
            return DossierDalSql.DonneCodeDossier(entrepriseId, connexion, businessResult);
        }

        #endregion Surcharge avec connexion

        #region Méthodes de statistiques

        /// <summary>
        /// Rechercher le nombre de dossier existant.
        /// </summary>
        public BusinessResult<int> LireNbDossier()
        {
            return DossierDalSql.LireNbDossier();
        }

        /// <summary>
        /// Liste des Guids des entreprises tiers présentes dans des dossiers.
        /// </summary>
        /// <returns>Liste des Guids des entreprises tiers présentes dans des dossiers</returns>
        public BusinessResult<List<Guid>> LireListeTouteIdEntrepriseTiersDansDossier()
        {
            return DossierDalSql.LireListeTouteIdEntrepriseTiersDansDossier();
        }

        /// <summary>
        /// Méthode permettant de savoir si une entreprise est dossier facturante ou non
        /// </summary>
        /// <param name="idEntreprise">Identifiant de l'entreprise</param>
        public BusinessResult<bool> EstEntrepriseFacturante(Guid idEntreprise)
        {
            return DossierDalSql.EstEntrepriseFacturante(idEntreprise);
        }

        #endregion Méthodes de statistiques

        #region Opérations de recodification de dossier sur le Live Tortalia

        /// <summary>
        /// Recodification du dossier sur le Live Tortalia en :
        /// Modifiant le code dossier de toutes les entreprises de l'arbre du tiers associé au dossier avec le nouveau code
        /// Modifiant tous les codes clients de tous les clients du dossier qui sont préfifixés avec l'ancien code dossier par le nouveau code dossier en remplacement.
        /// </summary>
        /// <param name="nouveauCodeDossier">Nouveau code dossier</param>
        /// <param name="ancienCodeDossier">Ancien code dossier</param>
        /// <param name="entrepriseId">GUID entreprise du dossier à traiter</param>
        public BusinessResult RecodifierDossierSurTortaliaLive(string nouveauCodeDossier, string ancienCodeDossier, Guid entrepriseId)
        {
            // 1 - recoder le dossier 
            BusinessResult _res = new BusinessResult();
            // A new TiersService is built for each call, and the recode reports its errors into
            // _res instead of throwing.
            TiersService ts = new TiersService();
            ts.RecodifierDossier(entrepriseId, nouveauCodeDossier, ref _res);
            // The clients are recoded only when the dossier recode left no error in _res. The two
            // steps share no connection or transaction here, so a failure in the client step
            // leaves the dossier already carrying the new code.
            if (_res.IsSuccess)
            {
                // 2 - Recoder les clients du dossier
                ClientService _clientService = new ClientService();
                // The old code must be passed because client codes are found by their prefix.
                // Calling this after the dossier recode still works because the old code travels
                // as a separate argument and is not read back from the dossier.
                _clientService.RecodifierClient(entrepriseId, ancienCodeDossier, nouveauCodeDossier, null, _res);
            }
            return _res;
        }


        #endregion Opérations de recodification de dossier sur le Live Tortalia
    }
}
