/*
 * Loads one searched data definition together with the formulas and input controls of the
 * definitions that use it directly, and exposes them to the view. Initialiser fetches the
 * definition by Id through IRechercherDonneeService, then fetches the definitions using it and
 * keeps those of Niveau 0. Their calculated and entered parametrages are converted into
 * UIDonneeUtilisatrice rows, and each start date is recorded in _listeDonneeDefinitionPeriode.
 * ObtenirDateFInPeriode then reads that shared cache to give every row an end date, so conversion
 * must finish first. A refresh re-runs Initialiser from the current entity, and two commands open
 * the definition administration form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module permettant de gérer le form RechercherDonneeDefinitionForm.
    /// </summary>
    public class RechercherDonneeDefinitionModule : UIItemModule<UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView>
    {
        /// <summary>
        /// Liste de UIDonneeDefinitionPeriode
        /// </summary>
        List<UIDonneeDefinitionPeriode> _listeDonneeDefinitionPeriode = new List<UIDonneeDefinitionPeriode>();

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public RechercherDonneeDefinitionModule() : base()
        {
            // A refresh rebuilds the whole entity from the current searched data, so it relies on
            // an earlier Initialiser having set CurrentEntity.
            this.Manager.RefreshExecuted += new EventHandler<ExecutedEventArgs>(Manager_RefreshExecuted);
        }

        /// <summary>
        /// Evènement lorsque le manager refresh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // Only DonneeRecherchee is carried over. Both lists and the end dates are reloaded
            // from the service.
            ParamRechercherDonneeDefinition param = new ParamRechercherDonneeDefinition();
            param.DonneeRecherchee = this.CurrentEntity.DonneeRecherchee;
            this.Initialiser(param);
        }
        #endregion Constructeurs

        #region Methodes

        /// <summary>
        /// Permet d'initialiser le module
        /// </summary>
        /// <param name="param">Paramètre d'entrée</param>
        public void Initialiser(ParamRechercherDonneeDefinition param)
        {
            // A null parameter leaves CurrentEntity as it was.
            if (param != null)
            {
                // Built aside and assigned to CurrentEntity only at the end, and only when the
                // definition was found.
                UIDonneeDefinitionRecherchee entity = new UIDonneeDefinitionRecherchee();
                // Both service calls pass the same authorised perimeters, active perimeter and
                // trailing arguments, so the two lookups are scoped alike.
                BusinessResult<DonneeDefinitionRecherchee> businessResultDonnee =
                    ServiceProviderHelper<IRechercherDonneeService>.Instance.ObtenirDonneeDefinitionRecherchee(param.DonneeRecherchee.Id,
                                                                                                           UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                                                                                                           UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                                                                                                           null, true, false);
                // When CheckBusinessResult returns false the method stops here and the previous
                // entity is kept.
                if (CheckBusinessResult(businessResultDonnee))
                {
                    // A result without a value likewise leaves CurrentEntity untouched.
                    if (businessResultDonnee.Value != null)
                    {
                        // Only the identity, code, label and perimeter are copied into a new UI
                        // object; the service entity itself is not kept.
                        entity.DonneeRecherchee = new UIDonneeUtilisatrice();
                        entity.DonneeRecherchee.CodeMetier = businessResultDonnee.Value.CodeMetier;
                        entity.DonneeRecherchee.Id = businessResultDonnee.Value.Id;
                        entity.DonneeRecherchee.Libelle = businessResultDonnee.Value.Libelle;
                        entity.DonneeRecherchee.PerimetreId = businessResultDonnee.Value.PerimetreId;

                        entity.ListeDonneeUtilisatriceDirecte = new List<UIDonneeUtilisatrice>();
                        // The period cache lives on the module across calls. Clearing it before
                        // each load keeps start dates of a previously searched data from cutting
                        // this data's end dates short.
                        _listeDonneeDefinitionPeriode.Clear();

                        //On recherche les données directes
                        BusinessResult<List<DonneeDefinitionRecherchee>> businessResult = 
                            ServiceProviderHelper<IRechercherDonneeService>.Instance.ObtenirListeDonneeDefinitionRechercheeUtilisantDonneeDefinitionId(entity.DonneeRecherchee.Id,
                                                                                                                                                       UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                                                                                                                                                       UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                                                                                                                                                       null, true, false);
                        // A failed or empty lookup still reaches the end-date pass and the
                        // assignment, giving an entity whose direct list is empty.
                        if (CheckBusinessResult(businessResult))
                        {
                            if (!EnumerableHelper.IsNullOrEmpty(businessResult.Value))
                            {
                                // Only entries with Niveau 0 feed the direct list; entries of any
                                // other level are dropped.
                                List<DonneeDefinitionRecherchee> listFiltre = businessResult.Value.Where(d => d.Niveau == 0).ToList();
                                if (!EnumerableHelper.IsNullOrEmpty(listFiltre))
                                {
                                    foreach (DonneeDefinitionRecherchee don in listFiltre)
                                    {
                                        // Calculated and entered parametrages go through the same
                                        // conversion. Each parametrage can add zero, one or two
                                        // rows, and every one of them records its start date in
                                        // the period cache.
                                        entity.ListeDonneeUtilisatriceDirecte.AddRange(ConvertirListeDonneeRechercheeParametrageEnListeUIDonneeUtilisatrice(don.ListeDonneeCalculeeParametrage, don.Id, don.CodeMetier, don.Libelle, don.TypeDateApplication));
                                        entity.ListeDonneeUtilisatriceDirecte.AddRange(ConvertirListeDonneeRechercheeParametrageEnListeUIDonneeUtilisatrice(don.ListeDonneeSaisieParametrage, don.Id, don.CodeMetier, don.Libelle, don.TypeDateApplication));
                                    }
                                }
                            }
                        }
                        // Runs only after all definitions are converted, because a row's end date
                        // depends on start dates gathered from every parametrage sharing its key.
                        ObtenirDateFInPeriode(entity.ListeDonneeUtilisatriceDirecte);

                        // Assigned last so the entity appears with its direct rows and end dates
                        // already filled.
                        this.CurrentEntity = entity;
                    }
                }
            }
        }

        /// <summary>
        /// Permet d'obtenir la date de fin pour chaque période.
        /// </summary>
        /// <param name="listeDonneUtilisatrice">Liste de UIDonneeUtilisatrice</param>
        private void ObtenirDateFInPeriode(List<UIDonneeUtilisatrice> listeDonneUtilisatrice)
        {
            // A null or empty list leaves nothing to compute.
            if (!EnumerableHelper.IsNullOrEmpty(listeDonneUtilisatrice))
            {
                foreach (UIDonneeUtilisatrice donnee in listeDonneUtilisatrice)
                {
                    // The key is definition, perimeter and agricultural flag. A row with no
                    // matching entry keeps whatever DateFinApplication it had.
                    UIDonneeDefinitionPeriode periode = _listeDonneeDefinitionPeriode.Find(d => GuidHelper.IsEqual(d.DonneeDefinitionId, donnee.DonneeDefinitionId)
                                                                                                && GuidHelper.IsEqual(d.PerimetreId, donnee.PerimetreId)
                                                                                                && d.EstPlanComptableAgricole == donnee.EstPlanComptableAgricole);

                    if (periode != null)
                    {
                        // The end is the earliest recorded start that DateHelper finds later than
                        // the row's own start. For example, with recorded starts D1 < D2 < D3, a
                        // row starting at D1 ends at D2 and a row starting at D2 ends at D3. The
                        // row starting at D3 finds none.
                        donnee.DateFinApplication = periode.ListeDateApplication.OrderBy(d => d.Date)
                                                                                .FirstOrDefault(d => DateHelper.IsGreaterThan(d, donnee.DateDebutApplication));
                        // When no later start exists, FirstOrDefault on DateTime yields
                        // DateTime.MinValue. That default is turned into null so the row reads as
                        // open-ended.
                        if (DateHelper.IsEqualTo(donnee.DateFinApplication, DateTime.MinValue))
                        {
                            donnee.DateFinApplication = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Convertir List DonneeRechercheeParametrage En List UIDonneeUtilisatrice
        /// </summary>
        /// <remarks>
        /// Cette méthode utilisé pour remplir convertie List DonneeRechercheeParametrage En List UIDonneeUtilisatrice
        /// </remarks>
        private  List<UIDonneeUtilisatrice> ConvertirListeDonneeRechercheeParametrageEnListeUIDonneeUtilisatrice(List<DonneeRechercheeParametrage> listeDonneeParametrage, Guid donneeDefinitionId, string codeMetier, string libelle, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication typeDateAppli)
        {
            // Returns a new list, empty for a null or empty input. As a side effect it fills
            // _listeDonneeDefinitionPeriode, which ObtenirDateFInPeriode reads later.
            List<UIDonneeUtilisatrice> list = new List<UIDonneeUtilisatrice>();
            if (!EnumerableHelper.IsNullOrEmpty(listeDonneeParametrage))
            {
                foreach (DonneeRechercheeParametrage donneeParametrage in listeDonneeParametrage)
                {
                    // info sur la période d'application des UIDonneeUtilisatrice de type formule métier ou control de saisie.
                    UIDonneeDefinitionPeriode periode = _listeDonneeDefinitionPeriode.Find(d => GuidHelper.IsEqual(d.DonneeDefinitionId, donneeParametrage.DonneeDefinitionId)
                                                                                                 && GuidHelper.IsEqual(d.PerimetreId, donneeParametrage.PerimetreId)
                                                                                                 && d.EstPlanComptableAgricole == donneeParametrage.EstPlanComptableAgricole);
                    // The first parametrage for a key creates its period entry with one start
                    // date. Later ones add their start only if it is not already present, so each
                    // entry holds distinct dates in arrival order, which are sorted when end dates
                    // are computed.
                    if (periode == null)
                    {
                        periode = new UIDonneeDefinitionPeriode();
                        periode.DonneeDefinitionId = donneeParametrage.DonneeDefinitionId;
                        periode.PerimetreId = donneeParametrage.PerimetreId;
                        periode.EstPlanComptableAgricole = donneeParametrage.EstPlanComptableAgricole;
                        periode.ListeDateApplication = new List<DateTime>();
                        // Reads the start through .Value, so every parametrage needs a start date,
                        // even one that yields no row below.
                        periode.ListeDateApplication.Add(donneeParametrage.DateDebutApplication.Value);

                        _listeDonneeDefinitionPeriode.Add(periode);
                    }
                    else if (!periode.ListeDateApplication.Exists(d => DateHelper.IsEqualTo(d.Date, donneeParametrage.DateDebutApplication.Value)))
                    {
                        periode.ListeDateApplication.Add(donneeParametrage.DateDebutApplication.Value);
                    }

                    // The start date has already been recorded above, so a parametrage without any
                    // expression still bounds the periods of the others. A formula row is produced
                    // only when its expression is not null or empty.
                    if (!EnumerableHelper.IsNullOrEmpty(donneeParametrage.DonneeFormule.ExpressionMetier))
                    {
                        UIDonneeUtilisatrice donnee = new UIDonneeUtilisatrice();
                        donnee.Id = donneeParametrage.Id;
                        donnee.PerimetreId = donneeParametrage.PerimetreId;
                        donnee.EstPlanComptableAgricole = donneeParametrage.EstPlanComptableAgricole;
                        donnee.DateDebutApplication = donneeParametrage.DateDebutApplication;
                        donnee.ExpressionMetier = donneeParametrage.DonneeFormule.ExpressionMetier;
                        // This flag and ExpressionMetier are the only fields that differ between
                        // the formula row and the control row of the same parametrage.
                        donnee.EstControleDeSaisie = false;
                        // Rows take the Id, code and label of the definition returned by the
                        // lookup, not the parametrage's own DonneeDefinitionId.
                        // ObtenirDateFInPeriode matches on this value.
                        donnee.DonneeDefinitionId = donneeDefinitionId;
                        donnee.CodeMetier = codeMetier;
                        donnee.Libelle = libelle;
                        donnee.TypeDateApplication = typeDateAppli;
                        list.Add(donnee);
                    }
                    // Checked independently of the formula, so one parametrage may give both rows.
                    // Reaching the expression requires ControleSaisie and its DonneeFormule to be
                    // present.
                    if (!EnumerableHelper.IsNullOrEmpty(donneeParametrage.ControleSaisie.DonneeFormule.ExpressionMetier))
                    {
                        UIDonneeUtilisatrice donnee = new UIDonneeUtilisatrice();
                        donnee.Id = donneeParametrage.Id;
                        donnee.PerimetreId = donneeParametrage.PerimetreId;
                        donnee.EstPlanComptableAgricole = donneeParametrage.EstPlanComptableAgricole;
                        donnee.DateDebutApplication = donneeParametrage.DateDebutApplication;
                        donnee.ExpressionMetier = donneeParametrage.ControleSaisie.DonneeFormule.ExpressionMetier;
                        donnee.EstControleDeSaisie = true;
                        donnee.DonneeDefinitionId = donneeDefinitionId;
                        donnee.CodeMetier = codeMetier;
                        donnee.Libelle = libelle;
                        donnee.TypeDateApplication = typeDateAppli;
                        list.Add(donnee);
                    }
                }
            }
            return list;
        }

        #endregion Methodes

        #region Commandes

        #region OuvrirParametrageDepuisDonneeCommand

        /// <summary>
        /// Command OuvrirParametrageDepuisDonneeCommand.
        /// </summary>
        /// <remarks>
        /// Commande instance de ViewCommandProperty&lt;RechercherDonneeDefinitionModule&gt; declaree en lecture seule (ReadOnly).
        /// </remarks>
        public static readonly
            ViewCommandProperty<RechercherDonneeDefinitionModule> OuvrirParametrageDepuisDonneeCommandProperty
            = new ViewCommandProperty<RechercherDonneeDefinitionModule>("OuvrirParametrageDepuisDonneeCommand",
            OuvrirParametrageDepuisDonneeCommandProperty_Execute,
            OuvrirParametrageDepuisDonneeCommandProperty_CanExecute);

        /// <summary>
        /// Property Getter pour la commande OuvrirParametrageDepuisDonneeCommand.
        /// </summary>
        /// <returns>Retourne la commande OuvrirParametrageDepuisDonneeCommand.</returns>
        /// <remarks>
        /// Ouvrire le formulaire de definition de donnée depuis donnée recherchée.
        /// </remarks>
        public ViewCommand OuvrirParametrageDepuisDonneeCommand
        {
            get { return GetValue(OuvrirParametrageDepuisDonneeCommandProperty); }
        }

        /// <summary>
        /// Permet de définir si la commande est exécutable.
        /// </summary>
        /// <param name="sender">Objet émetteur.</param>
        /// <param name="e">Evènement émit.</param>
        private static void OuvrirParametrageDepuisDonneeCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<RechercherDonneeDefinitionModule> e)
        {
            // Always enabled, since Execute needs only the searched data held by CurrentEntity.
            e.CanExecute = true;
        }

        /// <summary>
        /// Invoqué lors de l'exécution de la commande OuvrirParametrageDepuisDonneeCommand.
        /// </summary>
        /// <param name="sender">Objet émetteur.</param>
        /// <param name="e">Evènement émit.</param>
        private static void OuvrirParametrageDepuisDonneeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<RechercherDonneeDefinitionModule> e)
        {
            ParamDonneeDefinitionAdministrerForm param = new ParamDonneeDefinitionAdministrerForm();
            // Opens the administration form on the searched definition itself, using the Id copied
            // from the service result in Initialiser.
            param.DonnneeDefinitionId = e.EntityView.CurrentEntity.DonneeRecherchee.Id;

            UIFormProxy<DonneeDefinitionAdministrerFormProxy>.Instance.Show(param);
        }

        #endregion OuvrirParametrageDepuisDonneeCommand


        #region OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommand

        /// <summary>
        /// Command OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommand.
        /// </summary>
        /// <remarks>
        /// Commande instance de ViewCommandProperty&lt;RechercherDonneeDefinitionModule&gt; declaree en lecture seule (ReadOnly).
        /// </remarks>
        public static readonly
            ViewCommandProperty<RechercherDonneeDefinitionModule> OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommandProperty
            = new ViewCommandProperty<RechercherDonneeDefinitionModule>("OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommand",
            OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommandProperty_Execute,
            OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommandProperty_CanExecute);

        /// <summary>
        /// Property Getter pour la commande OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommand.
        /// </summary>
        /// <returns>Retourne la commande OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommand.</returns>
        /// <remarks>
        /// Ouvrire le formulaire de definition de donnée depuis la liste des données utilisatrices.
        /// </remarks>
        [DependOn("CurrentItem.ListeDonneeUtilisatriceDirecte.CurrentPosition")]
        public ViewCommand OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommand
        {
            get { return GetValue(OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommandProperty); }
        }

        /// <summary>
        /// Permet de définir si la commande est exécutable.
        /// </summary>
        /// <param name="sender">Objet émetteur.</param>
        /// <param name="e">Evènement émit.</param>
        private static void OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<RechercherDonneeDefinitionModule> e)
        {
            // Disabled when there is no entity, no direct rows, or no selected row
            // (CurrentPosition below zero). This ensures Execute always has a current row to read.
            if (e.EntityView.CurrentItem == null
                || EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.ListeDonneeUtilisatriceDirecte)
                || e.EntityView.CurrentItem.ListeDonneeUtilisatriceDirecte.CurrentPosition < 0)
            {
                e.CanExecute = false;
                return;
            }
            e.CanExecute = true;
        }

        /// <summary>
        /// Invoqué lors de l'exécution de la commande OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommand.
        /// </summary>
        /// <param name="sender">Objet émetteur.</param>
        /// <param name="e">Evènement émit.</param>
        private static void OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<RechercherDonneeDefinitionModule> e)
        {
            ParamDonneeDefinitionAdministrerForm param = new ParamDonneeDefinitionAdministrerForm();
            // Opens the definition that the selected row belongs to, which is the Id of the using
            // definition set during conversion rather than that of the searched data.
            param.DonnneeDefinitionId = e.EntityView.CurrentItem.ListeDonneeUtilisatriceDirecte.CurrentItem.DonneeDefinitionId;
            UIFormProxy<DonneeDefinitionAdministrerFormProxy>.Instance.Show(param);
        }

        #endregion OuvrirParametrageDepuisDonneeUtilisatriceDirecteCommand

        #endregion Commandes
    }
}
