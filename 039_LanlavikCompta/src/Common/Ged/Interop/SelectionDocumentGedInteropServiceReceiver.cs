/*
 * Lets Delphi pick a GED document through a .NET form. The SOAP argument is deserialized, turned
 * into a DocumentGedVisuel by ConstruireEntiteUI and shown by SelectionDocumentGedFormProxy. The
 * returned entity is then written back into the same parameter object by ValoriserEntiteInterop,
 * which is serialized as the result. The starting section comes either from the given full GED
 * path, split into section, name and extension, or, when only a state code is given, from that
 * état's BellatroOffice section in the GED settings. Violations while building the entity stop the
 * call before any form is shown.
 */
namespace Lanlavik.Compta.Common.Ged.Interop
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.Compta.Common.Interop;    
    using Lanlavik.ComponentModel;
    using System.ComponentModel;    
    using Lanlavik.Windows;
    using Lanlavik.Compta.Common.Ged.DataProviders;
    using Lanlavik.Compta.Common.Ged.SelectionDocumentGed;

    /// <summary>
    /// Fournit la sélection d'un document GED depuis le poste Delphi 
    /// </summary>    
    public class SelectionDocumentGedInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Méthode de réception des invocations de méthode provenant du code Delphi.
        /// </summary>
        /// <param name="sender">La source des events.</param>
        /// <param name="e">Arguments avec les invocations reçues.</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Any other command is ignored.
            if (string.Equals(e.Command, "SelectionDocumentGed", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = new BusinessResult();
                SelectionDocumentGedParametreInterop selectionDocumentGedParametreInterop;
                Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.DeserializeString(e.Arguments, out selectionDocumentGedParametreInterop);

                DocumentGedVisuel documentGedVisuel = ConstruireEntiteUI(selectionDocumentGedParametreInterop, br);

                // On violations only e.BusinessResult is set and no form opens; on success
                // e.BusinessResult is left as is and only e.Result is filled.
                if (br.HasViolations())
                {
                    e.BusinessResult = br;
                    return;
                }

                // IsFiltreExcel is passed to the form. The entity it returns replaces the one
                // built above and may be null, a case ValoriserEntiteInterop handles.
                documentGedVisuel = UIFormProxy<SelectionDocumentGedFormProxy>.Instance.AfficherFiltreExcel(documentGedVisuel, selectionDocumentGedParametreInterop.IsFiltreExcel);

                ValoriserEntiteInterop(selectionDocumentGedParametreInterop, documentGedVisuel);
                e.Result = Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.Serialize(selectionDocumentGedParametreInterop);
            }
        }
        /// <summary>
        /// Construire l'entité à partir de la structure d'échange
        /// </summary>
        /// <param name="selectionDocumentGedParametreInterop">Paramètres d'échange du tiers Delphi.</param>
        /// <param name="br">Le résultat métier de l'opération.</param>
        /// <returns>inforamtion de l'entité venant du Delphi</returns>
        public static DocumentGedVisuel ConstruireEntiteUI(SelectionDocumentGedParametreInterop selectionDocumentGedParametreInterop, BusinessResult br)
        {
            #region Contrôle des paramètres
            if (br == null)
            {
                throw new ArgumentNullException("br");
            }
            #endregion

            DocumentGedVisuel documentGedVisuel = new DocumentGedVisuel();
            // A new context per call, used to reach the settings and section providers.
            ObjectContext contexte = new ObjectContext();

            // The settings route is taken only when Delphi sends neither an Id nor a full GED path
            // but does send a state code. Otherwise the full path, even if null or empty, is split
            // below.
            if (selectionDocumentGedParametreInterop.Id.IsNullOrEmpty() && string.IsNullOrEmpty(selectionDocumentGedParametreInterop.CheminCompletGED) && !string.IsNullOrEmpty(selectionDocumentGedParametreInterop.CodeEtat))
            {
                BusinessResult brResDonnees;
                var paramGedDonneesEtat = contexte.InstanceFor<ParamGedBusinessDataProvider>(ParamGedBusinessDataProvider.Description).ObtenirDonneesParametrageEtat(selectionDocumentGedParametreInterop.CodeEtat, selectionDocumentGedParametreInterop.Origine, selectionDocumentGedParametreInterop.CodeTypeEtat, out brResDonnees);

                br.Merge(brResDonnees);

                // br is checked as a whole, so a violation already in it on entry also returns
                // null.
                if (br.HasViolations())
                {
                    return null;
                }

                // Missing settings for this état is not an error: the entity is returned with no
                // section label.
                if (paramGedDonneesEtat != null)
                {
                    string codeSection = paramGedDonneesEtat.CodeSectionBellatroOffice;
                    // DonnerLibelleSection returns null for an empty code or an unknown section,
                    // so the label may stay null.
                    string libelleSection = contexte.InstanceFor<SectionGedDataProvider>(SectionGedDataProvider.Description).DonnerLibelleSection(codeSection, br);

                    if (br.HasViolations())
                    {
                        return null;
                    }

                    documentGedVisuel.LibelleSection = libelleSection;
                }
            }
            else
            {
                string cheminSection;
                string nom;
                string extension;

                // Splits the full GED path into section path, file name and extension;
                // ValoriserEntiteInterop joins them back with Assembler.
                ComptaGenerale.Transverses.GEDs.SectionGedRules.Decouper(selectionDocumentGedParametreInterop.CheminCompletGED, out cheminSection, out nom, out extension);

                documentGedVisuel.Id = selectionDocumentGedParametreInterop.Id;
                documentGedVisuel.LibelleSection = cheminSection;
                documentGedVisuel.Nom = nom;
                documentGedVisuel.Extension = extension;
            }

            return documentGedVisuel;
        }

        /// <summary>
        /// Valoriser la structure d'échange avec les informations venant du Delphi
        /// </summary>
        /// <param name="selectionDocumentGedParametreInterop">Paramètres d'échange du document GED</param>
        /// <param name="documentGedVisuel">entité avec les informations venant de l'interface utilisateur du dlephi.</param>
        public static void ValoriserEntiteInterop(SelectionDocumentGedParametreInterop selectionDocumentGedParametreInterop, DocumentGedVisuel documentGedVisuel)
        {
            #region Contrôle des paramètres
            // A null entity clears both the Id and the full path in the parameter object.
            if (documentGedVisuel == null)
            {
                selectionDocumentGedParametreInterop.Id = Guid.Empty;
                selectionDocumentGedParametreInterop.CheminCompletGED = string.Empty;
                return;
            }
            #endregion

            // An empty or missing Id from the form is sent back as Guid.Empty.
            if (documentGedVisuel.Id.IsNullOrEmpty())
            {
                selectionDocumentGedParametreInterop.Id = Guid.Empty;
            }
            else
            {
                selectionDocumentGedParametreInterop.Id = documentGedVisuel.Id;
            }

            selectionDocumentGedParametreInterop.CheminCompletGED = ComptaGenerale.Transverses.GEDs.SectionGedRules.Assembler(documentGedVisuel.LibelleSection, documentGedVisuel.Nom, documentGedVisuel.Extension);
        }
    }
}
