/*
 * Hosts LivrerVersionsModule in a UI form. The constructor creates the module. Each parameter
 * change hands the incoming ParamLivrerVersion to Module.Initialiser. A proxy-opener test hook
 * flags the module so that it can initialise without parameters.
 */
using System;
using System.Linq.Expressions;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Prototype;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class LivrerVersionsForm : UIForm
    {
        public LivrerVersionsForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        private void InitializeModule()
        {
            Module = new LivrerVersionsModule();
            // The handler is attached in the constructor, so parameters sent at any later time
            // reach the module.
            PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(LivrerVersionsForm_PrepareParamChanged);
        }

        private void LivrerVersionsForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The "as" cast yields null for a parameter of any other type. Initialiser then throws
            // unless TestUiFormProxy was set.
            Module.Initialiser(e.Param as ParamLivrerVersion);
        }

        public LivrerVersionsModule Module
        {
            // Module is a typed view over InternalModule; the cast fails if InternalModule holds
            // another module type.
            get { return (LivrerVersionsModule) InternalModule; }
            set { InternalModule = value; }
        }

        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult ret = new BusinessResult();
            // Setting the flag before parameters arrive lets Initialiser build an empty
            // ParamLivrerVersion instead of throwing.
            Module.TestUiFormProxy = true;
            return ret;
        }
    }
}
