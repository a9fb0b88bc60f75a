/*
 * Checks EtatUIRules.DefinirMaxLength, which takes an enum value together with a string that names
 * the property family it belongs to. Caractéristique values are passed with
 * EtatRules.CstProprieteCaracteristiqueEtat, and génération values with the literal
 * "ProprieteGenerationEtat". Each family is therefore tested with its own selector string.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules
{
    public class EtatUIRulesTests
    {
        // Générateur d'états : la longueur maximale d'une zone de saisie dépend de la propriété
        // qu'elle édite (caractéristique de l'état ou propriété de génération) ; 0 veut dire sans
        // limite propre.
        [Fact]
        public void DefinirMaxLength_GivesEachEditedPropertyItsLength()
        {
            string caracteristique = EtatRules.CstProprieteCaracteristiqueEtat;
            Assert.Equal(0, EtatUIRules.DefinirMaxLength(ProprieteCaracteristiqueEtat.Titre1, caracteristique));
            Assert.Equal(10, EtatUIRules.DefinirMaxLength(ProprieteCaracteristiqueEtat.DimensionCX, caracteristique));
            Assert.Equal(10, EtatUIRules.DefinirMaxLength(ProprieteCaracteristiqueEtat.NumeroDeclarationCedx, caracteristique));
            Assert.Equal(255, EtatUIRules.DefinirMaxLength(ProprieteCaracteristiqueEtat.Image2, caracteristique));
            Assert.Equal(80, EtatUIRules.DefinirMaxLength(ProprieteCaracteristiqueEtat.DonneeImpl, caracteristique));
            // NumeroDossierCedx gives 0 while NumeroDeclarationCedx gives 10, so properties with
            // similar names do not share a length.
            Assert.Equal(0, EtatUIRules.DefinirMaxLength(ProprieteCaracteristiqueEtat.NumeroDossierCedx, caracteristique));

            // DonneeImpl exists in both enums and gives 80 as a caractéristique but 255 as a
            // génération property, so the selector string must match the enum being edited.
            Assert.Equal(255, EtatUIRules.DefinirMaxLength(ProprieteGenerationEtat.Bac, "ProprieteGenerationEtat"));
            Assert.Equal(255, EtatUIRules.DefinirMaxLength(ProprieteGenerationEtat.DonneeImpl, "ProprieteGenerationEtat"));
            Assert.Equal(0, EtatUIRules.DefinirMaxLength(ProprieteGenerationEtat.FichierExcel, "ProprieteGenerationEtat"));
        }
    }
}
