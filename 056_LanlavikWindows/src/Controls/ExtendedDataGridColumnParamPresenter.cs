using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Host;

namespace Lanlavik.Windows.Controls
{
   /// <summary>
   /// Presenter des paramètres (filtre) d'une colonne de grille : le formulaire s'affiche dans une
   /// <see cref="ExtendedDataGridColumnParamPopup"/> placée sous l'en-tête de la colonne.
   /// </summary>
   public class ExtendedDataGridColumnParamPresenter : UIPresenterBase
   {
      /// <summary>
      /// Popup qui porte le formulaire, attachée au formulaire.
      /// </summary>
      private static readonly DependencyProperty PopupProperty =
         DependencyProperty.RegisterAttached("Popup", typeof(ExtendedDataGridColumnParamPopup), typeof(ExtendedDataGridColumnParamPresenter), new PropertyMetadata(null));

      private static ExtendedDataGridColumnParamPresenter _instance;

      private UIFormBase _currentForm;

      /// <summary>
      /// Instance unique du presenter.
      /// </summary>
      public static ExtendedDataGridColumnParamPresenter Instance
      {
         get
         {
            if (_instance == null)
            {
               _instance = new ExtendedDataGridColumnParamPresenter();
            }
            return _instance;
         }
      }

      /// <summary>
      /// Renvoie la popup qui porte le formulaire, null s'il n'a pas encore été affiché.
      /// </summary>
      public static ExtendedDataGridColumnParamPopup GetPopup(UIFormBase form)
      {
         return (ExtendedDataGridColumnParamPopup)form.GetValue(PopupProperty);
      }

      /// <summary>
      /// La popup n'est pas modale : le formulaire est affiché et None revient aussitôt.
      /// </summary>
      public override DialogResult ShowDialog(UserControl userControl, object param, DialogHostButton buttons)
      {
         Show(userControl, param);
         return DialogResult.None;
      }

      /// <summary>
      /// Crée la popup du formulaire au premier affichage, lui passe le paramètre et l'ouvre.
      /// </summary>
      protected override bool InternalShow(UserControl userControl, object param)
      {
         UIFormBase form = (UIFormBase)userControl;
         ExtendedDataGridColumnParamPopup popup = GetPopup(form);
         if (popup == null)
         {
            popup = new ExtendedDataGridColumnParamPopup(form);
            form.SetValue(PopupProperty, popup);
         }

         // Le paramètre est ouvert avant que la popup ne se lie à lui (ParamChanged), pour que la
         // liaison à double sens ne referme pas la popup.
         ExtendedDataGridColumnParam columnParam = param as ExtendedDataGridColumnParam;
         if (columnParam != null)
         {
            columnParam.IsOpen = true;
         }
         form.SetParam(param);
         popup.IsOpen = true;

         _currentForm = form;
         return true;
      }

      /// <summary>
      /// Ferme la popup du formulaire.
      /// </summary>
      protected override bool InternalClose(UserControl userControl)
      {
         UIFormBase form = userControl as UIFormBase;
         ExtendedDataGridColumnParamPopup popup = form != null ? GetPopup(form) : null;
         if (popup == null)
         {
            return false;
         }

         popup.IsOpen = false;
         if (_currentForm == form)
         {
            _currentForm = null;
         }
         return true;
      }

      protected override UIFormBase GetCurrentForm()
      {
         return _currentForm;
      }

      protected override void SetCurrentForm(UIFormBase form)
      {
         _currentForm = form;
      }

      /// <summary>
      /// Un formulaire est affiché tant que sa popup est ouverte.
      /// </summary>
      public override bool IsShowing(UIFormBase form)
      {
         ExtendedDataGridColumnParamPopup popup = form != null ? GetPopup(form) : null;
         return popup != null && popup.IsOpen;
      }

      /// <summary>
      /// Les formulaires de ce presenter ne sont jamais modaux.
      /// </summary>
      public override bool IsDialogShowing(UIFormBase form)
      {
         return false;
      }
   }
}
