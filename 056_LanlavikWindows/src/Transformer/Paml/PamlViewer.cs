/*
 * A WPF user control that keeps PAML text in the PamlSource dependency property and, each time
 * that value changes, runs it through a lazily created PamlToXamlManager and stores the produced
 * XAML text in XamlResult. Templates and schemas registered on the viewer are passed on to that
 * same manager, so they affect every later transformation. The export methods write PamlSource,
 * XamlResult or SchemaContent to a file, optionally chosen in a save dialog. CheckSchema validates
 * the PAML against SchemaContent with its own schema set, separate from the manager's. The Tab key
 * handler inserts two spaces instead of moving focus.
 */
using System.Xml;
using System.IO;
using Lanlavik.Transformer.Base;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Microsoft.Win32;
using System.Windows.Input;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Schema;
using Lanlavik.Windows.Controls;
using Lanlavik.Transformer.Paml;

namespace Lanlavik.Windows.Transformer.Paml
{
    /**
     * Classe permettant d'afficher la vue en xaml à partir d'une source Paml.
     * Déclaration dans un xaml:
     * 
          <Paml:PamlViewer PamlSource="	<Paml>
										  <Values></Values>
        									<InputSettings></InputSettings>									
										    <Form>
											    <Input Label="AVANCEMENT" Path="ConvMethod" >
												    <water></water>
											    </Input>
											    <Input Label="SUPPLOT" Path="SupPlot" >
												    <water></water>
											    </Input>
										    </Form>
										</Paml>"
						Grid.Column="0" />
     */
     [Browsable(false)]
    public partial class PamlViewer : UserControl
    {
        public PamlViewer()
        {
            InitializeComponent();
            // Bindings declared without an explicit source then resolve against this control's own
            // properties.
            DataContext = this;
        }

        #region Properties
        /// <summary>
        /// The change callback makes every new value of PamlSource, whether set in code or through
        /// a binding, trigger Transform; WPF does not call it when the value set equals the current
        /// one.
        /// </summary>
        public static readonly DependencyProperty PamlSourceProperty =
        DependencyProperty.Register("PamlSource", typeof(string),
                typeof(PamlViewer), new PropertyMetadata("", new PropertyChangedCallback(PamlSourcePropertyChanged)));

        public string PamlSource
        {
            get
            {
                return (string)GetValue(PamlSourceProperty);
            }

            set
            {
                SetValue(PamlSourceProperty, value);
            }
        }

		/// <summary>
		/// Static callback required by the dependency property system; it recovers the instance
		/// whose property changed and regenerates its XAML.
		/// </summary>
		private static void PamlSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			PamlViewer pamlViewer = (PamlViewer)d;
			pamlViewer.Transform();
		}

		/// <summary>
		/// Holds the text from the last successful Transform call; it is not recomputed when
		/// templates or schemas are registered afterwards.
		/// </summary>
		public static readonly DependencyProperty XamlResultProperty =
		DependencyProperty.Register("XamlResult", typeof(string),
				typeof(PamlViewer), new PropertyMetadata(""));

		public string XamlResult
		{
			get
			{
				return (string)GetValue(XamlResultProperty);
			}

			set
			{
				SetValue(XamlResultProperty, value);
			}
		}

        /// <summary>
        /// XSD text used only by CheckSchema and ExportSchema; the manager's validation during
        /// Transform does not use it.
        /// </summary>
        public static readonly DependencyProperty SchemaContentProperty =
        DependencyProperty.Register("SchemaContent", typeof(string),
                typeof(PamlViewer), new PropertyMetadata(""));


        public string SchemaContent
        {
            get
            {
                return (string)GetValue(SchemaContentProperty);
            }

            set
            {
                SetValue(SchemaContentProperty, value);
            }
        }

        /// <summary>
        /// Plain flag defaulting to false; nothing in this class reads it.
        /// </summary>
        public static readonly DependencyProperty ShowSchemaProperty =
        DependencyProperty.Register("ShowSchema", typeof(bool),
                typeof(PamlViewer), new PropertyMetadata(false));


        public bool ShowSchema
        {
            get
            {
                return (bool)GetValue(ShowSchemaProperty);
            }

            set
            {
                SetValue(ShowSchemaProperty, value);
            }
        }

        /// <summary>
        /// Plain flag defaulting to false; nothing in this class reads it.
        /// </summary>
        public static readonly DependencyProperty ShowToolBoxProperty =
        DependencyProperty.Register("ShowToolBox", typeof(bool),
                typeof(PamlViewer), new PropertyMetadata(false));


        public bool ShowToolBox
        {
            get
            {
                return (bool)GetValue(ShowToolBoxProperty);
            }

            set
            {
                SetValue(ShowToolBoxProperty, value);
            }
        }

		/// <summary>
		/// Static, so setting it through any viewer changes the value seen by every viewer and by
		/// PamlHelper itself.
		/// </summary>
		public static bool HasPamlPath
		{
			get { return PamlHelper.HasPamlPath; }
			set { PamlHelper.HasPamlPath = value; ;	}
		}

        /// <summary>
        /// Created on first access and then reused, so registered templates and schemas accumulate
        /// for the lifetime of the viewer.
        /// </summary>
        private PamlToXamlManager _manager = null;
        protected PamlToXamlManager Manager
        {
            get
            {
                if (_manager == null)
                {
                    _manager = new PamlToXamlManager();
                }

                return _manager;
            }
        }

        #endregion
        #region Event Handlers
        private void Transform()
        {
            // A null or empty source returns early and leaves the previous XamlResult in place.
            if (string.IsNullOrEmpty(PamlSource))
                return;

            using (var pamlSourceAsMemoryStream = new MemoryStream())
            {
                // The writer is not disposed, because disposing it would also close the memory
                // stream that is read afterwards; the flush pushes the text into the stream before
                // it is rewound.
                StreamWriter sw = new StreamWriter(pamlSourceAsMemoryStream);
                sw.Write(PamlSource);
                sw.Flush();
                // Rewinding is needed so that loading the XML reads from the first byte instead of
                // the end.
                pamlSourceAsMemoryStream.Position = 0;

                // The manager validates and transforms, and shows any errors in a dialog itself;
                // it still returns a stream, possibly empty, so XamlResult can become an empty
                // string.
                MemoryStream xamlResultAsMemoryStream = Manager.Transform(new List<Stream>() { pamlSourceAsMemoryStream });
                // The XML writer leaves the position at the end of what it wrote, so the stream
                // must be rewound before it is read.
                xamlResultAsMemoryStream.Position = 0;
                StreamReader sr = new StreamReader(xamlResultAsMemoryStream);
                XamlResult = sr.ReadToEnd();
            }
        }
		#endregion

		#region Methods

		/// <summary>
        /// Register a template associated to this transformer
        /// </summary>
        /// <param name="template">Template to register</param>
        public void RegisterTemplate(ITemplate<XmlNode, PamlToXamlTransformer> template)
        {
            Manager.RegisterTemplate(template);
        }

		#endregion

		#region methods

		/// <summary>
		/// Registers the schema.
		/// </summary>
		/// <param name="schemaUri">The schema URI.</param>
        public void RegisterSchema(string schemaUri)
        {
            Manager.RegisterSchema(schemaUri);
        }

		/// <summary>
		/// If the dialog is cancelled the name passed in is kept and the file is still written
		/// there; FileMode.Create overwrites an existing file. The path actually used is returned.
		/// </summary>
		public string ExportPaml(string pamlFileName, bool askForDestination = true)
        {
            if (askForDestination)
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.DefaultExt = ".paml";
                fileDialog.Filter = "Documents Paml (.paml)|*.paml";
                fileDialog.AddExtension = true;

                fileDialog.InitialDirectory = Path.GetDirectoryName(pamlFileName);
                fileDialog.FileName = Path.GetFileName(pamlFileName);

                bool? result = fileDialog.ShowDialog();
                if (result.HasValue && result.Value)
                {
                    pamlFileName = fileDialog.FileName;
                }
            }

            using (FileStream pamlFS = new FileStream(pamlFileName, FileMode.Create))
            using (StreamWriter sw = new StreamWriter(pamlFS))
            {
                sw.Write(PamlSource);
                sw.Flush();
            }

            return pamlFileName;
        }

		/// <summary>
		/// Same flow as ExportPaml, but it writes the current XamlResult text.
		/// </summary>
		public string ExportXaml(string xamlFileName, bool askForDestination = true)
        {
            if (askForDestination)
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.DefaultExt = ".xaml";
                fileDialog.Filter = "Documents Xaml (.xaml)|*.xaml";
                fileDialog.AddExtension = true;

                fileDialog.InitialDirectory = Path.GetDirectoryName(xamlFileName);
                fileDialog.FileName = Path.GetFileName(xamlFileName);

                bool? result = fileDialog.ShowDialog();
                if (result.HasValue && result.Value)
                {
                    xamlFileName = fileDialog.FileName;
                }
            }

            using (FileStream pamlFS = new FileStream(xamlFileName, FileMode.Create))
            using (StreamWriter sw = new StreamWriter(pamlFS))
            {
                sw.Write(XamlResult);
                sw.Flush();
            }

            return xamlFileName;
        }

		/// <summary>
		/// Same flow as ExportPaml, but it writes the SchemaContent text.
		/// </summary>
		public string ExportSchema(string schemaFileName, bool askForDestination = true)
        {
            if (askForDestination)
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.DefaultExt = ".xsd";
                fileDialog.Filter = "Schémas pour un document xml (.xsd)|*.xsd";
                fileDialog.AddExtension = true;

                fileDialog.InitialDirectory = Path.GetDirectoryName(schemaFileName);
                fileDialog.FileName = Path.GetFileName(schemaFileName);

                bool? result = fileDialog.ShowDialog();
                if (result.HasValue && result.Value)
                {
                    schemaFileName = fileDialog.FileName;
                }
            }

            using (FileStream pamlFS = new FileStream(schemaFileName, FileMode.Create))
            using (StreamWriter sw = new StreamWriter(pamlFS))
            {
                sw.Write(SchemaContent);
                sw.Flush();
            }

            return schemaFileName;
        }

		/// <summary>
		/// Checks the schema.
		/// </summary>
        public void CheckSchema()
        {
            // Skips validation when either text is missing; malformed PAML or XSD throws from the
            // loads below, and this method does not catch it.
            if (string.IsNullOrEmpty(PamlSource) || string.IsNullOrEmpty(SchemaContent))
                return;
            StringReader srPaml = new StringReader(PamlSource);
            var doc = XDocument.Load(srPaml);
            var schemaSet = new XmlSchemaSet();
            StringReader srXsd = new StringReader(SchemaContent);
            XmlTextReader reader = new XmlTextReader(srXsd);
            schemaSet.Add(null, reader);

            // Shows one message box for each validation error or warning; a valid document shows
            // nothing.
            doc.Validate(schemaSet, (o, e) =>
            {
                MessageBox.Show(e.Message);
            });
        }

		/// <summary>
		/// Handles the PreviewKeyDown event of the extendedTextBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
		private void ExtendedTextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The caret index is saved first because assigning Text moves the caret; it is then
            // restored past the two inserted spaces. Handling the event stops Tab from moving
            // focus to the next control.
            if (e.Key == Key.Tab)
            {
                string tab = "  ";
                var textBox = sender as Lanlavik.Windows.Controls.ExtendedTextBox;
                int caretIndexBush = textBox.CaretIndex;
                textBox.Text = textBox.Text.Insert(textBox.CaretIndex, tab);

                textBox.CaretIndex = caretIndexBush + tab.Length;
                e.Handled = true;
            }
        }

		#endregion
    }
}
