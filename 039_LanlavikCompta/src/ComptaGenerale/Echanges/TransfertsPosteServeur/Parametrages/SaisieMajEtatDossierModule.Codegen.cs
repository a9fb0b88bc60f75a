/*
 * Declares the three bindable values that the dialog module works on: the status to apply to the
 * folders, a single selected folder id, and a list of selected folder ids. Each value is
 * registered once as a static descriptor, keyed by its property name, and each instance property
 * reads and writes through GetValue and SetValue with that descriptor. The other declaration of
 * this partial class subscribes to these descriptors, reads the values when OK is pressed, and
 * resets both selections whenever the status changes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls;
using Lanlavik.ComponentModel;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    using System;
    
    
    /// <summary>Executes user interface logic for SaisieMajEtatDossierForm.</summary>
    public partial class SaisieMajEtatDossierModule : UICustomModule<ModifStatutDossierUI>
    {
        /// <summary>Identifies the &lt;see cref="EtatSelectionne"/&gt; property.</summary>
        public static readonly EntityValueProperty<ModifStatutDossierUI, SaisieMajEtatDossierModule, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert> EtatSelectionneProperty =
            new EntityValueProperty<ModifStatutDossierUI, SaisieMajEtatDossierModule, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>("EtatSelectionne");
        
        /// <summary>Identifies the &lt;see cref="DossierIdSelectionne"/&gt; property.</summary>
        public static readonly EntityValueProperty<ModifStatutDossierUI, SaisieMajEtatDossierModule, System.Guid> DossierIdSelectionneProperty =
            new EntityValueProperty<ModifStatutDossierUI, SaisieMajEtatDossierModule, System.Guid>("DossierIdSelectionne");
        
        /// <summary>Identifies the &lt;see cref="ListeDossierIdSelectionnes"/&gt; property.</summary>
        public static readonly ViewBase<ModifStatutDossierUI>.EntityListPrimitiveProperty<SaisieMajEtatDossierModule, System.Guid> ListeDossierIdSelectionnesProperty =
            new ViewBase<ModifStatutDossierUI>.EntityListPrimitiveProperty<SaisieMajEtatDossierModule, System.Guid>("ListeDossierIdSelectionnes");
        
        #region Properties
        
        /// <summary>Gets or sets the <see cref="EtatSelectionne"/> property.</summary>
        /// <value>The value of the <see cref="EtatSelectionneProperty"/> property.</value>
        public Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert EtatSelectionne
        {
            // EtatActuel is marked DependOn("EtatSelectionne"), so anything bound to EtatActuel
            // depends on the value read here.
            get { return this.GetValue<Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>(EtatSelectionneProperty); }
            // The constructor attaches EtatSelectionneProperty_Changed to this descriptor's
            // Changed event, and that handler clears both folder selections.
            set { this.SetValue<Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>(EtatSelectionneProperty, value); }
        }
        
        /// <summary>Gets or sets the <see cref="DossierIdSelectionne"/> property.</summary>
        /// <value>The value of the <see cref="DossierIdSelectionneProperty"/> property.</value>
        public System.Guid DossierIdSelectionne
        {
            // Guid.Empty means no single folder is chosen. In that case the OK handler processes
            // ListeDossierIdSelectionnes instead, and LibelleDossier returns an empty string.
            get { return this.GetValue<System.Guid>(DossierIdSelectionneProperty); }
            // A non-empty value takes priority over the list when OK is pressed, so any ids in
            // ListeDossierIdSelectionnes are then ignored.
            set { this.SetValue<System.Guid>(DossierIdSelectionneProperty, value); }
        }

        /// <summary>Gets or sets the <see cref="ListeDossierIdSelectionnes"/> property.</summary>
        /// <value>The value of the <see cref="ListeDossierIdSelectionnesProperty"/> property.</value>
        public System.Collections.Generic.IList<System.Guid> ListeDossierIdSelectionnes
        {
            // The OK handler enumerates this list with foreach when no single id is set. The
            // status-change handler replaces it with a new empty list rather than null.
            get { return this.GetValue<System.Collections.Generic.IList<System.Guid>>(ListeDossierIdSelectionnesProperty); }
            // The ChoixEntrepriseLookupModule lookup registered on this descriptor in the
            // constructor is the source of the multiple selection.
            set { this.SetValue<System.Collections.Generic.IList<System.Guid>>(ListeDossierIdSelectionnesProperty, value); }
        }
        #endregion
    }
}
