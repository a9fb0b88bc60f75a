using System.Text;
using System.Windows;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ExtracteurComptableElement : ButtonElement
    {
        /// <summary>
        /// Common attributes shared by every extractor. Subclass constructors run after this and
        /// append their own attributes, so these four always come first.
        /// </summary>
        public ExtracteurComptableElement()
            : base()
        {
            // Each attribute takes its name from ExtracteurComptable, so the names stay consistent
            // with that description.
            Attributes.Add(new FormuleExtractionAttribute(ExtracteurComptable.FormuleExtraction));
            Attributes.Add(new PathExtractionComptableAttribute(ExtracteurComptable.Path));
            Attributes.Add(new MiseAJourAutoAttribute(ExtracteurComptable.MiseAJourAuto));
            Attributes.Add(new NbLignesMaxAttribute(ExtracteurComptable.NbLignesMax));
        }

        public string Documentation
        {
            get
            {
                return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.ExtracteurBalanceElementDocumentation");
            }
        }
    }
}
