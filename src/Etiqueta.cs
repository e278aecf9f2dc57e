/*
 * A user control wrapping one Label child that shows the text exposed as _Titulo, while
 * _ColorFondo sets the control's own background. It keeps a fixed height of 17 pixels on every
 * resize. A nested ControlDesigner gives it a smart-tag panel. The panel builds one
 * ControlActionList on first use. That list writes the title through the component's property
 * descriptor, refreshes the panel afterwards, and shows the control's current location and size as
 * read-only lines.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Controles
{
    [ToolboxBitmap(typeof(Label))]
    [Designer(typeof(Etiqueta.ControlDesigner))]
    public partial class Etiqueta : UserControl
    {
        #region Propiedades

        #region Titulo
        /// <summary>
        /// Titulo que se muestra en todo lo alto del componente
        /// </summary>
        [DefaultValue("")]
        [Category("_FenveVan"), Description("Texto de la cabecera")]
        public string _Titulo
        {
            get
            {
                // The title lives only in the inner Label, so there is no separate field to keep
                // in sync.
                return _Etiqueta.Text;
            }
            set
            {
                _Etiqueta.Text = value;
            }
        }
        #endregion

        #region ColorFondo
        /// <summary>
        /// Color de fondo del componente
        /// </summary>        
        [Category("_FenveVan")]
        public Color _ColorFondo
        {
            get
            {
                // This is the UserControl's background, not the label's. The SteelBlue label is 16
                // high in a 17-high control, so only the bottom one-pixel row shows this colour.
                return this.BackColor;
            }
            set
            {
                this.BackColor = value;
            }
        }               

        #endregion

        #endregion

        #region Constructor
        public Etiqueta()
        {
            InitializeComponent();
        }
        #endregion

        #region

        private void Etiqueta_Resize(object sender, EventArgs e)
        {
            // Only width follows a resize. For example, dragging to 200x40 ends at 200x17 with a
            // 200x16 label.
            this.Height = 17;
            _Etiqueta.Height = 16;
            _Etiqueta.Width = this.Width;
        }
        #endregion

        #region Custom Designer

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public class ControlDesigner : System.Windows.Forms.Design.ControlDesigner
        {
            DesignerActionListCollection actionList;
            public override DesignerActionListCollection ActionLists
            {
                get
                {
                    // Built on the first request and reused on every later one.
                    if (actionList == null)
                    {
                        actionList = new DesignerActionListCollection();
                        actionList.Add(new ControlActionList(this.Component));
                    }
                    return actionList;
                }
            }
        }

        public class ControlActionList : DesignerActionList
        {
            private Etiqueta componente;

            private DesignerActionUIService designerActionUISvc;

            public ControlActionList(IComponent component)
                : base(component)
            {
                // The cast uses "as", so componente is null if the component is not an Etiqueta.
                componente = component as Etiqueta;
                // GetService asks the component's site. If the service is not offered, the field
                // stays null.
                designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
            }

            #region Titulo

            /// <summary>
            /// Titulo que se muestra en todo lo alto del componente
            /// </summary>
            public string _Titulo
            {
                get
                {
                    return componente._Titulo;
                }
                set
                {
                    // Writing through the PropertyDescriptor rather than assigning
                    // componente._Titulo directly lets the designer see the change, so it is
                    // recorded and serialized like an edit in the property grid.
                    GetPropertyByName("_Titulo").SetValue(componente, value);
                    // Redraws the smart-tag panel so it shows the new title.
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            #endregion

            private PropertyDescriptor GetPropertyByName(String propName)
            {
                PropertyDescriptor prop;

                // An unknown name gives null from the collection, which is turned into an
                // ArgumentException.
                prop = TypeDescriptor.GetProperties(componente)[propName];
                if (prop == null)
                    throw new ArgumentException("Propiedad del TxtCoc no encontrado!", propName);
                else
                    return prop;
            }

            public override DesignerActionItemCollection GetSortedActionItems()
            {
                DesignerActionItemCollection items = new DesignerActionItemCollection();

                // Items join these headers by category name: "Apariencia" holds the title editor
                // and "Información" holds the two text lines.
                items.Add(new DesignerActionHeaderItem("Apariencia"));
                items.Add(new DesignerActionHeaderItem("Información"));
                // "_Titulo" must match a public property of this action list, because the panel
                // binds to it by name.
                items.Add(new DesignerActionPropertyItem("_Titulo", "Título:", "Apariencia", "Texto de la etiqueta"));

                StringBuilder posicion = new StringBuilder("Posición: ");
                // Point and Size format through ToString, giving for example "Posición: {X=0,Y=0}"
                // and "Tamaño: {Width=80, Height=17}".
                posicion.Append(componente.Location);
                StringBuilder tamano = new StringBuilder("Tamaño: ");
                tamano.Append(componente.Size);
                // These lines are snapshots taken when the item list is built.
                items.Add(new DesignerActionTextItem(Convert.ToString(posicion), "Información"));
                items.Add(new DesignerActionTextItem(Convert.ToString(tamano), "Información"));

                return items;
            }
        }
        #endregion Custom Designer

    }
}
