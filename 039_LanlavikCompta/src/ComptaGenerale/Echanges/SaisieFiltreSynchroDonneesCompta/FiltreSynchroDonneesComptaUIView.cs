using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.SaisieFiltreSynchroDonneesCompta
{
    /// <summary>
    /// Identifie les propriétés d'intégration de l'entité <see cref="FiltreSynchroDonneesComptaUI"/>.
    /// </summary>
    public class FiltreSynchroDonneesComptaUIView : EntityViewBase<FiltreSynchroDonneesComptaUI>
    {

        #region Supporting members

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView> FiltreSynchroDonneesComptaUIViewInstance = new EntityInstanceProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView, ModeEchangeSynchro> ModeSynchroProperty = new EntityValueProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView, ModeEchangeSynchro>("ModeSynchro");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView, Boolean?> EstDeclarationTVAActifProperty = new EntityValueProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView, Boolean?>("EstDeclarationTVAActif");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView, Boolean?> EstRgltFournisseurTiersActifProperty = new EntityValueProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView, Boolean?>("EstRgltFournisseurTiersActif");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView, Boolean?> EstTabActiviteActifProperty = new EntityValueProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView, Boolean?>("EstTabActiviteActif");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView, DateTime?> DateDerniereSynchroProperty = new EntityValueProperty<FiltreSynchroDonneesComptaUI, FiltreSynchroDonneesComptaUIView, DateTime?>("DateDerniereSynchro");
        #endregion

        #region ModeSynchro
        /// <summary>
        /// Accesseur de propriété pour la propriété entité publique ModeSynchro.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ModeEchangeSynchro ModeSynchro
        {
            get { return base.GetValue(ModeSynchroProperty); }
            set { base.SetValue(ModeSynchroProperty, value); }
        }
        #endregion

        #region EstDeclarationTVAActif
        /// <summary>
        /// Accesseur de propriété pour la propriété entité publique EstDeclarationTVAActif.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Boolean? EstDeclarationTVAActif
        {
            get { return base.GetValue(EstDeclarationTVAActifProperty); }
            set { base.SetValue(EstDeclarationTVAActifProperty, value); }
        }
        #endregion

        #region EstRgltFournisseurTiersActif
        /// <summary>
        /// Accesseur de propriété pour la propriété entité publique EstRgltFournisseurTiersActif.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Boolean? EstRgltFournisseurTiersActif
        {
            get { return base.GetValue(EstRgltFournisseurTiersActifProperty); }
            set { base.SetValue(EstRgltFournisseurTiersActifProperty, value); }
        }
        #endregion

        #region EstTabActiviteActif
        /// <summary>
        /// Accesseur de propriété pour la propriété entité publique EstTabActiviteActif.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Boolean? EstTabActiviteActif
        {
            get { return base.GetValue(EstTabActiviteActifProperty); }
            set { base.SetValue(EstTabActiviteActifProperty, value); }
        }
        #endregion

        #region DateDerniereSynchro
        /// <summary>
        /// Accesseur de propriété pour la propriété entité publique DateDerniereSynchro.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDerniereSynchro
        {
            get { return base.GetValue(DateDerniereSynchroProperty); }
            set { base.SetValue(DateDerniereSynchroProperty, value); }
        }
        #endregion
    }
}
