/*
 * Holds the memo being edited and the right that governs its modification. The right is stored
 * through a view value property rather than a plain field. InitialiserModule must be called before
 * the dialog is shown so that the entity and the right exist.
 */
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    public class SaisieMemoModule : UIItemModule<MemoUI, SaisieMemo.MemoUIView>
    {
        #region Business properties

        public static readonly ViewValueProperty<SaisieMemoModule, RightType> DroitModificationMemoProperty = new ViewValueProperty<SaisieMemoModule, RightType>("DroitModificationMemo");
        public void InitialiserModule(string contenu, RightType droitModificationMemo)
        {
            // Each call replaces the entity with a new Key, so a previously edited memo entity is
            // not reused.
            base.CurrentEntity = new MemoUI
            {
                Key = Guid.NewGuid(),
                Contenu = contenu
            };

            DroitModificationMemo = droitModificationMemo;
        }

        public RightType DroitModificationMemo
        {
            get { return GetValue(DroitModificationMemoProperty); }
            set { SetValue(DroitModificationMemoProperty, value); }
        }
        #endregion
    }
}
