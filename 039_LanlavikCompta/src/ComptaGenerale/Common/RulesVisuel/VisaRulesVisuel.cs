/*
 * Builds a new VisaEntite for the current domain and dossier at the given reference date. It flips
 * the visa state of the entity passed in and stamps the current collaborator and time as either
 * placing or removing the visa.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Common.RulesVisuel
{
    internal static class VisaRulesVisuel
    {
        public static VisaEntite ConstruireVisaTravail(DateTime dateReference, VisaEntite visa)
        {
            var visaRetourne = new VisaEntite
            {
                DateReference = dateReference,
                DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
            };
            // Vise is the opposite of whether the given visa counts as placed, so a placed visa
            // yields a removal and an unplaced one yields a placement.
            visaRetourne.Vise = !VisaRules.VerifierVisaPose(visa);
            if (visaRetourne.Vise.Value)
            {
                visaRetourne.CollaborateurPoseVisa = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
                visaRetourne.DatePoseVisa = System.DateTime.Now;
            }
            else
            {
                visaRetourne.CollaborateurRetraitVisa = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
                visaRetourne.DateRetraitVisa = System.DateTime.Now;
            }
            return visaRetourne;
        }
    }
}
