using System;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;

namespace Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers
{
	/// <summary>
	/// Classe de construction de la vue CriteresEditionEtatFinancierView
	/// </summary>
	public class CriteresEditionEtatFinancierView : CriteresEditionBaseView<CriteresEditionEtatFinancier>
	{
		#region Attributs

		#region Instance

		/// <summary>
		/// Descripteur de propriété de l'instance CriteresEditionEtatFinancierView
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView> CriteresEditionEtatFinancierViewInstance
			= new EntityInstanceProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView>();

		#endregion

		#region Vue de l'entité CriteresEditionEtatFinancier

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété EstEditionDetaillee
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView, Nullable<bool>> EstEditionDetailleeProperty
			= new EntityValueProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView, Nullable<bool>>("EstEditionDetaillee");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété DetaillerCompteAuxiliaire
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView, Nullable<bool>> DetaillerCompteAuxiliaireProperty
			= new EntityValueProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView, Nullable<bool>>("DetaillerCompteAuxiliaire");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété AfficherNoCompteDetail
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView, Nullable<bool>> AfficherNoCompteDetailProperty
			= new EntityValueProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView, Nullable<bool>>("AfficherNoCompteDetail");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété DetaillerComptesNonMouvementes
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView, Nullable<bool>> DetaillerComptesNonMouvementesProperty
			= new EntityValueProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView, Nullable<bool>>("DetaillerComptesNonMouvementes");

		/// <summary>
		/// Descripteur de propriété d'accès à la propriété ProratisationDesVariations
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView, Nullable<bool>> ProratisationDesVariationsProperty
			= new EntityValueProperty<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView, Nullable<bool>>("ProratisationDesVariations");

		#endregion


		#endregion

		#region Propriétés

		#region Vue de l'entité CriteresEditionEtatFinancier

		/// <summary>
		/// Accès à la propriété EstEditionDetaillee
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstEditionDetaillee
        {
            get
            {
				return GetValue<Nullable<bool>>(EstEditionDetailleeProperty);
            }
            set
            {
				SetValue<Nullable<bool>>(EstEditionDetailleeProperty, value);
            }
        } // endProperty EstEditionDetaillee

		/// <summary>
		/// Accès à la propriété DetaillerCompteAuxiliaire
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> DetaillerCompteAuxiliaire
        {
            get
            {
				return GetValue<Nullable<bool>>(DetaillerCompteAuxiliaireProperty);
            }
            set
            {
				SetValue<Nullable<bool>>(DetaillerCompteAuxiliaireProperty, value);
            }
        } // endProperty DetaillerCompteAuxiliaire

		/// <summary>
		/// Accès à la propriété AfficherNoCompteDetail
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> AfficherNoCompteDetail
        {
            get
            {
				return GetValue<Nullable<bool>>(AfficherNoCompteDetailProperty);
            }
            set
            {
				SetValue<Nullable<bool>>(AfficherNoCompteDetailProperty, value);
            }
        } // endProperty AfficherNoCompteDetail

		/// <summary>
		/// Accès à la propriété DetaillerComptesNonMouvementes
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> DetaillerComptesNonMouvementes
        {
            get
            {
				return GetValue<Nullable<bool>>(DetaillerComptesNonMouvementesProperty);
            }
            set
            {
				SetValue<Nullable<bool>>(DetaillerComptesNonMouvementesProperty, value);
            }
        } // endProperty DetaillerComptesNonMouvementes

		/// <summary>
		/// Accès à la propriété ProratisationDesVariations
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> ProratisationDesVariations
        {
            get
            {
				return GetValue<Nullable<bool>>(ProratisationDesVariationsProperty);
            }
            set
            {
				SetValue<Nullable<bool>>(ProratisationDesVariationsProperty, value);
            }
        } // endProperty ProratisationDesVariations

		#endregion

		#endregion
	}
}
