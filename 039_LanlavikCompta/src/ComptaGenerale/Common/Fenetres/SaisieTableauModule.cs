/*
 * List module holding one SaisieTableauVisuel row per piece of a split string, plus the column
 * label. It turns the rows back into a joined string after editing.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres.SaisieTableau;

namespace Lanlavik.Compta.ComptaGenerale.Common.Fenetres
{
    public class SaisieTableauModule : UIListModule<EntitiesVisuel.SaisieTableauVisuel, SaisieTableauVisuelView>
    {
        private String _libelleSaisie;

        public String LibelleSaisie
        {
            get { return _libelleSaisie; }
            set { _libelleSaisie = value; }
        }

        public void ChargerListeSaisie(String chaineEntree, String nomRessourceColonne, Char separation)
        {
            // A null input adds no rows. Existing rows are not cleared here, so the split pieces
            // are appended after them.
            if (chaineEntree != null)
            {
                List<EntitiesVisuel.SaisieTableauVisuel> listeEntree = new List<EntitiesVisuel.SaisieTableauVisuel>();

                // Split keeps empty pieces: "a;;b" with ';' gives three rows, "a", "" and "b".
                foreach (String saisie in chaineEntree.Split(separation))
                    listeEntree.Add(new EntitiesVisuel.SaisieTableauVisuel { Libelle = saisie });

                this.CurrentEntities.AddRange(listeEntree);
            }

            // With no resource name the label is empty; otherwise the name is appended to the
            // SaisieTableauForm resource prefix.
            if (nomRessourceColonne.IsNullOrEmpty())
                LibelleSaisie = String.Empty;
            else
                LibelleSaisie = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Common.Fenetres.SaisieTableauForm." + nomRessourceColonne);
        }

        /// <summary>
        /// Trims each row, skips null or blank ones, and puts the separator only between kept
        /// values. Rows " a ", "", null and "b" with ';' give "a;b", and no kept rows give an empty
        /// string.
        /// </summary>
        public void MettreAJourListeSaisie(Char separation, out String chaineSortie)
        {
            chaineSortie = String.Empty;
            String saisie = String.Empty;

            foreach (EntitiesVisuel.SaisieTableauVisuel entity in this.CurrentEntities)
            {
                if (entity.Libelle != null)
                {
                    saisie = entity.Libelle.Trim();

                    if (!String.IsNullOrEmpty(saisie))
                    {
                        if (!String.IsNullOrEmpty(chaineSortie))
                            chaineSortie += separation.ToString();

                        chaineSortie += saisie;
                    }
                }
            }
        }
    }
}
