/*
 * Shows a PDF whose file name comes from a linked Entrada control: the documents folder, a
 * backslash, _Prefijo, the Entrada's _Valor and ".PDF". refresca checks that path. If the file is
 * there, it points the embedded WebBrowser at it; if not, it shows the red error label. Setting
 * _Valor and loading a file with the Cargar button both end in refresca. The Abrir button starts a
 * process on the same path, and Resize stretches the viewer to fit the control. The nested
 * ControlDesigner and ControlActionList add a smart-tag panel in the Windows Forms designer for
 * editing _Titulo, _Valor and _Entrada.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SQLite;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Resources;
using System.Reflection;
using System.Drawing.Printing;
using System.Text;
using Microsoft.Reporting.WinForms;
using System.Web.Services;
using System.Drawing.Drawing2D;

namespace Controles
{
    #region EntradaPDF

    /// <summary>
    /// Control de entrada pdf
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.Button))]
    [Designer(typeof(EntradaPDF.ControlDesigner))]
    public partial class EntradaPDF : UserControl
    {
        /// <summary>
        /// Placed between the documents folder and the linked Entrada's value when building the PDF
        /// file name.
        /// </summary>
        private string prefijo;
        /// <summary>
        /// The linked input whose _Valor supplies the variable part of the file name. refresca,
        /// Cargar and Abrir all read it, so it must be set before any of them runs.
        /// </summary>
        private Entrada entrada;
        public EntradaPDF()
        {
            InitializeComponent();
        }
        #region Control diseño propiedades
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        public class ControlDesigner : System.Windows.Forms.Design.ControlDesigner
        {
            private DesignerActionListCollection actionList;

            /// <summary>
            /// Custom actions to be shown in the designer. 
            /// </summary>
            public override DesignerActionListCollection ActionLists
            {
                get
                {
                    // The collection is built on first access and the same instance is returned on
                    // later requests.
                    if (this.actionList == null)
                    {
                        this.actionList = new DesignerActionListCollection();

                        // Attach a custom DesignerActionList that will contain 
                        // all properties in a custom categories 
                        this.actionList.Add(new
                            ControlActionList(this.Component));
                    }

                    return this.actionList;
                }
            }
        }
        /// <summary>
        /// Supplies the smart-tag panel: it wraps the EntradaPDF being designed and exposes three
        /// of its properties under the headers built in GetSortedActionItems.
        /// </summary>
        public class ControlActionList : DesignerActionList
        {
            private EntradaPDF componente;

            /// <summary>
            /// The UI context for managing dsigner actions on this component.
            /// </summary>
            private DesignerActionUIService designerActionUISvc =
                null;

            public ControlActionList(IComponent component)
                : base(component)
            {
                this.componente = component as EntradaPDF;

                // Each setter below uses this service to redraw the panel after a change.
                this.designerActionUISvc =
                    GetService(typeof(DesignerActionUIService))
                    as DesignerActionUIService;
            }
            /// <summary>
            /// Getter method to read the value of the property
            /// </summary>
            public string _Titulo
            {
                get
                {
                    return componente._Titulo;
                }
                set
                {
                    // Writing through the PropertyDescriptor, not through the property itself,
                    // lets the designer's change notifications fire, so the edit is handled like
                    // one made in the Properties window.
                    GetPropertyByName("_Titulo").SetValue(this.componente,
                    value);
                    this.designerActionUISvc.Refresh(this.Component);
                }
            }
            /// <summary>
            /// Setter method to Modify the property on the control
            /// </summary>
            public string _Valor
            {
                get
                {
                    return componente._Valor;
                }
                set
                {
                    GetPropertyByName("_Valor").SetValue(this.componente,
                    value);
                    this.designerActionUISvc.Refresh(Component);
                }
            }
            public Entrada _Entrada
            {
                get
                {
                    return this.componente._Entrada;
                }
                set
                {
                    GetPropertyByName("_Entrada").SetValue(this.componente,
                    value);
                    this.designerActionUISvc.Refresh(Component);
                }
            }
            /// <summary>
            /// Get Property from the underlying control
            /// </summary>
            /// <param name="propName">Name of the property</param>
            /// <returns>Property descriptor for the property</returns>
            private PropertyDescriptor GetPropertyByName(String propName)
            {
                PropertyDescriptor prop;
                // Looks the name up among the component's TypeDescriptor properties. A misspelt
                // name yields null, which becomes an ArgumentException naming the property.
                prop = TypeDescriptor.GetProperties(this.componente)[propName];
                if (null == prop)
                    throw new ArgumentException("Propiedad del componente no encontrado!",
                                                propName);
                else
                    return prop;
            }
            public override DesignerActionItemCollection GetSortedActionItems()
            {
                DesignerActionItemCollection items = new DesignerActionItemCollection();

                /* Define static section header entries. */
                items.Add(new DesignerActionHeaderItem("Apariencia"));
                items.Add(new DesignerActionHeaderItem("Enlace"));
                items.Add(new DesignerActionHeaderItem("Información"));
                // The third argument of each property item is its category, and it matches one of
                // the header names added above, which places the item under that header.
                items.Add(new DesignerActionPropertyItem(
                                            "_Titulo",
                                            "Título:",
                                            "Apariencia",
                                            "Título del componente"));
                items.Add(new DesignerActionPropertyItem(
                                            "_Valor",
                                            "Valor:",
                                            "Apariencia",
                                            "Valor del componente"));
                items.Add(new DesignerActionPropertyItem(
                                            "_Entrada",
                                            "Control entrada:",
                                            "Enlace",
                                            "Control entrada al que está asociado"));

                // Location and Size are read when the panel is built, so these text items show a
                // snapshot, for example "Posición: {X=0,Y=0}", until the panel is rebuilt.
                StringBuilder location = new StringBuilder("Posición: ");
                location.Append(componente.Location);

                StringBuilder size = new StringBuilder("Tamaño: ");
                size.Append(componente.Size);

                items.Add(new DesignerActionTextItem(
                   Convert.ToString(location),
                   "Información"));
                items.Add(new DesignerActionTextItem(
                   Convert.ToString(size),
                   "Información"));
                return items;
            }
        }
        #endregion

        #region Atributos personalizados entrada
        /// <summary>
        /// Texto de la etiqueta
        /// </summary>
        [Description("Texto de la etiqueta"), Category("_FenveVan"), DefaultValue("")]
        public string _Titulo
        {
            // The title is kept only in the label's text; no separate field stores it.
            get { return etiqueta.Text; }
            set { etiqueta.Text = value; }
        }
        /// <summary>
        /// Prefijo de la imagen
        /// </summary>
        [DefaultValue(""), Category("_FenveVan")]
        public string _Prefijo
        {
            get { return prefijo; }
            set { prefijo = value; }
        }
        /// <summary>
        /// Entrada al que está vinculado
        /// </summary>
        [Description("Componente entrada al que está unido"), Category("_FenveVan"), DefaultValue("")]
        public Entrada _Entrada
        {
            get { return entrada; }
            set { entrada = value; }
        }
        /// <summary>
        /// Valor del componente
        /// </summary>
        [Description("Valor del campo"), DefaultValue(""), Category("_FenveVan")]
        public string _Valor
        {
            // The value lives in the Caja text box, which the designer makes read-only and hidden
            // and this code never shows.
            get { return Caja.Text; }
            set
            {
                Caja.Text = value;
                // Every assignment triggers refresca, which builds the path from the linked
                // Entrada's _Valor, not from the text just stored here.
                refresca();
            }
        }
        #endregion


        #region Métodos y funciones
        /// <summary>
        /// Refresca los valores de la imagen
        /// </summary>
        public void refresca()
        {
            // With the pieces joined in order, documents folder C:\Docs, prefix "FAC" and entry
            // value "12" give C:\Docs\FAC12.PDF. If that file exists the viewer navigates to it
            // and the error label is hidden; otherwise the viewer is hidden and the label is
            // shown.
            if (Funciones.Archivos.ExisteArchivo(Funciones.Concatenar(Funciones.Archivos.LeeCarpetaDocumentos(),"\\", _Prefijo, entrada._Valor, ".PDF")))
            {
                visor.Url = new
Uri(Funciones.Concatenar(Funciones.Archivos.LeeCarpetaDocumentos(),"\\", _Prefijo, entrada._Valor, ".PDF"));
                lblError.Visible = false;
                visor.Visible = true;
            }
            else
            {
                lblError.Visible = true;
                visor.Visible = false;

            }
        }
        private void EntradaPDF_Load(object sender, EventArgs e)
        {
            // The designer leaves the red error label visible. It is hidden here until refresca
            // decides otherwise.
            lblError.Visible = false;
        }
        private void Caja_Leave(object sender, EventArgs e)
        {
            // Assigning through _Valor, rather than leaving the text as it is, makes leaving the
            // box run refresca.
            _Valor = Caja.Text;
        }
        #endregion

        private void botonCargar_Click(object sender, EventArgs e)
        {
            // FileName is reset before the dialog opens, so a cancelled dialog leaves it equal to
            // the reset value and the copy below is skipped.
            openFileDialog1.FileName = Funciones.CadenaVacia();
            openFileDialog1.Filter = "Archivos PDF (*.pdf)|*.pdf";
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != Funciones.CadenaVacia())
            {
                // Copies the chosen file onto the derived name with overwrite enabled, so any PDF
                // already stored for the same entry is replaced.
                System.IO.File.Copy(openFileDialog1.FileName, Funciones.Concatenar(Funciones.Archivos.LeeCarpetaDocumentos(), "\\", _Prefijo, _Entrada._Valor, ".PDF"), true);
            }
            // Runs even when the dialog was cancelled, re-checking whatever file is currently at
            // the derived path.
            refresca();
        }

        private void BotonAbrir_Click(object sender, EventArgs e)
        {
            Process proceso = new Process();
            try
            {
                // Uses the same path rule as refresca, for example "C:\Docs" + "\" + "FAC" + "12"
                // + ".PDF" gives C:\Docs\FAC12.PDF. Nothing starts if that file is missing.
                proceso.StartInfo.FileName = string.Concat(Funciones.Archivos.LeeCarpetaDocumentos(),"\\", _Prefijo, entrada._Valor, ".PDF");
                if (Funciones.Archivos.ExisteArchivo(proceso.StartInfo.FileName))
                {
                    proceso.Start();
                }
            }
            catch (Exception ex)
            {
                // Any exception from building the path or starting the process is logged under
                // this method's name and is not rethrown, so the click handler never propagates
                // it.
                Funciones.Log.InsertarError("EntradaPDF.BotonAbrir_Click", ex.Message);
            }
            // Reached on both the normal path and the caught-exception path.
            proceso.Dispose();
        }

        /// <summary>
        /// For the default 250x266 size, the label becomes 200 wide and the viewer 250 wide,
        /// reaching from its top (y 20) down to the bottom of the control's client area.
        /// </summary>
        private void EntradaPDF_Resize(object sender, EventArgs e)
        {
            // The label's width follows the control's width minus 50 pixels. The viewer's width
            // matches the control's outer width, and its height uses the client area.
            etiqueta.Width = this.Width - 50;
            visor.Width = this.Width ;
            visor.Height = this.ClientSize.Height - visor.Top;
        }
    }

    #endregion

}
