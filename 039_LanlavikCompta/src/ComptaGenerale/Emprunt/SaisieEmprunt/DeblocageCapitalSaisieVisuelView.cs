/*
 * Exposes the Id, Date and Montant of a DeblocageCapitalSaisieVisuel entity through static
 * property descriptions built once in the static constructor, which also wires their events.
 * Changing handlers check a proposed date or amount against the sibling entries listed in the
 * parent EmpruntSaisieVisuelView's DeblocagesCapital and against the parent's MontantEmprunte or
 * DateRealisation. Changed handlers set the parent's RecalculEcheancierNecessaire flag. Instance
 * validation requires both a date and an amount. The handlers assume the view's ParentView is an
 * EmpruntSaisieVisuelView.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.ComponentModel;
    using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Classe de visualisation de l'entité <see cref="DeblocageCapitalSaisieVisuel"/>.
    /// </summary>
    public class DeblocageCapitalSaisieVisuelView : EntityViewBase<DeblocageCapitalSaisieVisuel>
    {
        #region Champs

        #region PropertyDescription

        /// <summary>
        /// Description du champ ou attribut Id.
        /// </summary>
        public static readonly EntityValueProperty<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView, System.Guid> IdProperty;

        /// <summary>
        /// Description de l'instance de la vue courante.
        /// </summary>
        public static readonly EntityInstanceProperty<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView> DeblocageCapitalSaisieVisuelViewInstance;

        /// <summary>
        /// La description de la propriete DateProperty
        /// </summary>
        public static readonly EntityValueProperty<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView, System.Nullable<System.DateTime>> DateProperty;

        /// <summary>
        /// La description de la propriete MontantProperty
        /// </summary>
        public static readonly EntityValueProperty<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView, System.Nullable<System.Decimal>> MontantProperty;

        #endregion PropertyDescription

        #endregion Champs

        #region Constructeur statique

        /// <summary>
        /// Constructeur statique.
        /// </summary>
        static DeblocageCapitalSaisieVisuelView()
        {
            // The description names "Id", "Date" and "Montant" given here match the public
            // properties below, and the handlers pass DateProperty.Name and MontantProperty.Name
            // to the rules as the keys for violations.
            DeblocageCapitalSaisieVisuelViewInstance = new EntityInstanceProperty<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView>();
            IdProperty = new EntityValueProperty<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView, System.Guid>("Id");
            DateProperty = new EntityValueProperty<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView, System.Nullable<System.DateTime>>("Date");
            MontantProperty = new EntityValueProperty<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView, Nullable<decimal>>("Montant");

            // Applies the shared positive-amount setup from ComptaViewHelper to the amount
            // description before any handler is attached.
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif(MontantProperty);

            // Handlers are attached once per type, not per instance, so each handler reads the
            // edited view from its event arguments rather than from sender or this.
            DeblocageCapitalSaisieVisuelViewInstance.Validating += DeblocageCapitalSaisieVisuelViewInstance_Validating;
            DateProperty.Changing += DateProperty_Changing;
            DateProperty.Changed += DateProperty_Changed;
            MontantProperty.Changing += MontantProperty_Changing;
            MontantProperty.Changed += MontantProperty_Changed;
            DeblocageCapitalSaisieVisuelViewInstance.SetDefaultValues += DeblocageCapitalSaisieVisuelViewInstance_SetDefaultValues;
        }
        #endregion Constructeur statique

        #region Événements de description

        /// <summary>
        /// Gives each newly created entity its own Guid, so two entries added in a row never share
        /// an Id.
        /// </summary>
        private static void DeblocageCapitalSaisieVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
        }
        #region Montant

        /// <summary>
        /// Any accepted amount change sets the parent's flag, including a change to null.
        /// </summary>
        private static void MontantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView, Nullable<decimal>> e)
        {
            EmpruntSaisieVisuelView parent = e.EntityView.ParentView as EmpruntSaisieVisuelView;
            parent.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Mirrors MontantProperty_Changed: an accepted date change also sets the parent's flag.
        /// </summary>
        private static void DateProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView, DateTime?> e)
        {
            EmpruntSaisieVisuelView parent = e.EntityView.ParentView as EmpruntSaisieVisuelView;
            parent.RecalculEcheancierNecessaire = true;
        }

        /// <summary>
        /// Runs on the whole instance, so an entry left with no date or no amount is reported even
        /// if neither property was ever edited.
        /// </summary>
        private static void DeblocageCapitalSaisieVisuelViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView> e)
        {
            // Vérification de présence date et montant
            BusinessResult result;
            EmpruntRulesVisuel.VerifierPresenceDateMontant(e.EntityView.Entity, DateProperty.Name, MontantProperty.Name, e.EntityView.Date, e.EntityView.Montant, out result);
            // Only a result with violations is merged here, whereas the amount check below merges
            // its result every time.
            if (result.HasViolations())
            {
                e.BusinessResult.Merge(result);
            }
        }
        
        /// <summary>
        /// Checks a proposed amount before it is stored, against the total of all entries as they
        /// would be after the change.
        /// </summary>
        private static void MontantProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView, Nullable<decimal>> e)
        {
            BusinessResult result;

            EmpruntSaisieVisuelView parent = e.EntityView.ParentView as EmpruntSaisieVisuelView;

            // The rounding precision comes from the current folder context resolved through the
            // view's module, so every amount in the total is rounded the same way.
            int nbDecimales = e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;

            //Calcul du montant total des déblocages de capital:
            decimal montantTotal = 0;
            // Example: sibling amounts 1000 and 2000, this entry currently 300 and proposed 500
            // gives a total of 3500, not 3300, because the current value of the edited entry is
            // replaced by the proposed one.
            foreach (DeblocageCapitalSaisieVisuelView deblocageCapital in parent.DeblocagesCapital)
            {
                if (deblocageCapital == e.EntityView) //Pour le déblocage sur lequel le montant est modifié, on considère le montant modifié
                {
                    // A null proposed amount adds nothing, so clearing an amount lowers the total.
                    if (e.ProposedValue != null)
                    {
                        montantTotal += e.ProposedValue.GetValueOrDefault().ArrondirMontant(nbDecimales);
                    }
                }
                else //Pour les autres déblocage, on utilise le montant déjà saisi
                {
                    // Siblings with no amount yet are skipped instead of counting as zero.
                    if (deblocageCapital.Montant != null)
                    {
                        montantTotal += deblocageCapital.Montant.GetValueOrDefault().ArrondirMontant(nbDecimales);
                    }
                }
            }

            // The unrounded proposed value is passed together with the rounded total and the
            // parent's borrowed amount.
            CaracteristiquesEmpruntRules.VerifierMontantDeblocage(e.ProposedValue, parent.MontantEmprunte, montantTotal, out result);
            e.BusinessResult.Merge(result);
        }

        #endregion Montant

        #region Date

        /// <summary>
        /// Checks a proposed date against the parent's DateRealisation and the dates of the other
        /// entries.
        /// </summary>
        private static void DateProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DeblocageCapitalSaisieVisuel, DeblocageCapitalSaisieVisuelView, DateTime?> e)
        {

            BusinessResult result;

            // The index found from sender locates the edited entry inside the date list built
            // below, because both follow the order of parent.DeblocagesCapital.
            EmpruntSaisieVisuelView parent = e.EntityView.ParentView as EmpruntSaisieVisuelView;

            //Récupération de l'index du DeblocageCapital en cours de modification
            int indexDeblocage = parent.DeblocagesCapital.IndexOf(sender);

            //Récupération des dates des déblocages:
            List<DateTime?> datesDeblocages = new List<DateTime?>();
            foreach (DeblocageCapitalSaisieVisuelView deblocageCapital in parent.DeblocagesCapital)
            {
                // Every entry's Date is added, null ones included, so list positions stay aligned
                // with the index.
                datesDeblocages.Add(deblocageCapital.Date);
            }

            //Vérification de la date saisie:
            CaracteristiquesEmpruntRules.VerifierDateDeblocage(e.ProposedValue, parent.DateRealisation, datesDeblocages, indexDeblocage, out result);

            //Si la date n'est pas valide, on place la violation sur la propriété Date
            if (result.HasViolations())
            {
                // Unlike the amount check, violations are attached explicitly to this entity's
                // Date property, so they appear on the edited field rather than on the instance.
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[e.Property.Name].Violations.Merge(result.AllViolations());
            }

        }
        #endregion Date
        #endregion Événements de description

        #region Propriétés

        /// <summary>
        /// Obtient ou définit l'identifiant.
        /// </summary>
        public System.Guid Id
        {
            // Each property reads and writes its value through the matching static description
            // created in the static constructor.
            get { return this.GetValue<System.Guid>(IdProperty); }
            set { this.SetValue<System.Guid>(IdProperty, value); }
        }

        #region Date

        /// <summary>
        /// Obtient ou définit la date du déblocage
        /// </summary>
        public System.Nullable<System.DateTime> Date
        {
            get { return this.GetValue<System.Nullable<System.DateTime>>(DateProperty); }
            set { this.SetValue<System.Nullable<System.DateTime>>(DateProperty, value); }
        }

        #endregion Date

        #region Montant

        /// <summary>
        /// Gets or sets the Montant.
        /// </summary>
        public System.Nullable<System.Decimal> Montant
        {
            get { return this.GetValue<System.Nullable<System.Decimal>>(MontantProperty); }
            set { this.SetValue<System.Nullable<System.Decimal>>(MontantProperty, value); }
        }

        #endregion Montant

        #endregion Propriétés
    }
}
