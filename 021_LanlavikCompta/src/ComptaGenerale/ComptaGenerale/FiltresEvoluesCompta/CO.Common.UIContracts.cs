namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieDonneeParametreeForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieDonneeParametreeFormProxy : Lanlavik.Windows.UIFormProxy<SaisieDonneeParametreeFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SaisieDonneeParametreeForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieDonneeParametreeFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.SaisieDonneeParam" +
                        "etreeForm")
        {
        }
        
        /// <summary>
        /// Appel de la méthode distante OuvrirModale.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public string OuvrirModale()
        {
            object[] inParams = new object[0];
            string result = ((string)(this.InvokeFunction("OuvrirModale", inParams)));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieFiltreEvolueComptaForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SaisieFiltreEvolueComptaFormProxy : Lanlavik.Windows.UIFormProxy<SaisieFiltreEvolueComptaFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SaisieFiltreEvolueComptaForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SaisieFiltreEvolueComptaFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.SaisieFiltreEvolueComp" +
                        "taForm")
        {
        }
        
        /// <summary>
        /// Appel de la méthode distante ShowDialogAvecContexte.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public Lanlavik.Windows.DialogResult ShowDialogAvecContexte(object contexteInformationFiltreEvolueCompta, out FiltreEvolueCompta saisieUtilisateur)
        {
            saisieUtilisateur = null;
            object[] inParams = new object[2];
            inParams[0] = contexteInformationFiltreEvolueCompta;
            inParams[1] = saisieUtilisateur;
            Lanlavik.Windows.DialogResult result = ((Lanlavik.Windows.DialogResult)(this.InvokeFunction("ShowDialogAvecContexte", inParams)));
            saisieUtilisateur = ((FiltreEvolueCompta)(inParams[1]));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue DoublonEcritureForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class DoublonEcritureFormProxy : Lanlavik.Windows.UIFormProxy<DoublonEcritureFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue DoublonEcritureForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public DoublonEcritureFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.DoublonEcritureForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue NombreEcritureDoublonForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class NombreEcritureDoublonFormProxy : Lanlavik.Windows.UIFormProxy<NombreEcritureDoublonFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue NombreEcritureDoublonForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public NombreEcritureDoublonFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.NombreEcritureDoublonForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieEcrituresPeriodiquesForm.
    /// </summary>
    public class SaisieEcrituresPeriodiquesFormProxy : Lanlavik.Windows.UIFormProxy<SaisieEcrituresPeriodiquesFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SaisieEcrituresPeriodiquesForm.
        /// </summary>
        public SaisieEcrituresPeriodiquesFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresPeriodiquesFo" +
                        "rm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue StatistiquesEcritureForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class StatistiquesEcritureFormProxy : Lanlavik.Windows.UIFormProxy<StatistiquesEcritureFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue StatistiquesEcritureForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public StatistiquesEcritureFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm")
        {
        }
        
        /// <summary>
        /// Appel de la méthode distante OuvrirModale.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void OuvrirModale()
        {
            object[] inParams = new object[0];
            this.InvokeFunction("OuvrirModale", inParams);
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SuppressionEcrituresForm.
    /// </summary>
    public class SuppressionEcrituresFormProxy : Lanlavik.Windows.UIFormProxy<SuppressionEcrituresFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SuppressionEcrituresForm.
        /// </summary>
        public SuppressionEcrituresFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SuppressionEcrituresForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue ConsultationCptCommentaire.
    /// </summary>
    public class ConsultationCptCommentaireProxy : Lanlavik.Windows.UIFormProxy<ConsultationCptCommentaireProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue ConsultationCptCommentaire.
        /// </summary>
        public ConsultationCptCommentaireProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ConsultationCptCommentaire")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue CreationEcritureModeleForm.
    /// </summary>
    public class CreationEcritureModeleFormProxy : Lanlavik.Windows.UIFormProxy<CreationEcritureModeleFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue CreationEcritureModeleForm.
        /// </summary>
        public CreationEcritureModeleFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CreationEcritureModeleForm")
        {
        }

        /// <summary>
        /// Appel de la méthode distante AfficherModale.
        /// </summary>
        public EcritureModeleDescription AfficherModale(EcritureModele ecritureLiee, bool ajoutDepuisSaisie)
        {
            object[] inParams = new object[2];
            inParams[0] = ecritureLiee;
            inParams[1] = ajoutDepuisSaisie;
            EcritureModeleDescription result = ((EcritureModeleDescription)(this.InvokeFunction("AfficherModale", inParams)));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieAffectationRgltLettrageForm.
    /// </summary>
    public class SaisieAffectationRgltLettrageFormProxy : Lanlavik.Windows.UIFormProxy<SaisieAffectationRgltLettrageFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieAffectationRgltLettrageForm.
        /// </summary>
        public SaisieAffectationRgltLettrageFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage" +
                        "Form")
        {
        }

        /// <summary>
        /// Appel de la méthode distante ShowModal.
        /// </summary>
        public MvtInfosLettrage ShowModal(ParamRgltLettrage param)
        {
            object[] inParams = new object[1];
            inParams[0] = param;
            MvtInfosLettrage result = ((MvtInfosLettrage)(this.InvokeFunction("ShowModal", inParams)));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieDatePieceDuplicationForm.
    /// </summary>
    public class SaisieDatePieceDuplicationFormProxy : Lanlavik.Windows.UIFormProxy<SaisieDatePieceDuplicationFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SaisieDatePieceDuplicationForm.
        /// </summary>
        public SaisieDatePieceDuplicationFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieDatePieceDuplicationForm" +
                        "")
        {
        }
        
        /// <summary>
        /// Appel de la méthode distante AfficherDialog.
        /// </summary>
        public Lanlavik.Windows.DialogResult AfficherDialog(System.DateTime datePieceIni, out System.Nullable<System.DateTime> datePiece)
        {
            datePiece = null;
            object[] inParams = new object[2];
            inParams[0] = datePieceIni;
            inParams[1] = datePiece;
            Lanlavik.Windows.DialogResult result = ((Lanlavik.Windows.DialogResult)(this.InvokeFunction("AfficherDialog", inParams)));
            datePiece = ((System.Nullable<System.DateTime>)(inParams[1]));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieEcheanceMouvementForm.
    /// </summary>
    public class SaisieEcheanceMouvementFormProxy : Lanlavik.Windows.UIFormProxy<SaisieEcheanceMouvementFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieEcheanceMouvementForm.
        /// </summary>
        public SaisieEcheanceMouvementFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcheanceMouvementForm")
        {
        }

        /// <summary>
        /// Appel de la méthode distante ShowModal.
        /// </summary>
        public Lanlavik.Windows.DialogResult ShowModal(ParamEcheanceMouvement param)
        {
            object[] inParams = new object[1];
            inParams[0] = param;
            Lanlavik.Windows.DialogResult result = ((Lanlavik.Windows.DialogResult)(this.InvokeFunction("ShowModal", inParams)));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieEcritureModeleForm.
    /// </summary>
    public class SaisieEcritureModeleFormProxy : Lanlavik.Windows.UIFormProxy<SaisieEcritureModeleFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieEcritureModeleForm.
        /// </summary>
        public SaisieEcritureModeleFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm")
        {
        }

        /// <summary>
        /// Appel de la méthode distante ShowSaisie.
        /// </summary>
        public void ShowSaisie(System.Guid modeleEcritureId)
        {
            object[] inParams = new object[1];
            inParams[0] = modeleEcritureId;
            this.InvokeFunction("ShowSaisie", inParams);
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieEcritureModeleForm.
    /// </summary>
    public class SaisieEcritureModeleModuleFormProxy : Lanlavik.Windows.UIFormProxy<SaisieEcritureModeleModuleFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieEcritureModeleForm.
        /// </summary>
        public SaisieEcritureModeleModuleFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleFor" +
                        "m")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieGenNoPieceReleveBancaireForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class SaisieGenNoPieceReleveBancaireFormProxy : Lanlavik.Windows.UIFormProxy<SaisieGenNoPieceReleveBancaireFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SaisieGenNoPieceReleveBancaireForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public SaisieGenNoPieceReleveBancaireFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieGenNoPieceReleveBancair" +
                        "eForm")
        {
        }
        
        /// <summary>
        /// Appel de la méthode distante AfficherModale.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public string AfficherModale(string valeurJournal)
        {
            object[] inParams = new object[1];
            inParams[0] = valeurJournal;
            string result = ((string)(this.InvokeFunction("AfficherModale", inParams)));
            return result;
        }
        
        /// <summary>
        /// Appel de la méthode distante UIFormProxyOpenerTest.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest()
        {
            object[] inParams = new object[0];
            Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.InvokeFunction("UIFormProxyOpenerTest", inParams)));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieImportManuelReleveBancaireForm.
    /// </summary>
    public class SaisieImportManuelReleveBancaireFormProxy : Lanlavik.Windows.UIFormProxy<SaisieImportManuelReleveBancaireFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieImportManuelReleveBancaireForm.
        /// </summary>
        public SaisieImportManuelReleveBancaireFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieImportManuelReleveBanca" +
                        "ireForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieMvtRepartitionForm.
    /// </summary>
    public class SaisieMvtRepartitionFormProxy : Lanlavik.Windows.UIFormProxy<SaisieMvtRepartitionFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieMvtRepartitionForm.
        /// </summary>
        public SaisieMvtRepartitionFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieMvtRepartitionForm")
        {
        }

        /// <summary>
        /// Appel de la méthode distante ShowModal.
        /// </summary>
        public MvtRepartitionMaitre ShowModal(ParamMvtRepartition param)
        {
            object[] inParams = new object[1];
            inParams[0] = param;
            MvtRepartitionMaitre result = ((MvtRepartitionMaitre)(this.InvokeFunction("ShowModal", inParams)));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieReleveBancaireEclaterOperationForm.
    /// </summary>
    public class SaisieReleveBancaireEclaterOperationFormProxy : Lanlavik.Windows.UIFormProxy<SaisieReleveBancaireEclaterOperationFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieReleveBancaireEclaterOperationForm.
        /// </summary>
        public SaisieReleveBancaireEclaterOperationFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEclaterO" +
                        "perationForm")
        {
        }

        /// <summary>
        /// Appel de la méthode distante AfficherModale.
        /// </summary>
        public System.Collections.Generic.List<EcriUiEclatementOpReleveBancaire> AfficherModale(ParamEcriUiEclatementOpReleveBancaire ecriUIEclatement)
        {
            object[] inParams = new object[1];
            inParams[0] = ecriUIEclatement;
            System.Collections.Generic.List<EcriUiEclatementOpReleveBancaire> result = ((System.Collections.Generic.List<EcriUiEclatementOpReleveBancaire>)(this.InvokeFunction("AfficherModale", inParams)));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieReleveBancaireEclaterOperationForm.
    /// </summary>
    public class SaisieReleveBancaireEclaterOperationFormFormProxy : Lanlavik.Windows.UIFormProxy<SaisieReleveBancaireEclaterOperationFormFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieReleveBancaireEclaterOperationForm.
        /// </summary>
        public SaisieReleveBancaireEclaterOperationFormFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEclaterO" +
                        "perationForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieReleveBancaireEpurationForm.
    /// </summary>
    public class SaisieReleveBancaireEpurationProxy : Lanlavik.Windows.UIFormProxy<SaisieReleveBancaireEpurationProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieReleveBancaireEpurationForm.
        /// </summary>
        public SaisieReleveBancaireEpurationProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpuration" +
                        "Form")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieReleveBancaireEpurationForm.
    /// </summary>
    public class SaisieReleveBancaireEpurationFormProxy : Lanlavik.Windows.UIFormProxy<SaisieReleveBancaireEpurationFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieReleveBancaireEpurationForm.
        /// </summary>
        public SaisieReleveBancaireEpurationFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEpuration" +
                        "Form")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieReleveBancaireForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class SaisieReleveBancaireFormProxy : Lanlavik.Windows.UIFormProxy<SaisieReleveBancaireFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SaisieReleveBancaireForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public SaisieReleveBancaireFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieReleveReconnaissance.
    /// </summary>
    public class SaisieReleveReconnaissanceProxy : Lanlavik.Windows.UIFormProxy<SaisieReleveReconnaissanceProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SaisieReleveReconnaissance.
        /// </summary>
        public SaisieReleveReconnaissanceProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveReconnaissance")
        {
        }
        
        /// <summary>
        /// Appel de la méthode distante AfficherReconnaissance.
        /// </summary>
        public bool AfficherReconnaissance(RecoReleveBancaireParams parametres)
        {
            object[] inParams = new object[1];
            inParams[0] = parametres;
            bool result = ((bool)(this.InvokeFunction("AfficherReconnaissance", inParams)));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieSurPieceForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieSurPieceFormProxy : Lanlavik.Windows.UIFormProxy<SaisieSurPieceFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SaisieSurPieceForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieSurPieceFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceForm")
        {
        }
        
        /// <summary>
        /// Appel de la méthode distante SaisieSurPieceFormTestOuverture.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public Lanlavik.Data.BusinessResult SaisieSurPieceFormTestOuverture()
        {
            object[] inParams = new object[0];
            Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.InvokeFunction("SaisieSurPieceFormTestOuverture", inParams)));
            return result;
        }
        
        /// <summary>
        /// Appel de la méthode distante UIFormProxyOpenerTest.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest()
        {
            object[] inParams = new object[0];
            Lanlavik.Data.BusinessResult result = ((Lanlavik.Data.BusinessResult)(this.InvokeFunction("UIFormProxyOpenerTest", inParams)));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieGenNoPieceReleveBancaireForm.
    /// </summary>
    public class GenNoPieceReleveBancaireControlProxy : Lanlavik.Windows.UIFormProxy<GenNoPieceReleveBancaireControlProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieGenNoPieceReleveBancaireForm.
        /// </summary>
        public GenNoPieceReleveBancaireControlProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieGenNoPieceReleveBan" +
                        "caireForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue EcritureModeleMasqueSaisie.
    /// </summary>
    public class EcritureModeleMasqueSaisieProxy : Lanlavik.Windows.UIFormProxy<EcritureModeleMasqueSaisieProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue EcritureModeleMasqueSaisie.
        /// </summary>
        public EcritureModeleMasqueSaisieProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele.EcritureMod" +
                        "eleMasqueSaisie")
        {
        }

        /// <summary>
        /// Appel de la méthode distante ObtenirValeur.
        /// </summary>
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture> ObtenirValeur()
        {
            object[] inParams = new object[0];
            System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture> result = ((System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture>)(this.InvokeFunction("ObtenirValeur", inParams)));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieEcrituresPrefDossierForm.
    /// </summary>
    public class SaisieEcrituresPrefDossierFormProxy : Lanlavik.Windows.UIFormProxy<SaisieEcrituresPrefDossierFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieEcrituresPrefDossierForm.
        /// </summary>
        public SaisieEcrituresPrefDossierFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.SaisieEcrituresPref" +
                        "DossierForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieEcrituresPrefUtilisateurForm.
    /// </summary>
    public class SaisieEcrituresPrefUtilisateurFormProxy : Lanlavik.Windows.UIFormProxy<SaisieEcrituresPrefUtilisateurFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieEcrituresPrefUtilisateurForm.
        /// </summary>
        public SaisieEcrituresPrefUtilisateurFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.SaisieEcrituresPref" +
                        "UtilisateurForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisiePrefReleveBancaireUtilisateurForm.
    /// </summary>
    public class SaisiePrefReleveBancaireUtilisateurFormProxy : Lanlavik.Windows.UIFormProxy<SaisiePrefReleveBancaireUtilisateurFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisiePrefReleveBancaireUtilisateurForm.
        /// </summary>
        public SaisiePrefReleveBancaireUtilisateurFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.SaisiePrefReleveBa" +
                        "ncaireUtilisateurForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisiePrefUtilisateurForm.
    /// </summary>
    public class SaisiePrefUtilisateurFormProxy : Lanlavik.Windows.UIFormProxy<SaisiePrefUtilisateurFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisiePrefUtilisateurForm.
        /// </summary>
        public SaisiePrefUtilisateurFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.SaisiePrefUtilisat" +
                        "eurForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue ChoixQualifiantMouvementForm.
    /// </summary>
    public class ChoixQualifiantMouvementFormProxy : Lanlavik.Windows.UIFormProxy<ChoixQualifiantMouvementFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue ChoixQualifiantMouvementForm.
        /// </summary>
        public ChoixQualifiantMouvementFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes.ChoixQualifiantMouvemen" +
                        "tForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue ConsultationTamponOperationReleveBancaireForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ConsultationTamponOperationReleveBancaireFormProxy : Lanlavik.Windows.UIFormProxy<ConsultationTamponOperationReleveBancaireFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue ConsultationTamponOperationReleveBancaireForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ConsultationTamponOperationReleveBancaireFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Consult" +
                        "ationTamponOperationReleveBancaireForm")
        {
        }
        
        /// <summary>
        /// Appel de la méthode distante OuvrirModaleConsultationOperationTampon.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public Lanlavik.Windows.DialogResult OuvrirModaleConsultationOperationTampon(System.Guid compteBancaireId, string numeroCompteBancaire, FiltreReleveBancaireTampon filtre)
        {
            object[] inParams = new object[3];
            inParams[0] = compteBancaireId;
            inParams[1] = numeroCompteBancaire;
            inParams[2] = filtre;
            Lanlavik.Windows.DialogResult result = ((Lanlavik.Windows.DialogResult)(this.InvokeFunction("OuvrirModaleConsultationOperationTampon", inParams)));
            return result;
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue ConsultationTamponReleveBancaireForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class ConsultationTamponReleveBancaireFormProxy : Lanlavik.Windows.UIFormProxy<ConsultationTamponReleveBancaireFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue ConsultationTamponReleveBancaireForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public ConsultationTamponReleveBancaireFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Consult" +
                        "ationTamponReleveBancaireForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue MigrationIsabanq.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class MigrationIsabanqProxy : Lanlavik.Windows.UIFormProxy<MigrationIsabanqProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue MigrationIsabanq.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public MigrationIsabanqProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.MigrationIsabanq")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieParamFournisseurReleveBancaireForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieParamFournisseurReleveBancaireFormProxy : Lanlavik.Windows.UIFormProxy<SaisieParamFournisseurReleveBancaireFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SaisieParamFournisseurReleveBancaireForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieParamFournisseurReleveBancaireFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournis" +
                        "seurReleveBancaireForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieParamLocalSynchroReleveBancaireForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieParamLocalSynchroReleveBancaireFormProxy : Lanlavik.Windows.UIFormProxy<SaisieParamLocalSynchroReleveBancaireFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SaisieParamLocalSynchroReleveBancaireForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieParamLocalSynchroReleveBancaireFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamLocalSy" +
                        "nchroReleveBancaireForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieParamRelevesBancairesForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieParamRelevesBancairesFormProxy : Lanlavik.Windows.UIFormProxy<SaisieParamRelevesBancairesFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue SaisieParamRelevesBancairesForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieParamRelevesBancairesFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamReleves" +
                        "BancairesForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieParamCompteSaisieAssisteeForm.
    /// </summary>
    public class ParamSaisieAssisteeCompteUIFormProxy : Lanlavik.Windows.UIFormProxy<ParamSaisieAssisteeCompteUIFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieParamCompteSaisieAssisteeForm.
        /// </summary>
        public ParamSaisieAssisteeCompteUIFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssisteeForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieParamJournauxSaisieAssisteeForm.
    /// </summary>
    public class ParamSaisieAssisteeJournauxUIFormProxy : Lanlavik.Windows.UIFormProxy<ParamSaisieAssisteeJournauxUIFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieParamJournauxSaisieAssisteeForm.
        /// </summary>
        public ParamSaisieAssisteeJournauxUIFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamJournauxSaisieAssiste" +
                        "eForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieParamCompteSaisieAssisteeForm.
    /// </summary>
    public class SaisieParamCompteSaisieAssisteeFormProxy : Lanlavik.Windows.UIFormProxy<SaisieParamCompteSaisieAssisteeFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieParamCompteSaisieAssisteeForm.
        /// </summary>
        public SaisieParamCompteSaisieAssisteeFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteS" +
                        "aisieAssisteeForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{

    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue SaisieParamJournauxSaisieAssisteeForm.
    /// </summary>
    public class SaisieParamJournauxSaisieAssisteeFormProxy : Lanlavik.Windows.UIFormProxy<SaisieParamJournauxSaisieAssisteeFormProxy>
    {

        /// <summary>
        /// Constructeur par défaut de la vue SaisieParamJournauxSaisieAssisteeForm.
        /// </summary>
        public SaisieParamJournauxSaisieAssisteeFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamJourna" +
                        "uxSaisieAssisteeForm")
        {
        }
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne
{
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Classe proxy de communication avec le composant CO.ComptaGenerale.UI permettant d'obtenir une référence sur la vue VisualisationDocumentEnLigneForm.
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
    public class VisualisationDocumentEnLigneFormProxy : Lanlavik.Windows.UIFormProxy<VisualisationDocumentEnLigneFormProxy>
    {
        
        /// <summary>
        /// Constructeur par défaut de la vue VisualisationDocumentEnLigneForm.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public VisualisationDocumentEnLigneFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.VisualisationDocumentEnLigne.Vi" +
                        "sualisationDocumentEnLigneForm")
        {
        }
        
        /// <summary>
        /// Appel de la méthode distante OuvrirVisualisationDocument.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "16.0.2.0")]
        public void OuvrirVisualisationDocument(ContexteVisualisationDocumentEnLigne contexte)
        {
            object[] inParams = new object[1];
            inParams[0] = contexte;
            this.InvokeFunction("OuvrirVisualisationDocument", inParams);
        }
    }
}
