/*
 * Answers Delphi requests to fetch GED documents into a temporary folder. The command name picks
 * one of three search modes, and the SOAP string argument is deserialized into a parameter object.
 * Each reference in that object is resolved, and the updated object is serialized back as the
 * result. Resolution goes through JalneNorBusinessDataProvider, choosing V201 or V220 methods from
 * the current GED version; in settings mode, ParamGedBusinessDataProvider first supplies the
 * section code. Both providers come from one ObjectContext held by the receiver, and every
 * reference outcome is merged into a single BusinessResult.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.Ged.Interop
{
    using System.IO;
    using Lanlavik.Data;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Data.Internal;
    using Lanlavik.Compta.ComptaGenerale.Contracts.ExernalContracts;
    using Lanlavik.Compta.Common.Interop;
    using Lanlavik.Compta.Common.Ged.DataProviders;

    /// <summary>
    /// Description résumée pour ObtenirFichierGedInteropServiceReceiver.
    /// </summary>
    public class ObtenirFichierGedInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Search mode, set only by CallFromNativeWorld from the command name: by document Id, by
        /// full GED section path, or by a section code taken from the GED settings of a plaquette
        /// or état.
        /// </summary>
        private enum EnumModeRecherche
        {
            Id,
            CheminComplet,
            CheminDansParametrageGed
        }

        /// <summary>
        /// One context per receiver instance; both provider properties resolve their instance
        /// through it on each access.
        /// </summary>
        private ObjectContext _contexte = new ObjectContext();

        private JalneNorBusinessDataProvider JalneNorBusinessDataProvider
        {
            get { return _contexte.InstanceFor<JalneNorBusinessDataProvider>(JalneNorBusinessDataProvider.Description); }
        }

        private ParamGedBusinessDataProvider ParamGedBusinessDataProvider
        {
            get { return _contexte.InstanceFor<ParamGedBusinessDataProvider>(ParamGedBusinessDataProvider.Description); }
        }


        /// <summary>
        /// Méthode de réception des invocations de méthode provenant du code Delphi.
        /// </summary>
        /// <param name="sender">La source des events.</param>
        /// <param name="e">Arguments avec les invocations reçues.</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Command names are compared ignoring case; an unrecognised command leaves e.Result
            // and e.BusinessResult untouched.
            if (string.Equals(e.Command, "ExecuteRecuperationSelonId", StringComparison.OrdinalIgnoreCase))
            {
                Execute(e, EnumModeRecherche.Id);
            }
            else if (string.Equals(e.Command, "ExecuteRecuperationSelonCheminComplet", StringComparison.OrdinalIgnoreCase))
            {
                Execute(e, EnumModeRecherche.CheminComplet);
            }
            else if (string.Equals(e.Command, "ExecuteRecuperationSelonParametrageGed", StringComparison.OrdinalIgnoreCase))
            {
                Execute(e, EnumModeRecherche.CheminDansParametrageGed);
            }
        }

        private void Execute(CallBackEventArgs e, EnumModeRecherche enumModeRecherche)
        {
            BusinessResult br = new BusinessResult();
            ObtenirFichierGedParametreInterop obtenirFichierGedParametreInterop;
            // The argument string is a SOAP-serialized ObtenirFichierGedParametreInterop;
            // Recuperer then works on a copy of it.
            Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.DeserializeString(e.Arguments, out obtenirFichierGedParametreInterop);

            ObtenirFichierGedParametreInterop r = Recuperer(obtenirFichierGedParametreInterop, enumModeRecherche, br);

            // The caller receives this result rather than br itself; it is built by
            // ChangeLevelForDelphi with the Warning level and these six GED error kinds, such as a
            // missing section or document.
            BusinessResult brToReturn = br.ChangeLevelForDelphi(BusinessViolationLevel.Warning, new List<int>() {
                BusinessErrorKindsCompta.Ged.CheminSectionNonValide,
                BusinessErrorKindsCompta.Ged.SectionExistePas,
                BusinessErrorKindsCompta.Ged.EmplacementFichierPourReceptionVide,
                BusinessErrorKindsCompta.Ged.EmplacementRepertoirePourReceptionInexistant,
                BusinessErrorKindsCompta.Ged.EmplacementFichierPourReceptionExisteDejaAvecFichierEnLectureSeul,
                BusinessErrorKindsCompta.Ged.DocumentExistePas});
            e.BusinessResult = brToReturn;

            // The parameter object is serialized even when br holds violations, so Delphi gets the
            // references back with emptied fields where a lookup found nothing.
            e.Result = Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.Serialize(r);
        }

        private ObtenirFichierGedParametreInterop Recuperer(ObtenirFichierGedParametreInterop obtenirFichierGedParametreInteropSource, EnumModeRecherche enumModeRecherche, BusinessResult br)
        {
            // The copy keeps settings such as CheminDossierTemp and the date filter, but its
            // reference list is rebuilt below in source order.
            ObtenirFichierGedParametreInterop obtenirFichierGedParametreInterop = obtenirFichierGedParametreInteropSource.DeepCopy();

            obtenirFichierGedParametreInterop.References.Clear();

            foreach (ReferenceDocumentGedInterop reference in obtenirFichierGedParametreInteropSource.References)
            {
                // The source's reference object itself goes into the result list and is updated in
                // place. Extra matches found for it are appended right after it, before the next
                // source reference is added, so results stay grouped by source reference.
                obtenirFichierGedParametreInterop.References.Add(reference);
                BusinessResult brVersionGed = new BusinessResult();

                // The GED version is read again for each reference; if that read fails, the
                // reference is kept as received and no search is made for it.
                var versionGed = this.JalneNorBusinessDataProvider.VersionGedCourante;
                brVersionGed.Merge(versionGed);
                if (brVersionGed.IsSuccess)
                {
                    switch (enumModeRecherche)
                    {
                        case EnumModeRecherche.Id:
                            // Declared in this case but visible to the whole switch block, since
                            // switch sections share one scope; the settings case reuses it.
                            string cheminTemp = null;
                            // Only V2_01 takes the V201 methods; any other version value goes to
                            // the V220 methods, here and in the two other modes.
                            if (versionGed.Value == Lanlavik.CFGIP.General.Tiers.GED.VersionGed.V2_01)
                            {
                                // Id.Value requires Delphi to send an Id in this mode. The file is
                                // fetched into CheminDossierTemp and its out path becomes
                                // CheminCompletFichier; a missing document yields Guid.Empty as
                                // Id.
                                var documentGed = this.JalneNorBusinessDataProvider.ObtenirDocumentGedParIdV201(reference.Id.Value, obtenirFichierGedParametreInterop.CheminDossierTemp, out cheminTemp, brVersionGed);
                                reference.CheminCompletFichier = cheminTemp;
                                reference.Id = documentGed == null ? Guid.Empty : documentGed.Id;
                            }
                            else
                            {
                                var documentGed = this.JalneNorBusinessDataProvider.ObtenirDocumentGedParIdV220(reference.Id.Value, obtenirFichierGedParametreInterop.CheminDossierTemp, out cheminTemp, brVersionGed);
                                reference.CheminCompletFichier = cheminTemp;
                                reference.Id = documentGed == null ? Guid.Empty : documentGed.Id;
                            }

                            br.Merge(brVersionGed);
                            break;

                        case EnumModeRecherche.CheminComplet:

                            if (versionGed.Value == Lanlavik.CFGIP.General.Tiers.GED.VersionGed.V2_01)
                            {
                                // The end-of-period date is passed as a filter only when
                                // ActiverDateFiltreFinPeriode is set, otherwise null. Each
                                // returned pair maps a document (Key) to the path stored as
                                // CheminCompletFichier (Value).
                                var documents = this.JalneNorBusinessDataProvider.ObtenirDocumentsGedParCheminSectionCompletV201(reference.CheminCompletGED, obtenirFichierGedParametreInterop.CheminDossierTemp, obtenirFichierGedParametreInterop.ActiverDateFiltreFinPeriode ? obtenirFichierGedParametreInterop.DateFiltreFinPeriode : (DateTime?)null, brVersionGed);

                                if (!documents.IsNullOrEmpty())
                                {
                                    // The first match fills the received reference. Each further
                                    // match gets a deep copy of it, which already carries the
                                    // first match's values, then has its own path and Id written
                                    // over them. Example: three documents give the reference plus
                                    // two copies.
                                    var kvp = documents.First();
                                    reference.CheminCompletFichier = kvp.Value;
                                    reference.Id = kvp.Key.Id;

                                    foreach (var kvp2 in documents.Skip(1))
                                    {
                                        var reference2 = reference.DeepCopy();
                                        obtenirFichierGedParametreInterop.References.Add(reference2);
                                        reference2.CheminCompletFichier = kvp2.Value;
                                        reference2.Id = kvp2.Key.Id;
                                    }
                                }
                                else
                                {
                                    // No match: the reference stays in the list with an empty path
                                    // and Guid.Empty rather than being dropped.
                                    reference.CheminCompletFichier = string.Empty;
                                    reference.Id = Guid.Empty;
                                }
                            }
                            else
                            {
                                // Same fan-out as the V201 branch above, through the V220 search.
                                var documents = this.JalneNorBusinessDataProvider.ObtenirDocumentsGedParCheminSectionCompletV220(reference.CheminCompletGED, obtenirFichierGedParametreInterop.CheminDossierTemp, obtenirFichierGedParametreInterop.ActiverDateFiltreFinPeriode ? obtenirFichierGedParametreInterop.DateFiltreFinPeriode : (DateTime?)null, brVersionGed);

                                if (!documents.IsNullOrEmpty())
                                {
                                    var kvp = documents.First();
                                    reference.CheminCompletFichier = kvp.Value;
                                    reference.Id = kvp.Key.Id;

                                    foreach (var kvp2 in documents.Skip(1))
                                    {
                                        var reference2 = reference.DeepCopy();
                                        obtenirFichierGedParametreInterop.References.Add(reference2);
                                        reference2.CheminCompletFichier = kvp2.Value;
                                        reference2.Id = kvp2.Key.Id;
                                    }
                                }
                                else
                                {
                                    reference.CheminCompletFichier = string.Empty;
                                    reference.Id = Guid.Empty;
                                }

                            }

                            br.Merge(brVersionGed);
                            break;

                        case EnumModeRecherche.CheminDansParametrageGed:
                            // A fresh result for each reference, merged into br right after the
                            // section code is computed.
                            BusinessResult billan = new BusinessResult();
                            {
                                var codeSection = CalculerCodeSection(reference, billan);
                                br.Merge(billan);

                                // Checks only this reference's settings result, so a violation
                                // empties this reference alone.
                                if (billan.HasViolations())
                                {
                                    reference.CheminCompletFichier = string.Empty;
                                    reference.Id = Guid.Empty;
                                }
                                else
                                {
                                    // No section code was resolved, yet the settings lookup raised
                                    // no violation. SectionExistePas is added to br with the null
                                    // code as its argument, and the reference keeps its received
                                    // values.
                                    if (codeSection == null)
                                    {
                                        br.Violations.Add(BusinessErrorKindsCompta.Ged.SectionExistePas, BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.SectionExistePas, codeSection);
                                    }
                                    else
                                    {
                                        cheminTemp = null;
                                        if (versionGed.Value == Lanlavik.CFGIP.General.Tiers.GED.VersionGed.V2_01)
                                        {
                                            // Only the file name and extension of CheminCompletGED
                                            // are used: for "Docs\Bilan.pdf" that is "Bilan" and
                                            // ".pdf", dot included, and they are searched under
                                            // codeSection.
                                            var documentGed = this.JalneNorBusinessDataProvider.ObtenirDocumentGedParCodeSectionV201(codeSection, Path.GetFileNameWithoutExtension(reference.CheminCompletGED), Path.GetExtension(reference.CheminCompletGED), obtenirFichierGedParametreInterop.CheminDossierTemp, out cheminTemp, brVersionGed);
                                            reference.CheminCompletFichier = cheminTemp;
                                            // CheminCompletGED is replaced with the found
                                            // document's full GED path, or null when nothing
                                            // matches.
                                            reference.CheminCompletGED = documentGed == null ? null : documentGed.CheminComplet();
                                            reference.Id = documentGed == null ? Guid.Empty : documentGed.Id;
                                        }
                                        else
                                        {
                                            var documentGed = this.JalneNorBusinessDataProvider.ObtenirDocumentGedParCodeSectionV220(codeSection, Path.GetFileNameWithoutExtension(reference.CheminCompletGED), Path.GetExtension(reference.CheminCompletGED), obtenirFichierGedParametreInterop.CheminDossierTemp, out cheminTemp, brVersionGed);
                                            reference.CheminCompletFichier = cheminTemp;
                                            reference.CheminCompletGED = documentGed == null ? null : documentGed.CheminComplet();
                                            reference.Id = documentGed == null ? Guid.Empty : documentGed.Id;
                                        }

                                        br.Merge(brVersionGed);

                                    }
                                }
                                break;

                            }

                    }
                }
            }

            return obtenirFichierGedParametreInterop;
        }

        /// <summary>
        /// Chooses the section code from the GED settings of the reference's plaquette or état. It
        /// returns null when no settings are found, and merges any lookup violations into br.
        /// </summary>
        private string CalculerCodeSection(ReferenceDocumentGedInterop reference, BusinessResult br)
        {
            string codeSection;

            // Plaquettes only have a PDF section; états choose among three sections.
            if (reference.IsPlaquette)
            {
                BusinessResult brDonnees;
                ParamGedDonneesPlaquette paramPlaquetteGedDonneesEdition = this.ParamGedBusinessDataProvider.ObtenirDonneesParametragePlaquette(reference.CodePlaquetteOuEtat, reference.Origine, out brDonnees);
                br.Merge(brDonnees);
                codeSection = paramPlaquetteGedDonneesEdition == null ? null : paramPlaquetteGedDonneesEdition.CodeSectionPdf;
            }
            else
            {
                BusinessResult brDonnees;
                ParamGedDonneesEtat paramGedDonneesEtat = this.ParamGedBusinessDataProvider.ObtenirDonneesParametrageEtat(reference.CodePlaquetteOuEtat, reference.Origine, reference.CodeTypeEtat, out brDonnees);
                br.Merge(brDonnees);
                if (paramGedDonneesEtat == null)
                {
                    codeSection = null;
                }
                else if (reference.IsLienBellatroOffice)
                {
                    codeSection = paramGedDonneesEtat.CodeSectionBellatroOffice;
                }
                else if (reference.IsPublicationPDF)
                {
                    codeSection = paramGedDonneesEtat.CodeSectionPublication;
                }
                else
                {
                    codeSection = paramGedDonneesEtat.CodeSectionPdf;
                }

            }

            return codeSection;
        }
    }
}
