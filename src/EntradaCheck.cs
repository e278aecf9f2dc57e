/*
 * Shows a label as a title above a checkbox and exposes the check state as a text value: "*" when
 * checked, otherwise whatever Funciones.CadenaVacia() returns. Checkbox changes and the control's
 * own Enter and Leave are re-raised as the control's events, with the control as sender. Every
 * resize and every title change runs redibuja. redibuja sets the control's width to the label's
 * width, centres the checkbox under the label and holds the height at 36. The nested designer
 * classes build a smart-tag panel that edits five properties through property descriptors and
 * shows the control's position and size.
 */
using System;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace Controles
{
    [ToolboxBitmap(typeof(CheckBox))]
    [Designer(typeof(Controles.EntradaCheck.ControlDesigner))]
    public partial class EntradaCheck : UserControl
    {
        /// <summary>
        /// InitializeComponent creates etiqueta and check and wires the Resize, Enter, Leave and
        /// CheckedChanged handlers, so any code that touches those controls must run after it.
        /// </summary>
        public EntradaCheck()
        {
            InitializeComponent();
        }

        #region enumerados
        /// <summary>
        /// Nothing in this control branches on the value; it is only stored and returned by _Tipo.
        /// </summary>
        public enum Tipo{ MAESTRO, DETALLE };
        #endregion

        #region atributos

        /// <summary>
        /// indiceBarraDetalle, tipo, tablaVisible, tablaAncho and columna are only stored and
        /// returned by their properties; this control's own logic never reads them.
        /// </summary>
        int indiceBarraDetalle;
        [Category("_FenveVan")]
        [Description("Tipo de acceso a datos (MAESTRO / DETALLE)")]
        [DefaultValue(Tipo.MAESTRO)]
        Tipo tipo;
        bool tablaVisible;
        int tablaAncho;
        string columna;
        [Category("_FenveVan")]
        [DefaultValue("")]
        [Description("Obtiene o establece la ayuda contextual del control")]
        string ayudaContextual;

        #endregion


        #region propiedades
        [Category("_FenveVan")]
        public int _IndiceBarraDetalle
        {
            get { return this.indiceBarraDetalle; }
            set { this.indiceBarraDetalle = value; }
        }        
        
        public Tipo _Tipo
        {
            get { return this.tipo; }
            set { this.tipo = value; }
        }
        
        [Category("_FenveVan")]
        public bool _TablaVisible
        {
            get { return this.tablaVisible; }
            set { this.tablaVisible = value; }
        }

        [Category("_FenveVan")]
        public int _TablaAncho
        {
            get { return this.tablaAncho; }
            set { this.tablaAncho = value; }
        }

        /// <summary>
        /// Changes only the label's font and does not call redibuja, so the control's width catches
        /// up with the label's new width only on the next resize or title change.
        /// </summary>
        [Category("_FenveVan")]
        public System.Drawing.Font _Fuente
        {
            get { return etiqueta.Font; }
            set{ etiqueta.Font = value; }
        }

        [Category("_FenveVan")]
        public Color _ColorFondo
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }
        
        public string _Columna
        {
            get { return this.columna; }
            set { this.columna = value; }
        }

        /// <summary>
        /// Enables or disables only the checkbox; the label is left unchanged.
        /// </summary>
        [Category("_FenveVan")]
        [DefaultValue(true)]
        [Description("Devuelve o establece la disponibilidad de la caja de texto")]
        public bool _Disponible
        {
            get { return check.Enabled; }
            set { check.Enabled = value; }
        }

        /// <summary>
        /// A null value is stored as the result of Funciones.CadenaVacia(); in both branches the
        /// stored text is registered as help for both the checkbox and the label.
        /// </summary>
        public string _AyudaContextual
        {
            get { return this.ayudaContextual; }
            set
            {
                if (value == null)
                {
                    this.ayudaContextual = Funciones.CadenaVacia();

                    Funciones.Pantalla.AsociaAyudaContextual(check, this.ayudaContextual);
                    Funciones.Pantalla.AsociaAyudaContextual(etiqueta, this.ayudaContextual);
                   
                }

                else
                {
                    this.ayudaContextual = value;

                    Funciones.Pantalla.AsociaAyudaContextual(check, this.ayudaContextual);
                    Funciones.Pantalla.AsociaAyudaContextual(etiqueta, this.ayudaContextual);
                    
                }
            }
        }
        
        [Category("_FenveVan")]
        [DefaultValue("")]
        [Description("Texto de la cabecera")]
        public string _Titulo
        {
            // The getter passes the label text through Funciones.AMayusculas. The setter stores a
            // non-null value after that same call, but stores the CadenaVacia result for null.
            get { return Funciones.AMayusculas( this.etiqueta.Text); }
            set
            {
                if (value == null)
                {
                    this.etiqueta.Text = Funciones.CadenaVacia();
                    // Runs layout again because the label auto-sizes to its new text, and the
                    // control's width must follow it.
                    redibuja();
                }

                else
                {
                    this.etiqueta.Text = Funciones.AMayusculas(value);
                    redibuja();
                }
            }
        }

        [Category("_FenveVan")]
        [DefaultValue(false)]
        [Description("Valor del campo")]
        public string _Valor
        {
            // Checked maps to "*" and unchecked maps to the CadenaVacia result; no third state is
            // produced.
            get 
            { 
                if(this.check.Checked == true)

                    return "*";
                
                else
                    
                    return Funciones.CadenaVacia();                
            }
            set
            {
                // Only the exact string "*" checks the box; any other string, including null,
                // unchecks it. A change of state raises CheckedChanged, and so __AlCambiarValor,
                // even when the code sets the value.
                if (value == "*")
                    this.check.Checked = true;
                
                else
                    this.check.Checked = false;
            }
        }
        #endregion


        #region lanzadores

        /// <summary>
        /// Raised from check_CheckedChanged, so it fires for user clicks and for _Valor assignments
        /// that flip the state.
        /// </summary>
        [Description("Se produce al cambiar el valor del campo")]
        public event EventHandler __AlCambiarValor;
        /// <summary>
        /// The null test skips raising when no handler is subscribed. Being virtual, a derived
        /// control can intercept the event before handlers run.
        /// </summary>
        protected virtual void lanzaAlCambiar(EventArgs e)
        {
            if (__AlCambiarValor != null)
                __AlCambiarValor(this, e);
        }


        [Description("Se produce al salir del campo")]
        public event EventHandler __AlSalirDelCampo;
        protected virtual void lanzaAlSalir(EventArgs e)
        {
            if (__AlSalirDelCampo != null)
                __AlSalirDelCampo(this, e);
        }

        [Description("Se produce al entrar al campo")]
        public event EventHandler __AlEntrarAlCampo;
        protected virtual void lanzaAlEntrar(EventArgs e)
        {
            if (__AlEntrarAlCampo != null)
                __AlEntrarAlCampo(this, e);
        }
        

        #endregion

        #region funciones

        /// <summary>
        /// For example, with a label 50 pixels wide the checkbox goes to X = 50 / 2 - 6 = 19, Y =
        /// 16, and the control becomes 50 pixels wide. The 6 is close to half of the checkbox's
        /// 15-pixel width set in the designer.
        /// </summary>
        void redibuja()
        {
            //Ajuste automático del diseño de la entrada
            //centra el check
            check.Location = new Point(etiqueta.Width / 2 - 6, 16);

            // Changing Width raises Resize, which calls redibuja again. That second pass assigns
            // the same sizes, which raise no further Resize, so the recursion stops.
            this.Width = etiqueta.Width;

            // The height is pinned, so any height set by a caller or the designer is reverted on
            // the next layout pass.
            if (this.Height != 36)
                this.Height = 36;
            
        }
        #endregion

        #region eventos

              
        /// <summary>
        /// Because every resize ends in redibuja, a width chosen by the user is replaced by the
        /// label's width.
        /// </summary>
        private void EntradaCheck_Resize(object sender, EventArgs e)
        {
            redibuja();
        }

        #endregion

        /// <summary>
        /// Forwards the event args unchanged, but sender becomes this control rather than the inner
        /// checkbox.
        /// </summary>
        private void check_CheckedChanged(object sender, EventArgs e)
        {

            lanzaAlCambiar(e);
        }

        private void EntradaCheck_Leave(object sender, EventArgs e)
        {
            lanzaAlSalir(e);
        }

        private void EntradaCheck_Enter(object sender, EventArgs e)
        {
            lanzaAlEntrar(e);
        }

        //Para ordenar y categorizar los métodos y propiedades en desginer actions
        [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
        public class ControlDesigner : System.Windows.Forms.Design.ControlDesigner
        {
            /// <summary>
            /// Built on the first read of ActionLists and reused afterwards, so the panel holds a
            /// single ControlActionList per designer.
            /// </summary>
            private DesignerActionListCollection actionList;

            public override DesignerActionListCollection ActionLists
            {
                get
                {
                    if (this.actionList == null)
                    {
                        this.actionList = new DesignerActionListCollection();
                        this.actionList.Add(new ControlActionList(this.Component));
                    }

                    return this.actionList;
                }
            }
        }

        //Para ordenar y categorizar los métodos y propiedades en desginer actions
        public class ControlActionList : DesignerActionList
        {
            //Member Variables
            private EntradaCheck componente = null;
            private DesignerActionUIService designerActionUISvc = null;

            //Constructor
            public ControlActionList(IComponent component)
                : base(component)
            {
                // The "as" cast leaves componente null if the designed component is not an
                // EntradaCheck; the getters below would then fail.
                this.componente = component as EntradaCheck;
                // Can be null when the host does not offer the service; the setters call Refresh
                // on it without checking.
                this.designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
            }


            //Todas las propiedades del componente

            public EntradaCheck.Tipo _Tipo
            {
                get { return this.componente._Tipo; }
                set
                {
                    // Assigning through the PropertyDescriptor rather than directly lets the
                    // designer host record the change. Refresh then redraws the panel with the new
                    // values.
                    GetPropertyByName("_Tipo").SetValue(this.componente, value);
                    this.designerActionUISvc.Refresh(this.Component);
                }
            }
            public string _AyudaContextual
            {
                get { return this.componente._AyudaContextual; }
                set
                {
                    GetPropertyByName("_AyudaContextual").SetValue(this.componente, value);
                    this.designerActionUISvc.Refresh(this.Component);
                }
            }
            public string _Titulo
            {
                get { return this.componente._Titulo; }
                set
                {
                    GetPropertyByName("_Titulo").SetValue(this.componente, value);
                    this.designerActionUISvc.Refresh(this.Component);
                }
            }
            public string _Valor
            {
                get { return this.componente._Valor; }
                set
                {
                    GetPropertyByName("_Valor").SetValue(this.componente, value);
                    this.designerActionUISvc.Refresh(this.Component);
                }
            }
            public bool _Disponible
            {
                get { return this.componente._Disponible; }
                set
                {
                    GetPropertyByName("_Disponible").SetValue(this.componente, value);
                    this.designerActionUISvc.Refresh(this.Component);
                }
            }

            /// <summary>
            /// Looks the property up by name at run time, so renaming a property on EntradaCheck
            /// makes the matching panel setter throw ArgumentException.
            /// </summary>
            private PropertyDescriptor GetPropertyByName(String propName)
            {
                PropertyDescriptor prop = TypeDescriptor.GetProperties(this.componente)[propName];
                if (prop == null) throw new ArgumentException("Propiedad del componente no encontrada", propName);
                return prop;
            }

            //Para ordenar y categorizar los métodos y propiedades en desginer actions
            public override DesignerActionItemCollection GetSortedActionItems()
            {
                // Items are grouped by the category string passed to each item, so "Datos" holds
                // Tipo and Valor, and "Apariencia" holds the other three properties.
                DesignerActionItemCollection items = new DesignerActionItemCollection();

                //Categorías
                items.Add(new DesignerActionHeaderItem("Datos"));
                items.Add(new DesignerActionHeaderItem("Apariencia"));


                //Métodos y propiedades
                items.Add(new DesignerActionPropertyItem("_Tipo", "Tipo:", "Datos", ""));
                items.Add(new DesignerActionPropertyItem("_Disponible", "Disponible", "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_AyudaContextual", "Ayuda conte.:", "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_Titulo", "Título:", "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_Valor", "Valor", "Datos", ""));

                //Información
                StringBuilder strPosition = new StringBuilder("Posición: ");
                // Location and Size are read when the item list is built, so the text shows the
                // values current at that moment.
                strPosition.Append(this.componente.Location);
                StringBuilder strSize = new StringBuilder("Tamaño: ");
                strSize.Append(this.componente.Size);

                items.Add(new DesignerActionTextItem(Convert.ToString(strPosition), "Información"));
                items.Add(new DesignerActionTextItem(Convert.ToString(strSize), "Información"));

                return items;
            }
        }

    }
}
