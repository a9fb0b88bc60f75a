/*
 * A read-only list module that takes its rows and display settings from a
 * ContexteSelectionLigneMaitreFusion. The form reads its current item when the dialog closes.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique
{
    public class SelectionLigneMaitreFusionModule : UIListModule<LigneConsultationMvtUI, LigneConsultationMvtUIView>, IContexteInitialiseur<ContexteSelectionLigneMaitreFusion>
    {
        #region Properties


        #region ParamAffichage

        public static readonly ViewValueProperty<SelectionLigneMaitreFusionModule, ParamVisuelConsultationMvtUI> ParamAffichageProperty =
            new ViewValueProperty<SelectionLigneMaitreFusionModule, ParamVisuelConsultationMvtUI>("ParamAffichage");

        public ParamVisuelConsultationMvtUI ParamAffichage
        {
            get { return GetValue(ParamAffichageProperty); }
            set { SetValue(ParamAffichageProperty, value); }
        }

        #endregion


        #region DossierId
        

        public Guid DossierId
        {
            // This is not stored; it is read from the default accounting context on every access.
            get { return EntreeComptaUIContext.DefaultContext.DossierId; }
        }
        #endregion

        #region FormatPU

        public static readonly ViewValueProperty<SelectionLigneMaitreFusionModule, string> FormatPUProperty =
            new ViewValueProperty<SelectionLigneMaitreFusionModule, string>("FormatPU");

        public string FormatPU
        {
            get { return GetValue(FormatPUProperty); }
            set { SetValue(FormatPUProperty, value); }
        }

        #endregion


        #endregion

        #region Constructeurs

        public SelectionLigneMaitreFusionModule()
            : base(UIModuleBaseOptions.ReadOnly)
        {
        }

        #endregion

        #region Public Methods
        public void InitialiserContexte(ContexteSelectionLigneMaitreFusion contexte)
        {
            if(contexte != null)
            {
                CurrentEntities.LoadFrom(contexte.Parametre.ListeLigneConsultationMvtUI);
                // Only a non-empty list moves the cursor and copies the display settings. With an
                // empty list, ParamAffichage and FormatPU keep their previous values.
                if (contexte.Parametre.ListeLigneConsultationMvtUI != null && contexte.Parametre.ListeLigneConsultationMvtUI.Count > 0)
                {
                    // Making the first row current means OK returns that row even when the user
                    // never moves the selection.
                    CurrentItems.MoveCurrentToFirst();
                    ParamAffichage = contexte.Parametre.ParamAffichage;
                    FormatPU = contexte.Parametre.FormatPU;
                }
            }
        }

        #endregion

    }
}
