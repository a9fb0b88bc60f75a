using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Lanceur
{
    /// <summary>
    /// Module du lanceur de l'application paramétrée : les arbres affichés du menu ouvert, dans l'ordre du menu,
    /// donnent les écrans du bandeau d'identification, du bandeau du lanceur puis des quatre blocs d'indicateurs ;
    /// ces écrans partagent un fournisseur de valeurs sur le dossier courant et la période de l'arbre du premier écran.
    /// </summary>
    public class LanceurApplicationParametreeModule : UIListModule<Arbre, ArbreView>
    {
        #region Champs

        private NotificationManager _notificationManager;

        /// <summary>
        /// Le menu ouvert par le lanceur.
        /// </summary>
        private Menu _menu;

        #endregion Champs

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance du module.
        /// </summary>
        public LanceurApplicationParametreeModule()
        {
            // Une modification du paramétrage change les arbres du menu et leurs écrans : le lanceur est rechargé.
            this.NotificationManager.TypesMessageAEcouter = TypeMessageNotification.ModificationParametrage;
            this.NotificationManager.OnDemandeTraiterMessagesRecusEvent += NotificationManager_OnDemandeTraiterMessagesRecusEvent;
        }

        #endregion Constructeur

        #region Propriétés

        /// <summary>
        /// Affiche l'écran d'une branche dans le bandeau d'identification.
        /// </summary>
        public Func<Branche, BusinessResult> AfficherEcranIdentification { get; set; }

        /// <summary>
        /// Affiche l'écran d'une branche dans le bandeau du lanceur.
        /// </summary>
        public Func<Branche, BusinessResult> AfficherEcranBandeau { get; set; }

        /// <summary>
        /// Affiche l'écran d'une branche dans le bloc d'indicateurs 1.
        /// </summary>
        public Func<Branche, BusinessResult> AfficherEcranIndicateurs1 { get; set; }

        /// <summary>
        /// Affiche l'écran d'une branche dans le bloc d'indicateurs 2.
        /// </summary>
        public Func<Branche, BusinessResult> AfficherEcranIndicateurs2 { get; set; }

        /// <summary>
        /// Affiche l'écran d'une branche dans le bloc d'indicateurs 3.
        /// </summary>
        public Func<Branche, BusinessResult> AfficherEcranIndicateurs3 { get; set; }

        /// <summary>
        /// Affiche l'écran d'une branche dans le bloc d'indicateurs 4.
        /// </summary>
        public Func<Branche, BusinessResult> AfficherEcranIndicateurs4 { get; set; }

        /// <summary>
        /// Le fournisseur de valeurs des écrans du lanceur (null tant que le menu n'est pas chargé).
        /// </summary>
        public FournisseurValeursArbre FournisseurValeurs { get; private set; }

        /// <summary>
        /// Le gestionnaire de valeurs travaillant sur le fournisseur de valeurs des écrans du lanceur.
        /// </summary>
        public UtiliserValeursBase UtiliserValeurs { get; private set; }

        /// <summary>
        /// Gets the notification manager.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first use, so the constructor's subscription and every later caller share one manager.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }

        #endregion Propriétés

        #region Méthodes publiques

        /// <summary>
        /// Initialise le lanceur sur un menu et affiche ses écrans.
        /// </summary>
        /// <param name="menu">Le menu ouvert ; null pour un lanceur vide</param>
        public void Initialiser(Menu menu)
        {
            _menu = menu;
            RafraichirEcran(true);
        }

        /// <summary>
        /// Réaffiche les écrans du lanceur.
        /// </summary>
        /// <param name="rechargerMenu">Vrai pour relire les arbres du menu et recréer le fournisseur de valeurs avant l'affichage</param>
        public void RafraichirEcran(bool rechargerMenu)
        {
            if (rechargerMenu || this.FournisseurValeurs == null)
            {
                if (!CheckBusinessResult(ChargerMenu()))
                {
                    return;
                }
            }

            List<Arbre> listeArbre = CurrentEntities != null ? CurrentEntities.ToList() : new List<Arbre>();
            Func<Branche, BusinessResult>[] listeAffichage = { AfficherEcranIdentification, AfficherEcranBandeau, AfficherEcranIndicateurs1, AfficherEcranIndicateurs2, AfficherEcranIndicateurs3, AfficherEcranIndicateurs4 };

            // Chaque emplacement reçoit l'écran de l'arbre de même rang ; un emplacement sans arbre est vidé.
            BusinessResult result = new BusinessResult();
            for (int i = 0; i < listeAffichage.Length; i++)
            {
                if (listeAffichage[i] != null)
                {
                    Arbre arbre = i < listeArbre.Count ? listeArbre[i] : null;
                    result.Merge(listeAffichage[i](arbre != null ? new Branche { EcranId = arbre.EcranId, TypeEcran = arbre.TypeEcran } : null));
                }
            }

            CheckBusinessResult(result);
        }

        /// <summary>
        /// Traite les messages reçus des autres écrans.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }

        #endregion Méthodes publiques

        #region Méthodes privées

        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            if (e.ListeMessage.Any(m => m.TypeMessage.HasFlag(TypeMessageNotification.ModificationParametrage)))
            {
                RafraichirEcran(true);
            }
        }

        /// <summary>
        /// Lit les arbres affichés du menu (ceux du périmètre actif, dans l'ordre du menu), puis crée le fournisseur de
        /// valeurs sur le dossier courant, appliqué à la période en cours de la périodicité du premier arbre.
        /// </summary>
        private BusinessResult ChargerMenu()
        {
            BusinessResult result = new BusinessResult();
            List<Arbre> listeArbre = new List<Arbre>();
            this.FournisseurValeurs = null;
            this.UtiliserValeurs = null;

            if (_menu != null && ApplicationParametreeUIContext.CheckContext())
            {
                ApplicationParametreeUIContext contexteApplication = ApplicationParametreeUIContext.DefaultContext;
                BusinessResult<ParamMenu> menuResult = ServiceProviderHelper<IMenuAdministrationService>.Instance.ObtenirParametrageMenu(_menu.Id, contexteApplication.ListePerimetreAutorise, contexteApplication.PerimetreIdActif, null);
                result.Merge(menuResult);
                if (!result.IsSuccess)
                {
                    return result;
                }

                List<ParamArbre> listeParamArbre = menuResult.Value == null ? null : contexteApplication.PerimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine ? menuResult.Value.ListeParamArbreDom : menuResult.Value.ListeParamArbreStd;
                if (listeParamArbre != null)
                {
                    foreach (ParamArbre paramArbre in listeParamArbre.Where(a => a.EstAffiche && !a.EstSupprimee).OrderBy(a => a.OrdreArbreDansMenu))
                    {
                        BusinessResult<Arbre> arbreResult = FournisseurParametrageClient.Instance.ObtenirArbrePourUtilisation(paramArbre.ArbreId, contexteApplication.ListePerimetreIdAutorise,
                            contexteApplication.PerimetreIdActif, contexteApplication.EstDossierDeTest);
                        result.Merge(arbreResult);
                        if (!result.IsSuccess)
                        {
                            return result;
                        }

                        if (arbreResult.Value != null)
                        {
                            listeArbre.Add(arbreResult.Value);
                        }
                    }
                }

                if (listeArbre.Count > 0)
                {
                    result.Merge(InitialiserValeurs(listeArbre[0].Periodicite));
                }
            }

            CurrentEntities.LoadFrom(listeArbre);
            return result;
        }

        /// <summary>
        /// Crée le fournisseur de valeurs sur le contexte du dossier courant, l'applique à la période en cours de la
        /// périodicité donnée, puis le gestionnaire de valeurs.
        /// </summary>
        private BusinessResult InitialiserValeurs(EnumTypeDateApplication periodicite)
        {
            IObjectProvider objectProvider = new ObjectContext(null);
            BusinessResult<ContextePourFormuleOuValeur> result = ContextePourFormuleOuValeurUIRules.InitialiserContexte(objectProvider);
            if (!result.IsSuccess)
            {
                return result;
            }

            FournisseurValeursArbre fournisseurValeurs = new FournisseurValeursArbre(result.Value, objectProvider);
            result.Merge(ContextePourFormuleOuValeurUIRules.AppliquerPeriodeSurContexte(fournisseurValeurs.Contexte, periodicite, fournisseurValeurs.FournisseurPeriode.ObtenirPeriodeInstanceEnCours));
            if (result.IsSuccess)
            {
                this.FournisseurValeurs = fournisseurValeurs;
                this.UtiliserValeurs = UtiliserValeursDetailClient.Creer(fournisseurValeurs);
            }

            return result;
        }

        #endregion Méthodes privées
    }
}
