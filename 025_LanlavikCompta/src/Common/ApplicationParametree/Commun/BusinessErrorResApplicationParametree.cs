/*
 * Holds resource keys for error messages about the parameterized application, sorted into nested
 * static classes by feature area so callers can write, for example,
 * BusinessErrorResApplicationParametree.ClasseMetier.ClasseMetierExisteDeja. Each field is a
 * dotted key of the form ApplicationParametree, then an area (Commun, Administrer, Exploiter or
 * Lanceur), then a group, then a final name. The nested class a field sits in often differs from
 * the group named in its key. Every field is a literal string except
 * Exploitation.AccesAuProcessusImpossible, which stores the result of a GetString call instead.
 * Nothing is written after initialization, so no call order is needed.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// A static class cannot be instantiated or inherited. Its nested static classes are reached
    /// only through this name, so they act as namespaces for the keys. The key text is the only
    /// link between a field and its message. Renaming a field leaves its key unchanged, and editing
    /// a key string changes the value every caller reads. These are static readonly rather than
    /// const, so other assemblies read the value at run time instead of compiling it in. For the
    /// same reason, a field cannot be used as a switch case label or an attribute argument.
    /// </summary>
    public static class BusinessErrorResApplicationParametree
    {
        /// <summary>
        /// These keys use the Commun.MessageGeneraux group. ErreursSQL and Instances also take
        /// their keys from that group. A search for the group name therefore finds keys in three
        /// nested classes, not just this one. When adding a general message, check those two
        /// classes first so the same key is not declared twice under different field names.
        /// </summary>
        public static class ErreursCommunes
        {
            public static readonly string DonneeObligatoire = @"ApplicationParametree.Commun.MessageGeneraux.DonneeObligatoire";
            public static readonly string DonneeUnique = @"ApplicationParametree.Commun.MessageGeneraux.DonneeUnique";
            public static readonly string FichierIntrouvable = @"ApplicationParametree.Commun.MessageGeneraux.FichierIntrouvable";
            /// <summary>
            /// The three StackOverFlow keys share a prefix but have different final names:
            /// SurHierarchicalForEach, CalculDetecte and InstanceDetecte. Each is a separate
            /// string, so choosing one field over another changes which entry is read. The caller
            /// decides which one applies.
            /// </summary>
            public static readonly string ErreurStackOverFlowSurHierarchicalForEach = @"ApplicationParametree.Commun.MessageGeneraux.ErreurStackOverFlowSurHierarchicalForEach";
            public static readonly string ErreurStackOverFlowCalculDetecte = @"ApplicationParametree.Commun.MessageGeneraux.ErreurStackOverFlowCalculDetecte";
            public static readonly string ErreurStackOverFlowInstanceDetecte = @"ApplicationParametree.Commun.MessageGeneraux.ErreurStackOverFlowInstanceDetecte";
            public static readonly string FichierNommeIntrouvable = @"ApplicationParametree.Commun.MessageGeneraux.FichierNommeIntrouvable";
            public static readonly string RTFTailleLimite = @"ApplicationParametree.Commun.MessageGeneraux.RTFTailleLimite";
            public static readonly string FichierExtensionIncorrecte = @"ApplicationParametree.Commun.MessageGeneraux.FichierExtensionIncorrecte";
        }

        /// <summary>
        /// The SQL grouping exists only on the C# side. All four keys sit in
        /// Commun.MessageGeneraux, the same group as ErreursCommunes. The resource side has no
        /// SQL-specific group to look in.
        /// </summary>
        public static class ErreursSQL
        {
            public static readonly string ConstructionRequeteIncorrect = @"ApplicationParametree.Commun.MessageGeneraux.ConstructionRequeteIncorrect";
            public static readonly string DeadLockSQL = @"ApplicationParametree.Commun.MessageGeneraux.DeadLockSQL";
            public static readonly string TimeOutSQL = @"ApplicationParametree.Commun.MessageGeneraux.TimeOutSQL";
            public static readonly string ErreurExecutionRequete = @"ApplicationParametree.Commun.MessageGeneraux.ErreurExecutionRequete";
        }

        /// <summary>
        /// Keys here live under Administrer.ClasseMetierAdministrerForm. RelationClasseMetier,
        /// RelationClasseMetierFiltree, RelationNuple and
        /// Parseur.FormuleDeSuppressionInstanceMappee use that same group. One resource group
        /// therefore feeds five nested classes. Moving a field between these classes does not
        /// change its key, but editing the group part of a key does.
        /// </summary>
        public static class ClasseMetier
        {
            public static readonly string ClasseMetierExisteDeja = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ClasseMetierExisteDeja";
            public static readonly string ClasseMetierExisteDejaNuple = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ClasseMetierExisteDejaNuple";
            public static readonly string ClasseMetierExisteDejaRelation = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ClasseMetierExisteDejaRelation";
            /// <summary>
            /// The field name NomDoitCommencerParLettre is also declared in RelationClasseMetier,
            /// Nuple and ValoriserListe, each with a different key. This one ends in
            /// NomClasseMetierDoitCommencerParLettre. Because each nested class is its own scope,
            /// the names do not clash. Callers must qualify them with the class, and importing two
            /// of these classes with using static makes the bare name ambiguous.
            /// </summary>
            public static readonly string NomDoitCommencerParLettre = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.NomClasseMetierDoitCommencerParLettre";
            public static readonly string TypeDateApplicationNonModifiable = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.TypeDateApplicationNonModifiable";
            public static readonly string TypeDateApplicationNonModifiablePourSingleton = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.TypeDateApplicationNonModifiablePourSingleton";
            /// <summary>
            /// The field name and the last segment of its key differ: ClasseDoitResterSingleton
            /// maps to ClasseSingletonNonModifiable. To find where the message text is defined,
            /// search for the key string rather than the field name.
            /// </summary>
            public static readonly string ClasseDoitResterSingleton = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ClasseSingletonNonModifiable";
            public static readonly string ClasseMetierExisteDejaRelationFiltree = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.ClasseMetierExisteDejaRelationFiltree";
            public static readonly string FormatIncorrectDescriptionClasseMetierEtalon = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.FormatIncorrectDescriptionClasseMetierEtalon";
        }

        /// <summary>
        /// Several keys follow an ExisteDeja pattern with a suffix (ClasseMetier, Relation,
        /// DonneeDefinition, RelationFiltree). The same pattern repeats in
        /// RelationClasseMetierFiltree, RelationNuple and Nuple. Each suffix is part of the key, so
        /// every variant is a distinct string. A new variant needs its own key text next to its
        /// siblings; it cannot reuse an existing one.
        /// </summary>
        public static class RelationClasseMetier
        {
            public static readonly string RelationClasseMetierExisteDeja = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseMetierExisteDeja";
            public static readonly string RelationClasseMetierCardinaliteIncorrecte = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseMetierCardinaliteIncorrecte";
            public static readonly string RelationClasseMetierExisteDejaClasseMetier = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseMetierExisteDejaClasseMetier";
            public static readonly string RelationClasseMetierExisteDejaRelation = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseMetierExisteDejaRelation";
            public static readonly string RelationClasseMetierExisteDejaDonneeDefinition = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseMetierExisteDejaDonneeDefinition";
            public static readonly string CardinaliteObligatoire = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.CardinaliteObligatoire";
            public static readonly string NomDoitCommencerParLettre = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.NomRelationDoitCommencerParLettre";
            /// <summary>
            /// RelationUtiliseeDansFormule and CetteRelationUtiliseeDansFormule differ only by the
            /// Cette prefix. Their keys differ the same way, so they are two entries. Swapping one
            /// field for the other changes which message is read, even though the names look almost
            /// the same.
            /// </summary>
            public static readonly string RelationUtiliseeDansFormule = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationUtiliseeDansFormule";
            public static readonly string CetteRelationUtiliseeDansFormule = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.CetteRelationUtiliseeDansFormule";
            public static readonly string CetteRelationContientCle = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.CetteRelationContientCle";
            public static readonly string RelationClasseSingletonFilleImpossible = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseSingletonFilleImpossible";
            public static readonly string RelationSingletonFille = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationSingletonFille";
            public static readonly string RelationClasseSingletonCardinaliteImpossible = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseSingletonCardinaliteImpossible";
            public static readonly string RelationUtiliseeDansFiltrage = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationUtiliseeDansFiltrage";
            public static readonly string RelationClasseMetierExisteDejaRelationFiltree = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseMetierExisteDejaRelationFiltree";
        }

        /// <summary>
        /// Every key here is in ClasseMetierAdministrerForm, like ClasseMetier and
        /// RelationClasseMetier. There are five keys: the base
        /// RelationClasseMetierFiltreeExisteDeja plus four suffixed variants (ClasseMetier,
        /// Relation, RelationNuple, DonneeDefinition).
        /// </summary>
        public static class RelationClasseMetierFiltree
        {
            public static readonly string RelationClasseMetierFiltreeExisteDeja = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseMetierFiltreeExisteDeja";
            public static readonly string RelationClasseMetierFiltreeExisteDejaClasseMetier = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseMetierFiltreeExisteDejaClasseMetier";
            public static readonly string RelationClasseMetierFiltreeExisteDejaRelation = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseMetierFiltreeExisteDejaRelation";
            public static readonly string RelationClasseMetierFiltreeExisteDejaRelationNuple = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseMetierFiltreeExisteDejaRelationNuple";
            public static readonly string RelationClasseMetierFiltreeExisteDejaDonneeDefinition = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationClasseMetierFiltreeExisteDejaDonneeDefinition";
        }

        /// <summary>
        /// This class has six ExisteDeja keys: the base plus the Nuple, ClasseMetier, Relation,
        /// DonneeDefinition and RelationFiltree suffixes. It also has one key about a key relation
        /// with a recovery formula. All are in ClasseMetierAdministrerForm, not in a group of their
        /// own.
        /// </summary>
        public static class RelationNuple
        {
            public static readonly string RelationNupleExisteDeja = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationNupleExisteDeja";
            public static readonly string RelationNupleExisteDejaNuple = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationNupleExisteDejaNuple";
            public static readonly string RelationNupleExisteDejaClasseMetier = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationNupleExisteDejaClasseMetier";
            public static readonly string RelationNupleExisteDejaRelation = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationNupleExisteDejaRelation";
            public static readonly string RelationNupleExisteDejaDonneeDefinition = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationNupleExisteDejaDonneeDefinition";
            public static readonly string RelationNupleCleAvecFormuleRepriseImpossible = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationNupleCleAvecFormuleRepriseImpossible";
            public static readonly string RelationNupleExisteDejaRelationFiltree = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.RelationNupleExisteDejaRelationFiltree";
        }

        /// <summary>
        /// These two keys use ProcessusAdministrerForm. Other process-related keys live elsewhere:
        /// FigerDonnee.ProcessusNonTrouve is in Commun.MessageProcessus, and
        /// EcranParametre.ProcessusClasseNonTrouve is in Exploiter.MessageEcranParametre.
        /// </summary>
        public static class Processus
        {
            public static readonly string ProcessusExisteDeja = @"ApplicationParametree.Administrer.ProcessusAdministrerForm.ProcessusExisteDeja";
            public static readonly string SuppressionProcessusRattache = @"ApplicationParametree.Administrer.ProcessusAdministrerForm.SuppressionProcessusRattache";
        }

        /// <summary>
        /// Most keys use DonneeDefinitionCreerModifierForm. FormuleExtractionPasExploitable uses
        /// DonneeDefinitionParametrageHorsDossierForm instead. TypeDonnee also draws its three keys
        /// from DonneeDefinitionCreerModifierForm, so that group is split across two nested
        /// classes.
        /// </summary>
        public static class DonneeDefinition
        {
            public static readonly string CodeMetierCommenceParLettre = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.CodeMetierCommenceParLettre";
            public static readonly string DonneeDefinitionExisteDeja = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.DonneeDefinitionExisteDeja";
            public static readonly string DonneeDefinitionExisteDejaRelation = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.DonneeDefinitionExisteDejaRelation";
            public static readonly string LivreeModificationImpossible = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.DonneeLivreeModificationImpossible";
            public static readonly string FormatInvalide = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.FormatInvalide";
            public static readonly string FormatHorsLimites = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.FormatHorsLimites";
            public static readonly string ModificationFormatImpossible = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ModificationFormatImpossible";
            /// <summary>
            /// The field is ModificationPartieEntiereImpossible, but the key's last segment is
            /// DiminutionPartieEntiereInterdite. When tracing from field to message text, use the
            /// key string.
            /// </summary>
            public static readonly string ModificationPartieEntiereImpossible = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.DiminutionPartieEntiereInterdite";
            public static readonly string ReductionTailleChaineInterdite = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ReductionTailleChaineInterdite";
            public static readonly string ModificationTypeDonneeImpossible = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ModificationTypeDonneeImpossible";
            public static readonly string NomEgaleFonction = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.NomEgaleFonction";
            public static readonly string DonneeUtiliseeDansFormule = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.DonneeUtiliseeDansFormule";
            public static readonly string DonneeUtiliseeCleSurParentLivre = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.DonneeUtiliseeCleSurParentLivre";
            public static readonly string DonneeCleAvecFormuleRepriseImpossible = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.DonneeCleAvecFormuleRepriseImpossible";
            /// <summary>
            /// ParamEcranTravail.PamlFormuleExtractionPasExploitable ends with the same final name
            /// but sits in AdministrerEcranTravailForm. The two strings are not equal, and the two
            /// fields cannot stand in for each other.
            /// </summary>
            public static readonly string FormuleExtractionPasExploitable = @"ApplicationParametree.Administrer.DonneeDefinitionParametrageHorsDossierForm.FormuleExtractionPasExploitable";

        }

        /// <summary>
        /// This class holds a single key, taken from the FiltreDonneeDefinitionControl group rather
        /// than a form group.
        /// </summary>
        public static class FiltreDonneeDefinition
        {
            public static readonly string FiltreInvalide = @"ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.FiltreInvalide";
        }

        /// <summary>
        /// These keys use NupleAdministrerForm. NomDoitCommencerParLettre here keeps that exact
        /// final name, while ClasseMetier, RelationClasseMetier and ValoriserListe use longer final
        /// names for their same-named fields.
        /// </summary>
        public static class Nuple
        {
            public static readonly string NupleExisteDeja = @"ApplicationParametree.Administrer.NupleAdministrerForm.NupleExisteDeja";
            public static readonly string NupleExisteDejaClasseMetier = @"ApplicationParametree.Administrer.NupleAdministrerForm.NupleExisteDejaClasseMetier";
            public static readonly string NupleExisteDejaRelation = @"ApplicationParametree.Administrer.NupleAdministrerForm.NupleExisteDejaRelation";
            public static readonly string NomDoitCommencerParLettre = @"ApplicationParametree.Administrer.NupleAdministrerForm.NomDoitCommencerParLettre";
        }

        public static class TypeDonnee
        {
            /// <summary>
            /// This string is character for character the same as
            /// DonneeDefinition.ModificationFormatImpossible. Both literals refer to the same
            /// interned string instance. Code comparing a received key cannot tell which of the two
            /// fields produced it. Editing one without the other makes them diverge.
            /// </summary>
            public static readonly string ModificationFormatImpossible = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.ModificationFormatImpossible";
            public static readonly string TexteEnrichiDonneeCalculee = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.TexteEnrichiDonneeCalculee";
            public static readonly string TexteEnrichiDonneeCle = @"ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.TexteEnrichiDonneeCle";
        }

        /// <summary>
        /// NomExisteDeja appears again in ParamLogo and ParamEcran with different keys. This one is
        /// in AdministrerArbreForm. The three SuppressionArbre keys share that group but have
        /// different final names.
        /// </summary>
        public static class ParamArbre
        {
            public static readonly string NomExisteDeja = @"ApplicationParametree.Administrer.AdministrerArbreForm.NomExisteDeja";
            public static readonly string SuppressionArbreElementAttache = @"ApplicationParametree.Administrer.AdministrerArbreForm.SuppressionArbreElementAttache";
            public static readonly string SuppressionArbreBrancheVersionnee = @"ApplicationParametree.Administrer.AdministrerArbreForm.SuppressionArbreBrancheVersionnee";
            public static readonly string SuppressionArbreAutoInstanciation = @"ApplicationParametree.Administrer.AdministrerArbreForm.SuppressionArbreAutoInstanciation";
        }

        public static class ParamLogo
        {
            public static readonly string TailleLogoTropImportante = @"ApplicationParametree.Administrer.AdministrerLogoForm.TailleLogoTropImportante";
            public static readonly string NomExisteDeja = @"ApplicationParametree.Administrer.AdministrerLogoForm.NomExisteDeja";
        }

        /// <summary>
        /// Five keys are in AjouterBrancheForm. BrancheFilleUtiliseeEtBrancheMereNonUtilisee is in
        /// DevelopperApplicationForm, so not every branch key is under the branch-adding group.
        /// </summary>
        public static class ParamBranche
        {
            public static readonly string NomBrancheExisteDeja = @"ApplicationParametree.Administrer.AjouterBrancheForm.NomBrancheExisteDeja";
            public static readonly string AjoutBranchePeriodeObligatoire = @"ApplicationParametree.Administrer.AjouterBrancheForm.AjoutBranchePeriodeObligatoire";
            public static readonly string SelectionBranchePresente = @"ApplicationParametree.Administrer.AjouterBrancheForm.SelectionBranchePresente";
            public static readonly string SelectionBrancheFillePresente = @"ApplicationParametree.Administrer.AjouterBrancheForm.SelectionBrancheFillePresente";
            public static readonly string SelectionBrancheParentPresente = @"ApplicationParametree.Administrer.AjouterBrancheForm.SelectionBrancheParentPresente";
            public static readonly string BrancheFilleUtiliseeEtBrancheMereNonUtilisee = @"ApplicationParametree.Administrer.DevelopperApplicationForm.BrancheFilleUtiliseeEtBrancheMereNonUtilisee";
        }

        public static class ParamEcran
        {
            public static readonly string CodeEcranExisteDeja = @"ApplicationParametree.Administrer.AdministrerListeEcranForm.CodeEcranExisteDeja";
            /// <summary>
            /// The field is NomExisteDeja, but the key ends in TitreExisteDeja within
            /// AdministrerListeEcranForm. A search for NomExisteDeja in the resources will not find
            /// this entry.
            /// </summary>
            public static readonly string NomExisteDeja = @"ApplicationParametree.Administrer.AdministrerListeEcranForm.TitreExisteDeja";
        }

        public static class ParamEcranDev
        {
            /// <summary>
            /// The key ends in MessageEcranNonSupprimable, with a Message prefix that the field
            /// name leaves out.
            /// </summary>
            public static readonly string EcranNonSupprimable = @"ApplicationParametree.Administrer.AdministrerEcranDevForm.MessageEcranNonSupprimable";
            public static readonly string EcranSansVisa = @"ApplicationParametree.Administrer.AdministrerEcranDevForm.EcranSansVisa";
        }

        /// <summary>
        /// Most keys here are in AdministrerEcranTravailForm, but no rule turns a field name into
        /// its key. PamlFaux maps to MsgPamlFaux, while PamlSettingIncompletListIdManquant keeps
        /// its name without Msg. PamlFormuleExtractionInvalide drops the Paml part.
        /// TexteRegleDeclenchementTypeDonneeSaisie points into Commun.MessageErreur. When adding a
        /// field, copy the exact key rather than deriving it from the name.
        /// </summary>
        public static class ParamEcranTravail
        {
            public static readonly string PamlFaux = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlFaux";
            public static readonly string PamlPositionCurrentItems = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlPositionCurrentItems";
            public static readonly string PamlCoherenceCurrentItems = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlCoherenceCurrentItems";
            public static readonly string PamlCoherenceCurrentItemTete = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlCoherenceCurrentItemTete";
            public static readonly string PamlPositionCurrentItem = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlPositionCurrentItem";
            public static readonly string PamlCoherenceCurrentItem = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlCoherenceCurrentItem";
            /// <summary>
            /// The key ends in MsgPamlPortionCheminMalPlace, which differs from the field name
            /// PamlPortionCheminMalPlacee by its final letter. Searches must use the key as
            /// written.
            /// </summary>
            public static readonly string PamlPortionCheminMalPlacee = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlPortionCheminMalPlace";
            public static readonly string PamlPortionCheminNonTrouve = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlPortionCheminNonTrouve";
            public static readonly string PamlInformationScalaireAttendue = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlInformationScalaireAttendue";
            public static readonly string PamlInformationUnitaireAttendue = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlInformationUnitaireAttendue";
            public static readonly string PamlTypeEtValeurProprieteIncoherent = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlTypeEtValeurProprieteIncoherent";
            public static readonly string PamlParametrageChampForcageIncoherent = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlParametrageChampForcageIncoherent";
            public static readonly string PamlDonneeEtTypeAttenduIncoherent = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlDonneeEtTypeAttenduIncoherent";
            public static readonly string PamlIsDateSeul = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPamlIsDateSeul";
            public static readonly string PamlSettingIncompletListIdManquant = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.PamlSettingIncompletListIdManquant";
            public static readonly string PamlSettingFormatMonetaireIncorrect = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.PamlSettingFormatMonetaireIncorrect";
            public static readonly string PamlSettingValeurFormatMonetaireIncorrect = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.PamlSettingValeurFormatMonetaireIncorrect";
            public static readonly string RelationClasseMetierFiltreeNomUnique = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.RelationClasseMetierFiltreeNomUnique";
            public static readonly string RelationClasseMetierFiltreeRetourFormule = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.RelationClasseMetierFiltreeRetourFormule";
            public static readonly string PamlSettingIncompletListIdIncoherentNuple = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.PamlSettingIncompletListIdIncoherentNuple";
            public static readonly string PamlSettingIncompletListIdIncoherentClasse = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.PamlSettingIncompletListIdIncoherentClasse";
            public static readonly string ClasseNommeeNonSingleton = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgClasseNommeeNonSingleton";
            public static readonly string SingletonsPeriodiciteDifferente = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgSingletonsPeriodiciteDifferente";
            public static readonly string PeriodiciteClasseNommeeDifferenteClasseMaitre = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPeriodiciteClasseNommeeDifferenteClasseMaitre";
            public static readonly string ClasseNommeeNonTrouvee = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgClasseNommeeNonTrouvee";
            public static readonly string ClasseMetierDeclencheuseObligatoire = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.ClasseMetierDeclencheuseObligatoire";
            public static readonly string RegleValidationObligatoire = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.RegleValidationObligatoire";
            public static readonly string TexteRegleValidationObligatoire = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.TexteRegleValidationObligatoire";
            /// <summary>
            /// This key is outside the screen group. It is
            /// Commun.MessageErreur.FormuleSourceIncorrecte, and its final name has nothing in
            /// common with the field name.
            /// </summary>
            public static readonly string TexteRegleDeclenchementTypeDonneeSaisie = @"ApplicationParametree.Commun.MessageErreur.FormuleSourceIncorrecte";
            public static readonly string PamlExtracteurModuleTypeModuleManquant = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.PamlExtracteurModuleTypeModuleManquant";
            public static readonly string PamlFormuleExtractionInvalide = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.FormuleExtractionInvalide";
            public static readonly string PamlFormuleExtractionPasExploitable = @"ApplicationParametree.Administrer.AdministrerEcranTravailForm.FormuleExtractionPasExploitable";
        }

        /// <summary>
        /// Keys here are in Commun.MessageDateApplication. They form two runs of three with the
        /// same endings: DoitEtrePosterieure/Anterieure/ComprisEntre for DateApplication, and the
        /// Millesime equivalents. Each run is followed by the mandatory and end-before-start keys.
        /// </summary>
        public static class DateApplication
        {
            public static readonly string DateApplicationDoitEtrePosterieure = @"ApplicationParametree.Commun.MessageDateApplication.DateApplicationDoitEtrePosterieure";
            public static readonly string DateApplicationDoitEtreAnterieure = @"ApplicationParametree.Commun.MessageDateApplication.DateApplicationDoitEtreAnterieure";
            public static readonly string DateApplicationDoitEtreComprisEntre = @"ApplicationParametree.Commun.MessageDateApplication.DateApplicationDoitEtreComprisEntre";
            public static readonly string DateMillesimeDoitEtrePosterieur = @"ApplicationParametree.Commun.MessageDateApplication.DateMillesimeDoitEtrePosterieur";
            public static readonly string DateMillesimeDoitEtreAnterieur = @"ApplicationParametree.Commun.MessageDateApplication.DateMillesimeDoitEtreAnterieur";
            public static readonly string DateMillesimeDoitEtreComprisEntre = @"ApplicationParametree.Commun.MessageDateApplication.DateMillesimeDoitEtreComprisEntre";
            public static readonly string DateApplicationObligatoire = @"ApplicationParametree.Commun.MessageDateApplication.DateApplicationObligatoire";
            public static readonly string MillesimeObligatoire = @"ApplicationParametree.Commun.MessageDateApplication.MillesimeObligatoire";
            public static readonly string DateFinAnterieureDateDebut = @"ApplicationParametree.Commun.MessageDateApplication.DateFinAnterieureDateDebut";
            public static readonly string DateFinAnterieureDateDebutEnCours = @"ApplicationParametree.Commun.MessageDateApplication.DateFinAnterieureDateDebutEnCours";
        }

        /// <summary>
        /// The group here is MessagesParseur, with a plural Messages, whereas the general group is
        /// MessageGeneraux. Group names are not uniform, so a key typed by hand must match the
        /// existing spelling exactly.
        /// </summary>
        public static class Parseur
        {
            public static readonly string CommentaireIncorrect = @"ApplicationParametree.Commun.MessagesParseur.CommentaireIncorrect";
            public static readonly string ErreurInterne = @"ApplicationParametree.Commun.MessagesParseur.ErreurInterne";
            public static readonly string GrammaireNonChargee = @"ApplicationParametree.Commun.MessagesParseur.GrammaireNonChargee";
            public static readonly string ErreurSyntaxe = @"ApplicationParametree.Commun.MessagesParseur.ErreurSyntaxe";
            public static readonly string MotCleInconnu = @"ApplicationParametree.Commun.MessagesParseur.MotCleInconnu";
            public static readonly string EvaluationImpossible = @"ApplicationParametree.Commun.MessagesParseur.EvaluationImpossible";
            public static readonly string IncoherenceOperandes = @"ApplicationParametree.Commun.MessagesParseur.IncoherenceOperandes";
            public static readonly string IncoherenceOperandesAttendue = @"ApplicationParametree.Commun.MessagesParseur.IncoherenceOperandesAttendue";
            public static readonly string IncoherenceTypeRetour = @"ApplicationParametree.Commun.MessagesParseur.IncoherenceTypeRetour";
            public static readonly string IncoherenceTypeRetourPuissanceMonetaire = @"ApplicationParametree.Commun.MessagesParseur.IncoherenceTypeRetourPuissanceMonetaire";
            public static readonly string DonneeSaisieOuCalculeeInexistante = @"ApplicationParametree.Commun.MessagesParseur.DonneeSaisieOuCalculeeInexistante";
            public static readonly string DonneeSaisieOuCalculeeObsolete = @"ApplicationParametree.Commun.MessagesParseur.DonneeSaisieOuCalculeeObsolete";
            public static readonly string ReferenceCirculaire = @"ApplicationParametree.Commun.MessagesParseur.ReferenceCirculaire";
            public static readonly string CodeRelationInexistant = @"ApplicationParametree.Commun.MessagesParseur.CodeRelationInexistant";
            public static readonly string DonneeFormuleNonValorisee = @"ApplicationParametree.Commun.MessagesParseur.DonneeFormuleNonValorisee";
            public static readonly string DateInvalide = @"ApplicationParametree.Commun.MessagesParseur.DateInvalide";
            public static readonly string ErreurThisAvecPeriode = @"ApplicationParametree.Commun.MessagesParseur.ErreurThisAvecPeriode";
            public static readonly string ErreurThisAvecCritere = @"ApplicationParametree.Commun.MessagesParseur.ErreurThisAvecCritere";
            public static readonly string ErreurThisAvecPrefixe = @"ApplicationParametree.Commun.MessagesParseur.ErreurThisAvecPrefixe";
            public static readonly string ErreurThisHorsClasse = @"ApplicationParametree.Commun.MessagesParseur.ErreurThisHorsClasse";
            public static readonly string ErreurCompilationNonIdentifiable = @"ApplicationParametree.Commun.MessagesParseur.ErreurCompilationNonIdentifiable";
            public static readonly string ClasseMetierInexistante = @"ApplicationParametree.Commun.MessagesParseur.ClasseMetierInexistante";
            public static readonly string CritereSelectionCumulSurEnfantIncorrect = @"ApplicationParametree.Commun.MessagesParseur.CritereSelectionCumulSurEnfantIncorrect";
            public static readonly string ConvertionDateImpossible = @"ApplicationParametree.Commun.MessagesParseur.ConvertionDateImpossible";
            public static readonly string ErreurPeriodeRelativeSurNuple = @"ApplicationParametree.Commun.MessagesParseur.ErreurPeriodeRelativeSurNuple";
            public static readonly string ErreurCritereSurNuple = @"ApplicationParametree.Commun.MessagesParseur.ErreurCritereSurNuple";
            public static readonly string DivisionParZero = @"ApplicationParametree.Commun.MessagesParseur.DivisionParZero";
            public static readonly string TypeSimpleRetourFormule = @"ApplicationParametree.Commun.MessagesParseur.TypeSimpleRetourFormule";
            public static readonly string CritereNonBooleen = @"ApplicationParametree.Commun.MessagesParseur.CritereNonBooleen";
            public static readonly string TypeClasseOuNupleAttendu = @"ApplicationParametree.Commun.MessagesParseur.TypeClasseOuNupleAttendu";
            public static readonly string TypeRetourInstanceNuple = @"ApplicationParametree.Commun.MessagesParseur.TypeRetourInstanceNuple";
            public static readonly string CriterePasAssezDiscriminent = @"ApplicationParametree.Commun.MessagesParseur.CriterePasAssezDiscriminent";
            public static readonly string ErreurValeurForcee = @"ApplicationParametree.Commun.MessagesParseur.ErreurValeurForcee";
            public static readonly string ParcoursRelationFiltreeInverseInterdit = @"ApplicationParametree.Commun.MessagesParseur.ParcoursRelationFiltreeInverseInterdit";
            /// <summary>
            /// There are four Ambiguite keys, one per kind of element: Classe, Nuple, Relation and
            /// Donnee. Each is a separate string in MessagesParseur.
            /// </summary>
            public static readonly string AmbiguiteClasse = @"ApplicationParametree.Commun.MessagesParseur.AmbiguiteClasse";
            public static readonly string AmbiguiteNuple = @"ApplicationParametree.Commun.MessagesParseur.AmbiguiteNuple";
            public static readonly string AmbiguiteRelation = @"ApplicationParametree.Commun.MessagesParseur.AmbiguiteRelation";
            public static readonly string AmbiguiteDonnee = @"ApplicationParametree.Commun.MessagesParseur.AmbiguiteDonnee";
            public static readonly string ErreurDecimal = @"ApplicationParametree.Commun.MessagesParseur.ErreurDecimal";

            /// <summary>
            /// Unlike the rest of Parseur, this key is in Administrer.ClasseMetierAdministrerForm.
            /// It is separated from the MessagesParseur keys above by a blank line.
            /// ErreurFormuleRemplacerJoker below returns to MessagesParseur.
            /// </summary>
            public static readonly string FormuleDeSuppressionInstanceMappee = @"ApplicationParametree.Administrer.ClasseMetierAdministrerForm.FormuleDeSuppressionInstanceMappee";
            public static readonly string ErreurFormuleRemplacerJoker = @"ApplicationParametree.Commun.MessagesParseur.ErreurFormuleRemplacerJoker";
        }

        /// <summary>
        /// This is the first class keyed under the Exploiter area, in AfficheurArbreForm. The four
        /// ContexteXManquant keys (Dossier, Exercice, PeriodeDecl, PeriodeTrav) are separate
        /// entries, so the caller chooses the one that matches the missing context part.
        /// </summary>
        public static class Arbre
        {
            public static readonly string ContexteDossierManquant = @"ApplicationParametree.Exploiter.AfficheurArbreForm.ContexteDossierManquant";
            public static readonly string ContexteExerciceManquant = @"ApplicationParametree.Exploiter.AfficheurArbreForm.ContexteExerciceManquant";
            public static readonly string ContextePeriodeDeclManquant = @"ApplicationParametree.Exploiter.AfficheurArbreForm.ContextePeriodeDeclManquant";
            public static readonly string ContextePeriodeTravManquant = @"ApplicationParametree.Exploiter.AfficheurArbreForm.ContextePeriodeTravManquant";
            public static readonly string AffichageEcranImpossible = @"ApplicationParametree.Exploiter.AfficheurArbreForm.AffichageEcranImpossible";
            public static readonly string ArbreInexistant = @"ApplicationParametree.Exploiter.AfficheurArbreForm.ArbreInexistant";
            public static readonly string IdentifiantEcranInvalid = @"ApplicationParametree.Exploiter.AfficheurArbreForm.IdentifiantEcranInvalid";
            public static readonly string AucunArbrePourIdentifiantMenu = @"ApplicationParametree.Exploiter.AfficheurArbreForm.AucunArbrePourIdentifiantMenu";
            public static readonly string ErreurAffichageEcran = @"ApplicationParametree.Exploiter.AfficheurArbreForm.ErreurAffichageEcran";
            public static readonly string ArbreNonUtilisableContexteCourant = @"ApplicationParametree.Exploiter.AfficheurArbreForm.ArbreNonUtilisableContexteCourant";
        }

        /// <summary>
        /// Despite the class name, these keys come from ClasserListeForm. Its
        /// NomDoitCommencerParLettre maps to NomCategorieDoitCommencerParLettre.
        /// </summary>
        public static class ValoriserListe
        {
            public static readonly string CategorieNomDejaUtilise = @"ApplicationParametree.Administrer.ClasserListeForm.CategorieNomDejaUtilise";
            public static readonly string NomDoitCommencerParLettre = @"ApplicationParametree.Administrer.ClasserListeForm.NomCategorieDoitCommencerParLettre";
            public static readonly string CategorieDuMemeProcessus = @"ApplicationParametree.Administrer.ClasserListeForm.CategorieDuMemeProcessus";
        }

        /// <summary>
        /// Apart from the one key documented below, all keys here are in
        /// Administrer.MessageVersion. VersionMajeureObligatoire maps to
        /// VersionMajeurDesignationObligatoire, so field and key wording differ here too.
        /// </summary>
        public static class VersionParametrage
        {
            public static readonly string VersionExisteDeja = @"ApplicationParametree.Administrer.MessageVersion.VersionExisteDeja";
            public static readonly string VersionMajeureObligatoire = @"ApplicationParametree.Administrer.MessageVersion.VersionMajeurDesignationObligatoire";
            public static readonly string ElementAEmbarquerNonTraite = @"ApplicationParametree.Administrer.MessageVersion.ElementAEmbarquerNonTraite";
            public static readonly string DomaineDestinataireObligatoire = @"ApplicationParametree.Administrer.MessageVersion.DomaineDestinataireObligatoire";
            public static readonly string CoherenceNumerotation = @"ApplicationParametree.Administrer.MessageVersion.CoherenceNumerotation";
            /// <summary>
            /// Nine Information…NonPresente keys follow: Package, PerimetreCreateur,
            /// ListePerimetre, ListeConteneur, VersionSchemaBase, VersionApplication,
            /// VersionParametrage, ListeElementVersion and ListeElementContenuVersion. Each is its
            /// own string.
            /// </summary>
            public static readonly string InformationPackageNonPresente = @"ApplicationParametree.Administrer.MessageVersion.InformationPackageNonPresente";
            public static readonly string InformationPerimetreCreateurNonPresente = @"ApplicationParametree.Administrer.MessageVersion.InformationPerimetreCreateurNonPresente";
            public static readonly string InformationListePerimetreNonPresente = @"ApplicationParametree.Administrer.MessageVersion.InformationListePerimetreNonPresente";
            public static readonly string InformationListeConteneurNonPresente = @"ApplicationParametree.Administrer.MessageVersion.InformationListeConteneurNonPresente";
            public static readonly string InformationVersionSchemaBaseNonPresente = @"ApplicationParametree.Administrer.MessageVersion.InformationVersionSchemaBaseNonPresente";
            public static readonly string InformationVersionApplicationNonPresente = @"ApplicationParametree.Administrer.MessageVersion.InformationVersionApplicationNonPresente";
            public static readonly string InformationVersionParametrageNonPresente = @"ApplicationParametree.Administrer.MessageVersion.InformationVersionParametrageNonPresente";
            public static readonly string InformationListeElementVersionNonPresente = @"ApplicationParametree.Administrer.MessageVersion.InformationListeElementVersionNonPresente";
            public static readonly string InformationListeElementContenuVersionNonPresente = @"ApplicationParametree.Administrer.MessageVersion.InformationListeElementContenuVersionNonPresente";
            public static readonly string CheminInexistant = @"ApplicationParametree.Administrer.MessageVersion.CheminInexistant";
            public static readonly string AppropriationImpossibleLivraisonExistante = @"ApplicationParametree.Administrer.MessageVersion.AppropriationImpossibleLivraisonExistante";
            public static readonly string AppropriationImpossibleDomaineNonDest = @"ApplicationParametree.Administrer.MessageVersion.AppropriationImpossibleDomaineNonDest";
            public static readonly string AppropriationImpossibleDomaineNonProp = @"ApplicationParametree.Administrer.MessageVersion.AppropriationImpossibleDomaineNonProp";
            /// <summary>
            /// There are four InstallationNonAutorisee keys. ErreurIntegrationPackage sits between
            /// the third and fourth, so the run is not contiguous when read by line.
            /// </summary>
            public static readonly string InstallationNonAutoriseeVersionDejaEnPlace = @"ApplicationParametree.Administrer.MessageVersion.InstallationNonAutoriseeVersionDejaEnPlace";
            public static readonly string InstallationNonAutoriseeVersionBinaireNonCompatible = @"ApplicationParametree.Administrer.MessageVersion.InstallationNonAutoriseeVersionBinaireNonCompatible";
            public static readonly string InstallationNonAutoriseeVersionMajeurNonPresente = @"ApplicationParametree.Administrer.MessageVersion.InstallationNonAutoriseeVersionMajeurNonPresente";
            public static readonly string ErreurIntegrationPackage = @"ApplicationParametree.Administrer.MessageVersion.ErreurIntegrationPackage";
            public static readonly string InstallationNonAutoriseeVersionMajeurEnErreur = @"ApplicationParametree.Administrer.MessageVersion.InstallationNonAutoriseeVersionMajeurEnErreur";
            public static readonly string VersionPrecedenteInexistante = @"ApplicationParametree.Administrer.MessageVersion.VersionPrecedenteInexistante";
            public static readonly string ErreurChargementFichierParametrage = @"ApplicationParametree.Administrer.MessageVersion.ErreurChargementFichierParametrage";
            public static readonly string CoherenceVersionBellatro = @"ApplicationParametree.Administrer.MessageVersion.CoherenceVersionBellatro";
            public static readonly string IntegrationPackageImpossibleCauseVersionOrigine = @"ApplicationParametree.Administrer.MessageVersion.IntegrationPackageImpossibleCauseVersionOrigine";
            public static readonly string VersionEnCompositionDejaPresente = @"ApplicationParametree.Administrer.MessageVersion.VersionEnCompositionDejaPresente";
            public static readonly string LibelleErreurModificationProcessus = @"ApplicationParametree.Administrer.MessageVersion.LibelleErreurModificationProcessus";
            public static readonly string ElementContenuVersionNonComparable = @"ApplicationParametree.Administrer.MessageVersion.ElementContenuVersionNonComparable";
            public static readonly string PackageInterditSurVersionArchivee = @"ApplicationParametree.Administrer.MessageVersion.PackageInterditSurVersionArchivee";
            public static readonly string StatutsIncoherentsPourPackage = @"ApplicationParametree.Administrer.MessageVersion.StatutsIncoherentsPourPackage";
            public static readonly string ErreurMoulinetteIEF = @"ApplicationParametree.Administrer.MessageVersion.ErreurMoulinetteIEF";
            /// <summary>
            /// This key comes from the Exploiter.MessageBramerioEchange group, not
            /// Administrer.MessageVersion like the rest of this class. It shares that group with
            /// IntegrationDonneesParametrees.
            /// </summary>
            public static readonly string VersionParametrageSourceIncompatible = @"ApplicationParametree.Exploiter.MessageBramerioEchange.VersionParametrageSourceIncompatible";
            public static readonly string VersionDeTestStdNonDeployable = @"ApplicationParametree.Administrer.MessageVersion.VersionDeTestStdNonDeployable";
            public static readonly string VersionDeTestDomNonDeployable = @"ApplicationParametree.Administrer.MessageVersion.VersionDeTestDomNonDeployable";
            public static readonly string ActivationImpossibleVersionActivePlusRecente = @"ApplicationParametree.Administrer.MessageVersion.ActivationImpossibleVersionActivePlusRecente";
            public static readonly string VersionArchiveeSurBaseCible = @"ApplicationParametree.Administrer.MessageVersion.VersionArchiveeSurBaseCible";
            public static readonly string NumeroVersionTropFaible = @"ApplicationParametree.Administrer.MessageVersion.NumeroVersionTropFaible";


        }

        /// <summary>
        /// Keys here are in Commun.MessagesDonneesCles. A blank line splits two runs: the first six
        /// keys, then five that end in EnBase or contain it. Singleton, Absolu, Cardinalite and
        /// Relatif each appear once in each run. DoublonEnBaseRemplacement has no counterpart in
        /// the first run.
        /// </summary>
        public static class DonneeCle
        {
            public static readonly string DonneesClesObligatoires = @"ApplicationParametree.Commun.MessagesDonneesCles.DonneesClesObligatoires";
            public static readonly string DonneesClesUniques = @"ApplicationParametree.Commun.MessagesDonneesCles.DonneesClesUniques";
            public static readonly string SingletonUnique = @"ApplicationParametree.Commun.MessagesDonneesCles.SingletonUnique";
            public static readonly string CreationDoublonAbsoluInterdit = @"ApplicationParametree.Commun.MessagesDonneesCles.CreationDoublonAbsoluInterdit";
            public static readonly string CardinaliteNonRespectee = @"ApplicationParametree.Commun.MessagesDonneesCles.CardinaliteNonRespectee";
            public static readonly string CreationDoublonRelatifInterdit = @"ApplicationParametree.Commun.MessagesDonneesCles.CreationDoublonRelatifInterdit";

            public static readonly string DoublonEnBaseRemplacement = @"ApplicationParametree.Commun.MessagesDonneesCles.DoublonEnBaseRemplacement";
            public static readonly string DoublonSingletonEnBase = @"ApplicationParametree.Commun.MessagesDonneesCles.DoublonSingletonEnBase";
            public static readonly string DoublonAbsoluEnBase = @"ApplicationParametree.Commun.MessagesDonneesCles.DoublonAbsoluEnBase";
            public static readonly string DoublonCardinaliteEnBase = @"ApplicationParametree.Commun.MessagesDonneesCles.DoublonCardinaliteEnBase";
            public static readonly string DoublonRelatifEnBase = @"ApplicationParametree.Commun.MessagesDonneesCles.DoublonRelatifEnBase";
        }

        /// <summary>
        /// These two keys use Commun.MessageGeneraux, the same group as ErreursCommunes and
        /// ErreursSQL.
        /// </summary>
        public static class Instances
        {
            public static readonly string InstanceNonTrouvee = @"ApplicationParametree.Commun.MessageGeneraux.InstanceNonTrouvee";
            public static readonly string InstanceClasseMetierNonPersistable = @"ApplicationParametree.Commun.MessageGeneraux.InstanceClasseMetierNonPersistable";
        }

        /// <summary>
        /// The three keys use two groups. FigerProcessusManuelInterdit and ProcessusNonTrouve are
        /// in Commun.MessageProcessus; EcritureSurDonneeFigee is in Commun.MessageFigerDonnee.
        /// </summary>
        public static class FigerDonnee
        {
            public static readonly string FigerProcessusManuelInterdit = @"ApplicationParametree.Commun.MessageProcessus.FigerProcessusManuelInterdit";
            public static readonly string ProcessusNonTrouve = @"ApplicationParametree.Commun.MessageProcessus.ProcessusNonTrouve";
            public static readonly string EcritureSurDonneeFigee = @"ApplicationParametree.Commun.MessageFigerDonnee.EcritureSurDonneeFigee";
        }

        /// <summary>
        /// Keys here are in Exploiter.MessageEcranParametre. AutoInstanciation's two
        /// ParametrageClasseMetier…NonTrouve keys also use this group.
        /// </summary>
        public static class EcranParametre
        {
            public static readonly string RegleValidationEcranIncorrecte = @"ApplicationParametree.Exploiter.MessageEcranParametre.RegleValidationEcranIncorrecte";
            public static readonly string RegleValidationInstanceIncorrecte = @"ApplicationParametree.Exploiter.MessageEcranParametre.RegleValidationInstanceIncorrecte";
            public static readonly string ClasseMaitreNonTrouvee = @"ApplicationParametree.Exploiter.MessageEcranParametre.ClasseMaitreNonTrouvee";
            public static readonly string DefinitionClasseNonTrouvee = @"ApplicationParametree.Exploiter.MessageEcranParametre.DefinitionClasseNonTrouvee";
            public static readonly string CachesNonConcordants = @"ApplicationParametree.Exploiter.MessageEcranParametre.CachesNonConcordants";
            public static readonly string DefinitionDonneeNonTrouvee = @"ApplicationParametree.Exploiter.MessageEcranParametre.DefinitionDonneeNonTrouvee";
            public static readonly string ProcessusClasseNonTrouve = @"ApplicationParametree.Exploiter.MessageEcranParametre.ProcessusClasseNonTrouve";
        }

        /// <summary>
        /// Most keys use AutoInstanciationAdministrerForm. There are paired Declenchee and
        /// Declencheuse keys for NonModifiableSiLivre and ChangeEntreParam, which differ only in
        /// that word.
        /// </summary>
        public static class AutoInstanciation
        {
            public static readonly string ClasseMetierDeclencheeNonModifiableSiLivre = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.ClasseMetierDeclencheeNonModifiableSiLivre";
            public static readonly string ClasseMetierDeclencheeChangeEntreParam = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.ClasseMetierDeclencheeChangeEntreParam";
            public static readonly string FormuleCheminIncorrecteClasse = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleCheminIncorrecteClasse";
            public static readonly string FormuleCheminIncorrecteCritere = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleCheminIncorrecteCritere";
            public static readonly string FormuleCheminIncorrecteTypeNoeud = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleCheminIncorrecteTypeNoeud";
            public static readonly string FormuleConditionIncorrecte = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleConditionIncorrecte";
            public static readonly string IncoherenceSourceCible = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.IncoherenceSourceCible";
            public static readonly string ClasseMetierDeclencheuseNonModifiableSiLivre = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.ClasseMetierDeclencheuseNonModifiableSiLivre";
            public static readonly string ClasseMetierDeclencheuseChangeEntreParam = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.ClasseMetierDeclencheuseChangeEntreParam";
            public static readonly string FormuleCheminNonValide = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleCheminNonValide";
            public static readonly string FormuleConditionNonValide = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleConditionNonValide";
            public static readonly string ClasseMetierCibleNonDefinie = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.ClasseMetierCibleNonDefinie";
            public static readonly string FormuleCheminSansParent = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleCheminSansParent";
            public static readonly string ClasseMetierCibleSansParentObligatoire = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.ClasseMetierCibleSansParentObligatoire";
            public static readonly string FormuleCheminIncorrecteRelationInverse = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleCheminIncorrecteRelationInverse";
            public static readonly string DateDebutObligatoireAPartirSecondeLigne = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.DateDebutObligatoireAPartirSecondeLigne";
            /// <summary>
            /// These two keys leave the AutoInstanciation form group for
            /// Exploiter.MessageEcranParametre, the group EcranParametre uses.
            /// </summary>
            public static readonly string ParametrageClasseMetierDeclencheeNonTrouve = @"ApplicationParametree.Exploiter.MessageEcranParametre.ParametrageClasseMetierDeclencheeNonTrouve";
            public static readonly string ParametrageClasseMetierDeclencheuseNonTrouve = @"ApplicationParametree.Exploiter.MessageEcranParametre.ParametrageClasseMetierDeclencheuseNonTrouve";
            public static readonly string ClasseMetierCibleContexteOuDPCheminSansParent = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.ClasseMetierCibleContexteOuDPCheminSansParent";
            public static readonly string FormuleConditionNonValidePourSingleton = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleConditionNonValidePourSingleton";
            public static readonly string FormuleCheminIncorrecteRelationFiltree = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleCheminIncorrecteRelationFiltree";
            public static readonly string FormuleConditionNiContexteNiDP = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleConditionNiContexteNiDP";
            public static readonly string FormuleConditionNonValidePourContexteOuDP = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.FormuleConditionNonValidePourContexteOuDP";
            public static readonly string ClasseMetierDeclencheeEtalonInterdit = @"ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.ClasseMetierDeclencheeEtalonInterdit";


        }

        public static class NupleAffichage
        {
            public static readonly string ModificationClasseOuNuple = @"ApplicationParametree.Administrer.NupleAffichageForm.ModificationClasseOuNuple";
            public static readonly string AffichageParDefautExisteDeja = @"ApplicationParametree.Administrer.NupleAffichageForm.AffichageParDefautExisteDeja";
            public static readonly string PlusieursTypeclasseOuNupleRetour = @"ApplicationParametree.Administrer.NupleAffichageForm.PlusieursTypeclasseOuNupleRetour";
            public static readonly string AffichageParDefautInterdit = @"ApplicationParametree.Administrer.NupleAffichageForm.AffichageParDefautInterdit";
        }
        /// <summary>
        /// This is the only key under the Lanceur area. The field is CreationContexte, but the key
        /// ends in ErreurContexte within LanceurApplicationParametreeForm.
        /// </summary>
        public static class Contexte
        {
            public static readonly string CreationContexte = @"ApplicationParametree.Lanceur.LanceurApplicationParametreeForm.ErreurContexte";
        }

        /// <summary>
        /// Keys from the Exploiter.MessageBramerioEchange group.
        /// VersionParametrage.VersionParametrageSourceIncompatible also uses this group.
        /// </summary>
        public static class IntegrationDonneesParametrees
        {
            public static readonly string ErreurIntegrationDossier = @"ApplicationParametree.Exploiter.MessageBramerioEchange.ErreurIntegrationDossier";
            public static readonly string FournisseurValeursNonTrouve = @"ApplicationParametree.Exploiter.MessageBramerioEchange.FournisseurValeursNonTrouve";

        }
        /// <summary>
        /// These keys are written as ordinary quoted literals instead of verbatim @ literals. None
        /// contains a backslash or quote, so the stored text is the same either way.
        /// </summary>
        public static class Exploitation
        {
            public static readonly string ErreurDonneeDeFormuleNonModifiable = "ApplicationParametree.Exploiter.MessageExploitation.ErreurDonneeDeFormuleNonModifiable";
            public static readonly string FormuleNeDesignePasUneClasse = "ApplicationParametree.Exploiter.MessageExploitation.FormuleNeDesignePasUneClasse";
            public static readonly string InitialisationNupleImpossible = "ApplicationParametree.Exploiter.MessageExploitation.InitialisationNupleImpossible";
            public static readonly string InitialisationClasseAvecParentObligatoire = "ApplicationParametree.Exploiter.MessageExploitation.InitialisationClasseAvecParentObligatoire";
            public static readonly string PeriodiciteClasseDifferenteAttendu = "ApplicationParametree.Exploiter.MessageExploitation.PeriodiciteClasseDifferenteAttendu";
            public static readonly string ExpressionPasAssezDiscriminante = "ApplicationParametree.Exploiter.MessageExploitation.ExpressionPasAssezDiscriminante";
            public static readonly string NonCorrespondanceListeAValoriserListeValeur = "ApplicationParametree.Exploiter.MessageExploitation.NonCorrespondanceListeAValoriserListeValeur";
            /// <summary>
            /// Unlike every other field, this stores whatever
            /// Lanlavik.ApplicationResources.Instance.GetString returns for the key, not the key
            /// itself. The call runs once, when Exploitation's static fields are initialized, and
            /// its result is kept. Callers that pass this field to a lookup expecting a key get a
            /// different string than from its siblings. If the call throws, the runtime raises
            /// TypeInitializationException, and every field of Exploitation becomes unusable for
            /// the rest of the process.
            /// </summary>
            public static readonly string AccesAuProcessusImpossible = Lanlavik.ApplicationResources.Instance.GetString("ApplicationParametree.Exploiter.MessageExploitation.AccesAuProcessusImpossible");
        }
    }
}
