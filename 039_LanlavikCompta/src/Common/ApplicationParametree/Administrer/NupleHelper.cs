/*
 * Turns the edits made in a nuple editing view into lists of entities and sends them to the
 * valorisation service in one call. The main save method walks the general and agricultural period
 * lists and sorts each period as added, modified or removed. For each period it fills line and
 * value lists through the Alimenter helpers, which use the conversion methods at the end of the
 * class. Row order and column order lists are built after the period pass, because added row
 * orders are filtered against the lines already collected as added. Every list is local to one
 * call, and the class keeps no state between calls.
 */
using System.Collections.Generic;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree;
using System;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{

    /// <summary>
    /// Classe contenant des méthodes réutilisables pour la modale NupleDonneeDefinition et la fenêtre PlanComptableEditor.
    /// </summary>
    public static class NupleHelper
    {

        #region Publics Methods

        /// <summary>
        /// Enregistre les modifications apportées sur les entités InstanceNuple, LigneInstanceNuple et DonneeValeurInstanceNuple (à partir d'une UIInstanceNupleDonneeDefinitionView)
        /// </summary>
        /// <param name="view"></param>
        /// <param name="listePeriodeParDefaut"></param>
        /// <param name="listeDonneeValeurAjouteeSurLigneModifiee"></param>
        /// <returns></returns>
        public static BusinessResult EnregistreUIInstanceNuplePeriodeView(UIInstanceNupleDonneeDefinitionView view, List<UIInstanceNuplePeriode> listePeriodeParDefaut, List<DonneeValeurInstanceNuple> listeDonneeValeurAjouteeSurLigneModifiee)
        {
            // Delegates to the overload below, using the active perimeter of the default UI
            // context as perimetreVersionId.
            return EnregistreUIInstanceNuplePeriodeView(view, listePeriodeParDefaut, listeDonneeValeurAjouteeSurLigneModifiee, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
        }


        /// <summary>
        /// Enregistre les modifications apportées sur les entités InstanceNuple, LigneInstanceNuple et DonneeValeurInstanceNuple (à partir d'une UIInstanceNupleDonneeDefinitionView)
        /// </summary>
        /// <param name="view"></param>
        /// <param name="listePeriodeParDefaut"></param>
        /// <param name="listeDonneeValeurAjouteeSurLigneModifiee"></param>
        /// <param name="perimetreVersionId"></param>
        /// <returns></returns>
        public static BusinessResult EnregistreUIInstanceNuplePeriodeView(UIInstanceNupleDonneeDefinitionView view, List<UIInstanceNuplePeriode> listePeriodeParDefaut, List<DonneeValeurInstanceNuple> listeDonneeValeurAjouteeSurLigneModifiee, Guid perimetreVersionId)
        {
            // Nine lists: one per entity kind (instance, value, line) and per operation (add,
            // modify, delete). They are passed in a fixed order to EnregistrerListeNupleValeur at
            // the end.
            IList<InstanceNuple> instanceNupleAjoutee = new List<InstanceNuple>();
            IList<InstanceNuple> instanceNupleModifiee = new List<InstanceNuple>();
            IList<InstanceNuple> instanceNupleASupprimer = new List<InstanceNuple>();

            IList<DonneeValeurInstanceNuple> donneeValeurAjoutee = new List<DonneeValeurInstanceNuple>();
            IList<DonneeValeurInstanceNuple> donneeValeurModifiee = new List<DonneeValeurInstanceNuple>();
            IList<DonneeValeurInstanceNuple> donneeValeurASupprimer = new List<DonneeValeurInstanceNuple>();

            IList<LigneInstanceNuple> ligneInstanceNupleAjoutee = new List<LigneInstanceNuple>();
            IList<LigneInstanceNuple> ligneInstanceNupleModifiee = new List<LigneInstanceNuple>();
            IList<LigneInstanceNuple> ligneInstanceNupleASupprimer = new List<LigneInstanceNuple>();


            IEnumerable<UIInstanceNuplePeriodeView> listePeriodeAAlimenter = null;
            IEnumerable<UIInstanceNuplePeriode> listePeriodeASupprimer = null;

            // General periods are always processed. Removed periods come from the change tracking
            // that the ListePeriode property keeps on the collection.
            listePeriodeAAlimenter = view.InfosGenerale.ListePeriode;
            listePeriodeASupprimer = UIInstanceNuplePlanComptableView.ListePeriodeProperty.GetRemovedItems(view.InfosGenerale.ListePeriode);
            // Agricultural periods, and their removed items, are appended only when that list has
            // entries. A view with no agricultural periods is saved from its general periods
            // alone.
            if (!EnumerableHelper.IsNullOrEmpty(view.InfosAgricole.ListePeriode))
            {
                listePeriodeAAlimenter = listePeriodeAAlimenter.Concat(view.InfosAgricole.ListePeriode);
                listePeriodeASupprimer = listePeriodeASupprimer.Concat(UIInstanceNuplePlanComptableView.ListePeriodeProperty.GetRemovedItems(view.InfosAgricole.ListePeriode));
            }



            IList<OrdreValeurNuple> listeOrdreLigneAjoutee;
            IList<OrdreValeurNuple> listeOrdreLigneModifiee;
            IList<OrdreValeurNuple> listeOrdreLigneSupprimee;

            // ...puis on alimente les listes des lignes ajoutees ou supprimees...
            if (!EnumerableHelper.IsNullOrEmpty(listePeriodeAAlimenter))
            {
                foreach (UIInstanceNuplePeriodeView periode in listePeriodeAAlimenter)
                {

                    // The agricultural flag is found by membership. A period that belongs to
                    // InfosAgricole.ListePeriode produces an InstanceNuple with
                    // EstPlanComptableAgricole set to true, and a general period gets false.
                    bool estPlanComptableAgricole = !EnumerableHelper.IsNullOrEmpty(view.InfosAgricole.ListePeriode) && view.InfosAgricole.ListePeriode.Contains(periode);

                    // A period counts as new if it is flagged added or if its entity is in
                    // listePeriodeParDefaut, which must therefore be non-null. In that case every
                    // value row of the period is sent as an added line with added values, whatever
                    // the row-level flags say.
                    if (periode.IsAdded || listePeriodeParDefaut.Contains(periode.Entity))
                    {
                        instanceNupleAjoutee.Add(UIInstanceNuplePeriodeToInstanceNuple(periode.Entity, estPlanComptableAgricole, view.NupleId, view.Perimetre));

                        if (!EnumerableHelper.IsNullOrEmpty(periode.Entity.ListeUIInstanceNupleValeur))
                        {
                            AlimenterListesLigneEtValeurAjoutOuSuppr(view, periode.Entity.ListeUIInstanceNupleValeur, ligneInstanceNupleAjoutee, donneeValeurAjoutee);
                        }
                    }
                    else if (periode.IsModified)
                    {
                        instanceNupleModifiee.Add(UIInstanceNuplePeriodeToInstanceNuple(periode.Entity, estPlanComptableAgricole, view.NupleId, view.Perimetre));
                        AlimenterListesLigneEtValeurAjoutOuSuppr(view, UIInstanceNuplePeriodeView.ListeUIInstanceNupleValeurProperty.GetAddedItems(periode.ListeUIInstanceNupleValeur), ligneInstanceNupleAjoutee, donneeValeurAjoutee);
                        AlimenterListesLigneEtValeurModif(view, UIInstanceNuplePeriodeView.ListeUIInstanceNupleValeurProperty.GetModifiedItems(periode.ListeUIInstanceNupleValeur), listeDonneeValeurAjouteeSurLigneModifiee, ligneInstanceNupleModifiee, donneeValeurAjoutee, donneeValeurModifiee);
                        AlimenterListesLigneEtValeurAjoutOuSuppr(view, UIInstanceNuplePeriodeView.ListeUIInstanceNupleValeurProperty.GetRemovedItems(periode.ListeUIInstanceNupleValeur), ligneInstanceNupleASupprimer, donneeValeurASupprimer);
                    }
                }
            }

            // Removed periods are converted with the agricultural flag forced to false. Here they
            // only add to the instance delete list; none of their lines or values are listed for
            // deletion.
            if (!EnumerableHelper.IsNullOrEmpty(listePeriodeASupprimer))
            {
                foreach (UIInstanceNuplePeriode periode in listePeriodeASupprimer)
                {
                    instanceNupleASupprimer.Add(UIInstanceNuplePeriodeToInstanceNuple(periode, false, view.NupleId, view.Perimetre));
                }
            }

            // Ajout des OrdreLigne
            listeOrdreLigneAjoutee = new List<OrdreValeurNuple>();
            listeOrdreLigneModifiee = new List<OrdreValeurNuple>();
            listeOrdreLigneSupprimee = new List<OrdreValeurNuple>();
            // This must run after the period loop, because added row orders are kept only if they
            // match the lines collected in ligneInstanceNupleAjoutee.
            ConstituerListeOrdrePourEnregistrement(view, ligneInstanceNupleAjoutee, listeOrdreLigneAjoutee, listeOrdreLigneModifiee, listeOrdreLigneSupprimee);

            // Ajout des OrdreColonne
            IList<NupleDonneeDefinition> listeOrdreColonneAjoutee = null;

            // Column orders are sent only as modifications. The added list stays null and the
            // deleted list stays empty.
            IList<NupleDonneeDefinition> listeOrdreColonneModifiee = ConstituerListeOrdreColonneModifie(view);

            IList<NupleDonneeDefinition> listeOrdreColonneSupprimee = new List<NupleDonneeDefinition>();

            // A single service call carries all fifteen lists plus perimetreVersionId. Its
            // BusinessResult is returned unchanged.
            return ServiceProviderHelper<IValorisationService>.Instance.EnregistrerListeNupleValeur(
                  instanceNupleAjoutee,
                  instanceNupleModifiee,
                  instanceNupleASupprimer,
                  donneeValeurAjoutee,
                  donneeValeurModifiee,
                  donneeValeurASupprimer,
                  listeOrdreColonneAjoutee,
                  listeOrdreColonneModifiee,
                  listeOrdreColonneSupprimee,
                  listeOrdreLigneAjoutee,
                  listeOrdreLigneModifiee,
                  listeOrdreLigneSupprimee,
                  ligneInstanceNupleAjoutee,
                  ligneInstanceNupleModifiee,
                  ligneInstanceNupleASupprimer,
                  perimetreVersionId);
        }

        /// <summary>
        /// Alimente les listes de ligne (ajout ou suppression) et donnée valeur (ajout ou suppression).
        /// <para>Les valeurs alimentées sont celles de la valeur de la ligne d'instance</para></summary>
        /// <param name="view"></param>
        /// <param name="listeInstanceNupleAjoutOuSuppr"></param>
        /// <param name="listeLigneInstanceNupleAjoutOuSuppr"></param>
        /// <param name="listeValeurAjouteeOuSupprimee"></param>
        private static void AlimenterListesLigneEtValeurAjoutOuSuppr(UIInstanceNupleDonneeDefinitionView view, IList<UIInstanceNupleValeur> listeInstanceNupleAjoutOuSuppr, IList<LigneInstanceNuple> listeLigneInstanceNupleAjoutOuSuppr, IList<DonneeValeurInstanceNuple> listeValeurAjouteeOuSupprimee)
        {
            // Each row produces one value per column of view.ListeColonne, plus one line entity.
            // For example, 2 rows with 3 columns give 6 values and 2 lines. The same code serves
            // both add and delete, depending on the lists passed in.
            foreach (UIInstanceNupleValeur ligne in listeInstanceNupleAjoutOuSuppr)
            {
                listeValeurAjouteeOuSupprimee.AddRange(UIInstanceNupleValeurToListeDonneeValeurInstanceNuple(ligne, view.ListeColonne));
                listeLigneInstanceNupleAjoutOuSuppr.Add(UIInstanceNupleValeurToLigneInstanceNuple(ligne));
            }
        }

        /// <summary>
        /// Alimente les listes de ligne (modification), donnée valeur (modification).
        /// <para>Les valeurs alimentées sont celles des colonnes des lignes modifiées de l'instance</para></summary>
        /// <param name="view"></param>
        /// <param name="listeInstanceNupleModif"></param>
        /// <param name="listeDonneeValeurAjouteeSurLigneModifiee"></param>
        /// <param name="listeLigneInstanceNupleModif"></param>
        /// <param name="listeValeurAjoutee"></param>
        /// <param name="listeValeurModifiee"></param>
        private static void AlimenterListesLigneEtValeurModif(UIInstanceNupleDonneeDefinitionView view, IList<UIInstanceNupleValeur> listeInstanceNupleModif, List<DonneeValeurInstanceNuple> listeDonneeValeurAjouteeSurLigneModifiee, IList<LigneInstanceNuple> listeLigneInstanceNupleModif, IList<DonneeValeurInstanceNuple> listeValeurAjoutee, IList<DonneeValeurInstanceNuple> listeValeurModifiee)
        {
            foreach (UIInstanceNupleValeur ligne in listeInstanceNupleModif)
            {
                {
                    // This collects the definition ids of values that were newly added on this
                    // existing row, matching on both instance id and line instance id. The query
                    // is lazy, so it is re-evaluated for each column test below.
                    IEnumerable<Guid> listeDonneeDefinitionIdValeurAjouteeSurLigne = listeDonneeValeurAjouteeSurLigneModifiee
                                                                                         .Where(dvin => GuidHelper.IsEqual(ligne.InstanceNupleId, dvin.InstanceNupleId)
                                                                                             && GuidHelper.IsEqual(ligne.LigneInstanceNupleId, dvin.LigneInstanceNupleId))
                                                                                         .Select(dvin => dvin.DonneeDefinitionId);

                    // Columns that are not in that set become modified values, and the next
                    // statement sends the rest as added values. Each column of the row therefore
                    // lands in exactly one list. For example, with columns A, B and C and only B
                    // listed for this row, A and C are modified and B is added.
                    listeValeurModifiee.AddRange(UIInstanceNupleValeurToListeDonneeValeurInstanceNuple(ligne, view.ListeColonne.Where(dddnv => !listeDonneeDefinitionIdValeurAjouteeSurLigne.Contains(dddnv.Id))));

                    listeValeurAjoutee.AddRange(UIInstanceNupleValeurToListeDonneeValeurInstanceNuple(ligne, view.ListeColonne.Where(dddnv => listeDonneeDefinitionIdValeurAjouteeSurLigne.Contains(dddnv.Id))));
                }
                // The line entity itself is always sent as modified, even when only its values
                // changed.
                listeLigneInstanceNupleModif.Add(UIInstanceNupleValeurToLigneInstanceNuple(ligne));
            }
        }
         
        /// <summary>
        /// Crée les UIOrdreLigne dans le sens ajout, modification et suppression.
        /// </summary>
        /// <param name="view"></param>
        /// <param name="listeLigneInstanceNuple"></param>
        /// <param name="listeOrdreLigneAjoutee"></param>
        /// <param name="listeOrdreLigneModifiee"></param>
        /// <param name="listeOrdreLigneSupprimee"></param>
        private static void ConstituerListeOrdrePourEnregistrement(UIInstanceNupleDonneeDefinitionView view, IList<LigneInstanceNuple> listeLigneInstanceNuple, IList<OrdreValeurNuple> listeOrdreLigneAjoutee, IList<OrdreValeurNuple> listeOrdreLigneModifiee, IList<OrdreValeurNuple> listeOrdreLigneSupprimee)
        {
            // Nothing is collected unless the order collection reports a change. All three lists
            // are then left empty.
            if (view.ListeOrdreValeur.IsModified)
            {
                foreach (UIOrdreValeurNuple ordre in UIInstanceNupleDonneeDefinitionView.ListeOrdreValeurProperty.GetAddedItems(view.ListeOrdreValeur))
                {
                    // An added order is kept only when its InstanceNupleId matches that of some
                    // line collected as added. The match is on instance id, not line id. An added
                    // order whose instance has no added line is dropped.
                    if (listeLigneInstanceNuple.Select(i => i.InstanceNupleId).Contains(ordre.InstanceNupleId))
                    {
                        listeOrdreLigneAjoutee.Add(UIInstanceNupleValeurToOdreValeurNuple(ordre));
                    }
                }

                // Modified and removed orders are sent without any filtering.
                foreach (UIOrdreValeurNuple ordre in UIInstanceNupleDonneeDefinitionView.ListeOrdreValeurProperty.GetModifiedItems(view.ListeOrdreValeur))
                {
                    listeOrdreLigneModifiee.Add(UIInstanceNupleValeurToOdreValeurNuple(ordre));
                }

                foreach (UIOrdreValeurNuple ordre in UIInstanceNupleDonneeDefinitionView.ListeOrdreValeurProperty.GetRemovedItems(view.ListeOrdreValeur))
                {
                    listeOrdreLigneSupprimee.Add(UIInstanceNupleValeurToOdreValeurNuple(ordre));
                }
            }
        }

        /// <summary>
        /// Créer la liste des NupleDonneeDefinition avec colonnes modifiées (si le binding l'a signalé).
        /// <para>Si la liste est vide il s'agit d'un modifié (de même pour la méthode d'enregistrement) 
        /// car la liste des NupleDonneeDefinition ne doit jamais être vide (colonne intouchable du plan comptable) </para></summary>
        /// <param name="view"></param>
        /// <returns></returns>
        private static IList<NupleDonneeDefinition> ConstituerListeOrdreColonneModifie(UIInstanceNupleDonneeDefinitionView view)
        {
            // Ajout des OrdreColonne
            IList<NupleDonneeDefinition> resultListe = new List<NupleDonneeDefinition>();

            // listeOrdreColonne : Liste modifiée
            if (view.ListeColonne.IsModified)
            {
                // When the column list is flagged modified, every column is emitted with its
                // current OrdreColonne, not only the ones that changed. Each column must therefore
                // have an OrdreColonne value, or .Value throws.
                NupleDonneeDefinition nuple;

                foreach (DonneeDefinitionDansNupleView dddnv in view.ListeColonne)
                {
                    nuple = new NupleDonneeDefinition
                    {
                        DonneeDefinitionId = dddnv.Id,
                        NupleId = view.NupleId,
                        OrdreColonne = dddnv.OrdreColonne.Value,
                        PerimetreId = view.Perimetre
                    };

                    resultListe.Add(nuple);
                }
            }

            // When the columns are unchanged the list is empty, and the save method still passes
            // it as the modified list.
            return resultListe;
        }
        
        /// <summary>
        /// Transforme une UIInstanceNuplePeriode en InstanceNuple
        /// </summary>
        /// <param name="uiInstanceNuplePeriode"></param>
        /// <param name="estPlanComptableAgricole"></param>
        /// <param name="nupleId"></param>
        /// <param name="perimetreId"></param>
        /// <returns></returns>
        public static InstanceNuple UIInstanceNuplePeriodeToInstanceNuple(UIInstanceNuplePeriode uiInstanceNuplePeriode, bool estPlanComptableAgricole, Guid nupleId, Guid perimetreId)
        {
            InstanceNuple instance = new InstanceNuple();
            // A null period gives an InstanceNuple with only default values rather than null.
            if (uiInstanceNuplePeriode != null)
            {
                instance.DateDebutApplication = uiInstanceNuplePeriode.DateDebutApplication;
                instance.EstPlanComptableAgricole = estPlanComptableAgricole;
                instance.Id = uiInstanceNuplePeriode.InstanceNupleId;
                instance.NupleId = nupleId;
                instance.PerimetreId = perimetreId;
            }

            return instance;
        }

        /// <summary>
        /// Transforme une UIInstanceNupleValeur en liste de DonneeValeurInstanceNuple
        /// </summary>
        /// <param name="uiInstanceNupleValeur"></param>
        /// <param name="listeColonne"></param>
        /// <returns></returns>
        public static List<DonneeValeurInstanceNuple> UIInstanceNupleValeurToListeDonneeValeurInstanceNuple(UIInstanceNupleValeur uiInstanceNupleValeur, IEnumerable<DonneeDefinitionDansNupleView> listeColonne)
        {
            // One DonneeValeurInstanceNuple is built per column given. The caller chooses which
            // columns by filtering listeColonne.
            List<DonneeValeurInstanceNuple> resultat = new List<DonneeValeurInstanceNuple>();

            // les 3 données clés de la donnée valeur d'instance
            DonneeValeurInstanceNuple dvin;
            // Each column's OrdreColonne is used as an index into the typed list that matches its
            // data type. For example, a Monetaire column with OrdreColonne 2 reads ListeNum[2].
            // The typed lists must therefore be indexed by column order.
            foreach (DonneeDefinitionDansNupleView dddnv in listeColonne)
            {
                dvin = new DonneeValeurInstanceNuple();
                dvin.InstanceNupleId = uiInstanceNupleValeur.InstanceNupleId;
                dvin.LigneId = uiInstanceNupleValeur.LigneId;
                dvin.LigneInstanceNupleId = uiInstanceNupleValeur.LigneInstanceNupleId;

                // les données liées à la donnée définition
                dvin.TypeDonneeDefinition = dddnv.TypeDonneeDefinition;
                dvin.DonneeDefinitionId = dddnv.Id;
                // Types that have no case here leave DonneeValeurId and every value field at their
                // defaults, but the value is still added to the result.
                switch (dvin.TypeDonneeDefinition)
                {
                    // String and Nomenclature both read from ListeString and store the text in
                    // ValeurString.
                    case EnumTypeDonnee.String:
                    case EnumTypeDonnee.Nomenclature:
                        dvin.DonneeValeurId = uiInstanceNupleValeur.ListeString[dddnv.OrdreColonne.Value].ValeurId;
                        dvin.ValeurString = uiInstanceNupleValeur.ListeString[dddnv.OrdreColonne.Value].Chaine;
                        break;

                    // Bool columns read ListeBool and store the flag in ValeurBool.
                    case EnumTypeDonnee.Bool:
                        dvin.DonneeValeurId = uiInstanceNupleValeur.ListeBool[dddnv.OrdreColonne.Value].ValeurId;
                        dvin.ValeurBool = uiInstanceNupleValeur.ListeBool[dddnv.OrdreColonne.Value].Booleen;
                        break;

                    // Date and DateTime both read from ListeDate.
                    case EnumTypeDonnee.Date:
                    case EnumTypeDonnee.DateTime:
                        dvin.DonneeValeurId = uiInstanceNupleValeur.ListeDate[dddnv.OrdreColonne.Value].ValeurId;
                        dvin.ValeurDate = uiInstanceNupleValeur.ListeDate[dddnv.OrdreColonne.Value].Date;
                        break;

                    // Entier, Monetaire and Pourcentage all go through ListeNum and are stored in
                    // ValeurDecimal.
                    case EnumTypeDonnee.Entier:
                    case EnumTypeDonnee.Monetaire:
                    case EnumTypeDonnee.Pourcentage:
                        dvin.DonneeValeurId = uiInstanceNupleValeur.ListeNum[dddnv.OrdreColonne.Value].ValeurId;
                        dvin.ValeurDecimal = uiInstanceNupleValeur.ListeNum[dddnv.OrdreColonne.Value].Numeric;
                        break;
                }

                resultat.Add(dvin);
            }

            return resultat;
        }

        /// <summary>
        /// Transforme une UIOrdreValeurNuple en OrdreValeurNuple
        /// </summary>
        /// <param name="uiOrdreLigne"></param>
        /// <returns></returns>
        public static OrdreValeurNuple UIInstanceNupleValeurToOdreValeurNuple(UIOrdreValeurNuple uiOrdreLigne)
        {
            // OrdreLigne must have a value, or .Value throws.
            return new OrdreValeurNuple
            {
                LigneInstanceNupleId = uiOrdreLigne.LigneInstanceNupleId,
                OrdreLigne = uiOrdreLigne.OrdreLigne.Value,
                Id = uiOrdreLigne.Id,
                PerimetreId = uiOrdreLigne.PerimetreId
            };
        }

        /// <summary>
        /// Transforme une UIInstanceNupleValeur en LigneInstanceNuple
        /// </summary>
        /// <param name="ligne"></param>
        /// <returns></returns>
        public static LigneInstanceNuple UIInstanceNupleValeurToLigneInstanceNuple(UIInstanceNupleValeur ligne)
        {
            // EstLigneVisible is true only when the row flag equals true. Both null and false give
            // false.
            LigneInstanceNuple lin = new LigneInstanceNuple {
                Id = ligne.LigneInstanceNupleId,
                InstanceNupleId = ligne.InstanceNupleId,
                LigneId = ligne.LigneId,
                EstLigneVisible = ligne.EstLigneVisible == true
            };

            return lin;
        }

        #endregion

    }
}
