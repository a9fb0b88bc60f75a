using System;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Rights;

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees
{
    public class ReceptionCynebexFactUIView : Lanlavik.Windows.Data.EntityViewBase<ReceptionCynebexFactUI>
    {
        static ReceptionCynebexFactUIView()
        {
            ReceptionCynebexFactUIViewInstance = new EntityInstanceProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView>();
            #region Properties initialization
            dateDebutProperty = new EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, global::System.Nullable<global::System.DateTime>>("dateDebut");
            dateFinProperty = new EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, global::System.Nullable<global::System.DateTime>>("dateFin");
            typeProperty = new EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, TypeFichierATraiterEchangeCynebex>("type");
            nombreElementProperty = new EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, global::System.Nullable<int>>("nombreElement");
            datePremiereOperationProperty = new EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, global::System.Nullable<global::System.DateTime>>("datePremiereOperation");
            dateDerniereOperationProperty = new EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, global::System.Nullable<global::System.DateTime>>("dateDerniereOperation");
            #endregion
            
        }
        
        public string IntervalleDates
        {
            get
            {
                string dateDebutCourt = dateDebut.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture);
                string dateFinCourt = dateFin.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture);
                return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactForm.IntervalleDatesDataGrid", System.Globalization.CultureInfo.CurrentUICulture, dateDebutCourt, dateFinCourt);
            }
        }
        
        #region Properties declaration
        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.dateDebut"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> dateDebut
        {
            get { return GetValue<global::System.Nullable<global::System.DateTime>>((IInputPropertyDescriptor<global::System.Nullable<global::System.DateTime>>)dateDebutProperty); }
            set { SetValue<global::System.Nullable<global::System.DateTime>>((IInputPropertyDescriptor<global::System.Nullable<global::System.DateTime>>)dateDebutProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.dateFin"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> dateFin
        {
            get { return GetValue<global::System.Nullable<global::System.DateTime>>((IInputPropertyDescriptor<global::System.Nullable<global::System.DateTime>>)dateFinProperty); }
            set { SetValue<global::System.Nullable<global::System.DateTime>>((IInputPropertyDescriptor<global::System.Nullable<global::System.DateTime>>)dateFinProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.type"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeFichierATraiterEchangeCynebex type
        {
            get { return GetValue<TypeFichierATraiterEchangeCynebex>((IInputPropertyDescriptor<TypeFichierATraiterEchangeCynebex>)typeProperty); }
            set { SetValue<TypeFichierATraiterEchangeCynebex>((IInputPropertyDescriptor<TypeFichierATraiterEchangeCynebex>)typeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.nombreElement"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<int> nombreElement
        {
            get { return GetValue<global::System.Nullable<int>>((IInputPropertyDescriptor<global::System.Nullable<int>>)nombreElementProperty); }
            set { SetValue<global::System.Nullable<int>>((IInputPropertyDescriptor<global::System.Nullable<int>>)nombreElementProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.datePremiereOperation"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> datePremiereOperation
        {
            get { return GetValue<global::System.Nullable<global::System.DateTime>>((IInputPropertyDescriptor<global::System.Nullable<global::System.DateTime>>)datePremiereOperationProperty); }
            set { SetValue<global::System.Nullable<global::System.DateTime>>((IInputPropertyDescriptor<global::System.Nullable<global::System.DateTime>>)datePremiereOperationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.dateDerniereOperation"/> that are handled by this instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> dateDerniereOperation
        {
            get { return GetValue<global::System.Nullable<global::System.DateTime>>((IInputPropertyDescriptor<global::System.Nullable<global::System.DateTime>>)dateDerniereOperationProperty); }
            set { SetValue<global::System.Nullable<global::System.DateTime>>((IInputPropertyDescriptor<global::System.Nullable<global::System.DateTime>>)dateDerniereOperationProperty, value); }
        }

        #endregion

        #region Named instance declaration
        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty`2"/> that describe the <em>ReceptionCynebexFactUIViewInstance</em> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView> ReceptionCynebexFactUIViewInstance;

        #endregion
        
        #region Strongly typed properties descriptors
        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.dateDebut"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, global::System.Nullable<global::System.DateTime>> dateDebutProperty;

        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.dateFin"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, global::System.Nullable<global::System.DateTime>> dateFinProperty;

        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.type"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, TypeFichierATraiterEchangeCynebex> typeProperty;

        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.nombreElement"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, global::System.Nullable<int>> nombreElementProperty;

        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.datePremiereOperation"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, global::System.Nullable<global::System.DateTime>> datePremiereOperationProperty;

        /// <summary>
        /// Gets the <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`4"/> that describe the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUI.dateDerniereOperation"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.ReceptionCynebexFactDonnees.ReceptionCynebexFactUIView"/> type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReceptionCynebexFactUI, ReceptionCynebexFactUIView, global::System.Nullable<global::System.DateTime>> dateDerniereOperationProperty;

        #endregion
    }
}
