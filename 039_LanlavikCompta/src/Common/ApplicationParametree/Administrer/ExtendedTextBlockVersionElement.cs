#region Using directives

using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Rights;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
    #region ExtendedTextBlockVersionElement

	/// <summary>
	///  Extended textblock affichant le libellé de la version d'un élément
	/// </summary>
	public class ExtendedTextBlockVersionElement :global::Lanlavik.Windows.Controls.ExtendedTextBlock
	{
        #region Dependency properties

        /// <summary>
        /// Identifiant de l'élément parent
        /// </summary>
        public static readonly DependencyProperty ElementIdProperty = DependencyProperty.Register("ElementId", typeof(Guid), typeof(ExtendedTextBlockVersionElement), new UIPropertyMetadata(Guid.Empty, ElementIdChanged));
        /// <inheritdoc cref="ElementIdProperty"/>
        public Guid ElementId
        {
            get { return (Guid)GetValue(ElementIdProperty); }
            set { SetValue(ElementIdProperty, value); }
        }
        #endregion

        #region Fields

        /// <summary>
        /// The provider is created once with a null argument and shared by every instance of this
        /// control.
        /// </summary>
        private static IObjectProvider _objectProvider = new ObjectContext(null);
        /// <summary>
        /// The label cache is static, keyed by element id, and shared by every instance. It only
        /// holds labels whose lookup fully succeeded.
        /// </summary>
        private static Dictionary<Guid, string> _dicoLibelleVersion = new Dictionary<Guid, string>();

        #endregion
        #region Methode

        /// <summary>
        /// Permet de réinitialiser le libellé de la version de l'élément en ne provoquant pas un appel au service.
        /// </summary>
        /// <param name="elementId">Identifiant de l'élément</param>
        public static void InitialiserElementVersion(Guid elementId)
        {
            // This removes only the cached label, so the next change of ElementId for this element
            // calls the services again.
            _dicoLibelleVersion.Remove(elementId);
        }
        #endregion

        #region Constructors

        public ExtendedTextBlockVersionElement()
        {
            Unloaded += ExtendedTextBlockVersionElement_Unloaded;
            HorizontalAlignment = HorizontalAlignment.Left;
            //Le controle a besoin des droits de lecture exclusivement
            FunctionManager.SetOverrideRightType(this, global::Lanlavik.Rights.RightType.ReadOnly);
        }

        /// <summary>
        /// Unloading any one instance clears the shared cache for all instances, so labels are
        /// fetched again afterwards.
        /// </summary>
        private void ExtendedTextBlockVersionElement_Unloaded(object sender, RoutedEventArgs e)
        {
            _dicoLibelleVersion.Clear();
        }
        #endregion

        #region Cached properties

        /// <summary>
        /// The callback runs on every change of ElementId. Nothing is done when the id is null or
        /// empty, and the current Text is kept.
        /// </summary>
        private static void ElementIdChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var extendedElementVersion = sender as ExtendedTextBlockVersionElement;
            //Si l'identifiant de l'élément est renseigné
            if (extendedElementVersion != null && !GuidHelper.IsNullOrEmpty(extendedElementVersion.ElementId))
            {
                //On essaye d'obtenir le libellé de la version partir du dictionnaire
                string libelleVersion;
                // On a cache hit the three service calls are skipped entirely.
                if (!_dicoLibelleVersion.TryGetValue(extendedElementVersion.ElementId, out libelleVersion))
                {
                    //Obtention de l'identifiant de la version
                    var versionIdentifiantResult = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirVersionIdPourElementId(extendedElementVersion.ElementId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                    //En cas d'erreur d'appel
                    if (!versionIdentifiantResult.IsSuccess)
                    {
                        //Afficher les problèmes
                        BrameRioUIBusinessResultHelper.ShowViolations(versionIdentifiantResult);
                    }
                    else
                    {
                        //Obtention de la version
                        if (!GuidHelper.IsNullOrEmpty(versionIdentifiantResult.Value) && !GuidHelper.IsNullOrEmpty(versionIdentifiantResult.Value))
                        {
                            // This runs only when the version id is not empty; an empty id leaves
                            // the label null and Text unchanged.
                            var versionResult = _objectProvider.InstanceFor<VersionParametrageDataProvider>(VersionParametrageDataProvider.DataProviderDescription).ObtenirVersion(versionIdentifiantResult.Value);
                            if (!versionResult.IsSuccess)
                            {
                                //Afficher les problèmes
                                BrameRioUIBusinessResultHelper.ShowViolations(versionResult);
                            }
                            else
                            {
                                // A successful call with a null version shows no violation and
                                // caches nothing, so the next change of ElementId tries again.
                                if (versionResult.Value != null)
                                {
                                    //Obtention de l'entete de la version
                                    var enteteVersionParametrageResult = _objectProvider.InstanceFor<EnteteVersionParametrageDataProvider>(EnteteVersionParametrageDataProvider.DataProviderDescription).ObtenirEnteteVersionParametrage(versionResult.Value.EnteteVersionParametrageId);
                                    if (!enteteVersionParametrageResult.IsSuccess)
                                    {
                                        //Afficher les problèmes
                                        BrameRioUIBusinessResultHelper.ShowViolations(enteteVersionParametrageResult);
                                    }
                                    else
                                    {
                                        //Construction du libellé de la version
                                        libelleVersion = VersionParametrageRules.ObtenirVersionEnChaine(versionResult.Value, enteteVersionParametrageResult.Value, false);
                                        //Ajout du libellé de la version dans le dictionnaire
                                        _dicoLibelleVersion.Add(extendedElementVersion.ElementId, libelleVersion);
                                    }
                                }
                            }
                        }
                    }
                }

                //Si le libellé de la version a été obtenu
                if (libelleVersion != null)
                {
                    // If any step fails, Text keeps whatever it showed before, which may be the
                    // label of the previous element.
                    extendedElementVersion.Text = libelleVersion;
                }
            }
        }
        #endregion
    }
	#endregion
}
