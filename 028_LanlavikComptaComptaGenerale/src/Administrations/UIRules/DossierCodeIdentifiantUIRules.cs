/*
 * Maps company-choice entities into the dossier records that the administration screens show, and
 * turns a list of those records into a plain-text report. The list converter calls the single-item
 * converter once per element and keeps the input order. The report builder reads only the code and
 * the identification of each record. The methods share no state: each one builds and returns a new
 * object or string.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.UIRules
{
    public static class DossierCodeIdentifiantUIRules
    {

        /// <summary>
        /// Conversion d'un objet type <see cref="Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntreprise" />
        /// vers un objet de type <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierCodeIdentifiantUI" />
        /// </summary>
        /// <param name="entiteChoixEntreprise"></param>
        /// <returns></returns>
        public static Etalons.DossierCodeIdentifiantUI ConvChoixEntVersDossierCodeIdUI(GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntreprise entiteChoixEntreprise)
        {
            // Copies seven fields one to one. The argument is not checked, so a null entity raises
            // a NullReferenceException on the first property read.
            return new Etalons.DossierCodeIdentifiantUI()
            {
                DossierCode = entiteChoixEntreprise.Code,
                DossierId = entiteChoixEntreprise.Id,
                DossierIdentification = entiteChoixEntreprise.Identification,
                CodePostal = entiteChoixEntreprise.CodePostal,
                Ville = entiteChoixEntreprise.Ville,
                CategorieRevenu = entiteChoixEntreprise.CategorieRevenu,
                RegimeFiscal = entiteChoixEntreprise.RegimeFiscal
            };
        }

        /// <summary>
        /// Conversion d'une liste d'objet de type <see cref="List&lt;Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntreprise&gt;" />
        /// vers une liste d'objet de type <see cref="List&lt;Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierCodeIdentifiantUI&gt;" />
        /// </summary>
        /// <param name="listeEntiteChoixEntreprise"></param>
        /// <returns></returns>
        public static List<Etalons.DossierCodeIdentifiantUI> ConvListeChoixEntVersListeDossierCodeIdUI(List<GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntreprise> listeEntiteChoixEntreprise)
        {

            // A new list is built on each call. An empty input gives an empty list, and a null
            // input throws when the foreach starts.
            List<Etalons.DossierCodeIdentifiantUI> listDossierCodeIdentifiantUI = new List<Etalons.DossierCodeIdentifiantUI>();
            foreach (GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntreprise entiteChoixEntreprise in listeEntiteChoixEntreprise)
            {
                // Items are appended in enumeration order, so element n of the result comes from
                // element n of the input.
                listDossierCodeIdentifiantUI.Add(ConvChoixEntVersDossierCodeIdUI(entiteChoixEntreprise));
            }
            return listDossierCodeIdentifiantUI;
        }
        /// <summary>
        /// Création du rapport sur les dernières mises à jour des étalons
        /// </summary>
        /// <param name="listDossierCodeIdentifiantUI"></param>
        /// <returns></returns>
        public static string CreerRapportMiseAjourEtalon(List<Etalons.DossierCodeIdentifiantUI> listDossierCodeIdentifiantUI)
        {
            // Starts from the empty string, so an empty list gives an empty report rather than
            // null.
            string e = string.Empty;

            foreach (Etalons.DossierCodeIdentifiantUI dossierCodeIdentifiantUI in listDossierCodeIdentifiantUI)
            {

                // Each record adds one line ending in "\n". For example, code "D01" with
                // identification "Atelier Nord" adds "D01 - Atelier Nord\n". A null field is
                // concatenated as an empty string.
                e += dossierCodeIdentifiantUI.DossierCode + " - " + dossierCodeIdentifiantUI.DossierIdentification + "\n";
            }

            return e;
        }
    }
}
