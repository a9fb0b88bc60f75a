/*
 * Provides an external lookup whose key, text and entity are all the same string wrapped in
 * SaisieTableauVisuel.Libelle. Show opens the table-entry form modally with the current key plus
 * the column label and separator from the parameters, and puts the string the form returns in
 * place of the selection.
 */
using System;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres;

namespace Lanlavik.Compta.ComptaGenerale.Common.Lookups
{
    public class SaisieTableauExternalLookupModule : ExternalLookupModule<SaisieTableauExternalLookupModule, SaisieTableauVisuel, String, ParametresSaisieTableauVisuel>
    {

        #region Redefinitions
        protected override bool Show()
        {
            String valeursSaisie = String.Empty;
             UIFormProxy<SaisieTableauFormProxy>.Instance.ShowModal(this.SelectedKey, Params.LibelleColonne, Params.Separateur, out valeursSaisie);
            // A null output leaves the current selection untouched; otherwise the selection is
            // replaced by that single returned string.
            if (valeursSaisie != null)
            {
                this.ClearSelection();
                this.AddSelection(valeursSaisie);
            };

            // Show reports true whether or not the form returned a value.
            return true;
        }

        protected override SaisieTableauVisuel KeyToEntity(string key)
        {
            return new SaisieTableauVisuel { Libelle = key };
        }

        protected override String EntityToText(SaisieTableauVisuel entity)
        {
            return entity.Libelle;
        }

        protected override SaisieTableauVisuel TextToEntity(string text)
        {
            return new SaisieTableauVisuel { Libelle = text };
        }
        #endregion
    }
}
