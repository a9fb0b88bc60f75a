/*
 * Sets the export options of an edition and picks the form lists that can be exported in each
 * format. MettreAjourValiditeParametrage reads the PDF archive and publication preferences.
 * MettreAJourAutorisationXMLRTFExcel sets the Excel, RTF and XML flags, calling
 * ObtenirListeEtatFormeSelonFormat once for RTF and then for XML. ObtenirListeEtatFormePourEdition
 * sends XML and RTF through that same filter and returns every form for other types. Errors travel
 * in BusinessResult objects merged step by step, and each later step runs only while the merged
 * result is still a success.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIRules
{
    internal static class ParametresExportationEditionUIRules
    {
        #region Constants
        /// <summary>
        /// Resource key prefix that ObtenirFilreTypeExportationEdition joins with one of the
        /// suffixes below; for PDF the key becomes
        /// "ComptaGenerale.Editions.MoteurImpression.GenerationDocumentForm.FiltrePDF".
        /// </summary>
        private const string Cst_ResourcesContext = "ComptaGenerale.Editions.MoteurImpression.GenerationDocumentForm";

        private const string Cst_FiltrePDF = ".FiltrePDF";
        private const string Cst_FiltreRTF = ".FiltreRTF";
        private const string Cst_FiltreExcel = ".FiltreExcel";
        private const string Cst_FiltreXML = ".FiltreXML";
        private const string Cst_FiltreTXT = ".FiltreTXT";
        private const string Cst_FiltreTous = ".FiltreTous";
        #endregion Constants


        /// <summary>
        /// Met à jour la validité des paramètres de publication et d'archivage PDF.
        /// </summary>
        /// <param name="parametresExportationEdition">Paramètres d'exportation d'édition.</param>
        /// <returns>Résultat métier.</returns>
        public static BusinessResult MettreAjourValiditeParametrage(ParametresExportationEdition parametresExportationEdition)
        {
            var businessResult = new BusinessResult();

            // The edition preference summary is loaded through a new ObjectContext, and its result
            // is merged so that a loading error reaches the caller.
            var businessResultPrefDomaineEdition = new ObjectContext(null).InstanceFor<EditionPrefDataProvider>(EditionPrefDataProvider.Description).ChargerSynthese();
            businessResult.Merge(businessResultPrefDomaineEdition);

            // Each flag needs both a directory and a file name; for example, an archive directory
            // with an empty file name makes EstParamArchivagePDFValide false.
            if (businessResult.IsSuccess && businessResultPrefDomaineEdition.Value != null)
            {
                parametresExportationEdition.EstParamArchivagePDFValide =  !businessResultPrefDomaineEdition.Value.RepertoireArchivPDF.IsNullOrEmpty() &&
                    !businessResultPrefDomaineEdition.Value.NomFichierArchivPDF.IsNullOrEmpty();

                parametresExportationEdition.EstParamPublicationPDFValide = !businessResultPrefDomaineEdition.Value.RepertoirePublicationPDF.IsNullOrEmpty() && 
                    !businessResultPrefDomaineEdition.Value.NomFichierPublicationPDF.IsNullOrEmpty();
                return businessResult;
            }
            else
            {
                // When the preferences can't be read or the summary is null, both flags are forced
                // to false, so they never keep a value from an earlier call.
                parametresExportationEdition.EstParamArchivagePDFValide = false;
                parametresExportationEdition.EstParamPublicationPDFValide = false;
            }

            return businessResult;
        }

        /// <summary>
        /// Met à jour l'autorisation XML et RTF Excel et l'autorisation de l'édition
        /// </summary>
        /// <param name="typeEditionModule">Service ComptaGenerale.</param>
        /// <param name="formeDataProvider">DataProvider de forme.</param>
        /// <param name="parametresExportationEdition">Information du formating pour l'édition.</param>
        /// <returns><see cref="BusinessResult"/>.</returns>
        public static BusinessResult MettreAJourAutorisationXMLRTFExcel(TypeEditionModuleBase typeEditionModule, FormeEditionDataProvider formeDataProvider, ParametresExportationEdition parametresExportationEdition)
        {
            var businessResult = new BusinessResult();

            // If the module, its IdentifiantEtat or its ListeIdEtatForme is null, nothing is
            // queried, the flags keep their current values and the result is returned without any
            // merged error.
            if (typeEditionModule != null && typeEditionModule.IdentifiantEtat != null && typeEditionModule.ListeIdEtatForme != null)
            {
                var etatView = typeEditionModule.EtatEditionQueryDataProvider.DonnerEtatParIdentifiantEtat(typeEditionModule.IdentifiantEtat);
                // Whether the Excel file can be modified is copied from the version of the state
                // found by IdentifiantEtat.
                parametresExportationEdition.EstFichierExcelModifiable = etatView.Version.EstFichierExcelModifiable;

                // The XML check runs only if the RTF lookup succeeded with a non-null list, so an
                // RTF failure leaves EstFormatXMLAutorise unchanged.
                var businessResultProprieteFormeRTF = ObtenirListeEtatFormeSelonFormat(formeDataProvider, typeEditionModule.EtatFormeQueryDataProvider, typeEditionModule.ListeIdEtatForme, ProprieteForme.PF_RTF);
                businessResult.Merge(businessResultProprieteFormeRTF);
                if (businessResult.IsSuccess && businessResultProprieteFormeRTF.Value != null)
                {
                    // RTF is allowed as soon as at least one of the state's forms has the RTF
                    // property; an empty list gives false.
                    parametresExportationEdition.EstFormatRTFAutorise = businessResultProprieteFormeRTF.Value.Any();

                    var businessResultProprieteFormeXML = ObtenirListeEtatFormeSelonFormat(formeDataProvider, typeEditionModule.EtatFormeQueryDataProvider, typeEditionModule.ListeIdEtatForme, ProprieteForme.PF_XML);
                    businessResult.Merge(businessResultProprieteFormeXML);

                    if (businessResult.IsSuccess && businessResultProprieteFormeXML.Value != null)
                    {
                        parametresExportationEdition.EstFormatXMLAutorise = businessResultProprieteFormeXML.Value.Any();
                    }
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Obtient la liste des éléments <see cref="EtatForme"/> dont la forme correspond au format donné.
        /// </summary>
        /// <param name="etatFormeQueryDataProvider">DataProvider des formes d'états.</param>
        /// <param name="formeDataProvider">DataProvider des formes.</param>
        /// <param name="listeIdEtatForme">Liste des guid des formes en cours d'utilisation.</param>
        /// <param name="formatForme">Format de forme à rechercher.</param>
        /// <returns>Liste des éléments <see cref="EtatForme"/> dont <see cref="Forme.FormePropriete"/> est égal a <paramref name="formatForme"/>.</returns>
        public static BusinessResult<List<EtatForme>> ObtenirListeEtatFormeSelonFormat(FormeEditionDataProvider formeDataProvider, EtatFormeQueryDataProvider etatFormeQueryDataProvider, List<Guid> listeIdEtatForme, ProprieteForme formatForme)
        {
            var businessResult = new BusinessResult<List<EtatForme>>();
            // The Guids are resolved into EtatForme entries, and one IdentifiantForme is built for
            // each entry from its perimeter, code and form type.
            var listeEtatForme = EditionsUIRules.ObtenirListeEtatFormeDepuisId(etatFormeQueryDataProvider, listeIdEtatForme);
            var listeIdFormDataViewPourImprimerEtat = new List<IdentifiantForme>();

            foreach(var etatForme in listeEtatForme)
            {
                // PerimetreIdForme and TypeFormeId are read with .Value, so every EtatForme must
                // have both set; a null one throws InvalidOperationException.
                listeIdFormDataViewPourImprimerEtat.Add(new IdentifiantForme { PerimetreId = etatForme.PerimetreIdForme.Value, Code = etatForme.CodeForme, TypeForme = etatForme.TypeFormeId.Value });
            }

            // The matching forms are fetched for the dossier, collaborator and agricultural
            // setting held in EntreeComptaUIContext.DefaultContext.
            var businessResultListFormDataView = formeDataProvider.ObtenirListeForme(listeIdFormDataViewPourImprimerEtat, EntreeComptaUIContext.DefaultContext.DossierId, true, EntreeComptaUIContext.DefaultContext.CodeCollaborateur, EntreeComptaUIContext.DefaultContext.CollaGereSpecificiteAgricole);
            businessResult.Merge(businessResultListFormDataView);

            // When the fetch fails or returns no forms, Value is not assigned here; callers in
            // this class test Value for null before using it.
            if (businessResult.IsSuccess && businessResultListFormDataView.Value.IsNotNullOrEmpty())
            {
                businessResult.Value = new List<EtatForme>();

                // For each identifier, the first fetched form that matches is kept only if its
                // FormePropriete equals the requested format. For example, three forms with one of
                // them RTF give a one-element list for PF_RTF. If two EtatForme share an
                // identifier, the first of them is added twice.
                foreach (var identForme in listeIdFormDataViewPourImprimerEtat)
                {
                    var formRTF = businessResultListFormDataView.Value.FirstOrDefault(f => EditionsRules.EstFormeCorrespondAIdentifiantForme(f, identForme));

                    if (formRTF != null && formRTF.FormePropriete.Equals(formatForme))
                    {
                        var etForm = listeEtatForme.FirstOrDefault(etfo => EditionsRules.EstEtatFormeCorrespondAIdentifiantForme(etfo, identForme));

                        if (etForm != null)
                        {
                            businessResult.Value.Add(etForm);
                        }
                    }
                }
            }

            return businessResult;
        }


        /// <summary>
        /// Obtient la liste des <see cref="EtatForme"/> à partir d'une énumération d'exportation donnée.
        /// </summary>
        /// <param name="formeDataProvider">DataProvider des formes.</param>
        /// <param name="etatFormeQueryDataProvider">DataProvider des formes d'états.</param>
        /// <param name="listeIdEtatForme">Liste d'identifiants de formes d'états.</param>
        /// <param name="typeExportation">Type d'exportation.</param>
        /// <returns><see cref="BusinessResult"/>.</returns>
        public static BusinessResult<List<EtatForme>> ObtenirListeEtatFormePourEdition(FormeEditionDataProvider formeDataProvider, EtatFormeQueryDataProvider etatFormeQueryDataProvider, List<Guid> listeIdEtatForme, TypeExportationEdition typeExportation)
        {
            BusinessResult<List<EtatForme>> businessResultEtatForme;

            // Only XML and RTF are filtered by form property. PDF, TXT and any other type, Excel
            // included, return every EtatForme for the given ids in a new result with no merged
            // errors.
            switch (typeExportation)
            {
                case TypeExportationEdition.PDF:
                    businessResultEtatForme = new BusinessResult<List<EtatForme>>();
                    businessResultEtatForme.Value = EditionsUIRules.ObtenirListeEtatFormeDepuisId(etatFormeQueryDataProvider, listeIdEtatForme);
                    break;
                case TypeExportationEdition.XML:
                    businessResultEtatForme = ObtenirListeEtatFormeSelonFormat(formeDataProvider, etatFormeQueryDataProvider, listeIdEtatForme, ProprieteForme.PF_XML);
                    break;
                case TypeExportationEdition.RTF:
                    businessResultEtatForme = ObtenirListeEtatFormeSelonFormat(formeDataProvider, etatFormeQueryDataProvider, listeIdEtatForme, ProprieteForme.PF_RTF);
                    break;
                case TypeExportationEdition.TXT:
                    businessResultEtatForme = new BusinessResult<List<EtatForme>>();
                    businessResultEtatForme.Value = EditionsUIRules.ObtenirListeEtatFormeDepuisId(etatFormeQueryDataProvider, listeIdEtatForme);
                    break;
                default:
                    businessResultEtatForme = new BusinessResult<List<EtatForme>>();
                    businessResultEtatForme.Value = EditionsUIRules.ObtenirListeEtatFormeDepuisId(etatFormeQueryDataProvider, listeIdEtatForme);
                    break;
            }

            return businessResultEtatForme;
        }

        /// <summary>
        /// Obtient le filtre dans la boite de dialogue pour l'enregistrement ou l'exportation de l'édition.
        /// </summary>
        /// <param name="typeExportationEdition">Type d'exportation.</param>
        /// <returns>FiltreDialogue.</returns>
        public static string ObtenirFilreTypeExportationEdition(TypeExportationEdition typeExportationEdition)
        {
            // The resource key is built from the prefix and a suffix chosen by export type, with
            // FiltreTous for any unlisted type, and the localized text is read from
            // ApplicationResources.
            var resourcePath = Cst_ResourcesContext;

            switch (typeExportationEdition)
            {
                case TypeExportationEdition.PDF:
                    resourcePath = resourcePath + Cst_FiltrePDF;
                    break;
                case TypeExportationEdition.XML:
                    resourcePath = resourcePath + Cst_FiltreXML;
                    break;
                case TypeExportationEdition.TXT:
                    resourcePath = resourcePath + Cst_FiltreTXT;
                    break;
                case TypeExportationEdition.Excel:
                    resourcePath = resourcePath + Cst_FiltreExcel;
                    break;
                case TypeExportationEdition.RTF:
                    resourcePath = resourcePath + Cst_FiltreRTF;
                    break;
                default:
                    resourcePath += Cst_FiltreTous;
                    break;
            }

            return ApplicationResources.Instance.GetString(resourcePath);
        }
    }
}
