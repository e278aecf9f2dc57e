using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace Controles
{
    public partial class EntradaArchivo : UserControl
    {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox Caja;
        private System.Windows.Forms.Label etiqueta;
        private System.Windows.Forms.Button boton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Caja = new System.Windows.Forms.TextBox();
            this.etiqueta = new System.Windows.Forms.Label();
            this.boton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // Caja
            // 
            this.Caja.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Caja.Location = new System.Drawing.Point(0, 16);
            this.Caja.Name = "Caja";
            this.Caja.Size = new System.Drawing.Size(100, 20);
            this.Caja.TabIndex = 2;
            this.Caja.Leave += new System.EventHandler(this.Caja_Leave);
            this.Caja.KeyUp += new KeyEventHandler(this.Caja_KeyUp);
            this.Caja.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Caja_KeyPress);
            this.Caja.Enter += new System.EventHandler(this.Caja_Enter);
            // 
            // etiqueta
            // 
            this.etiqueta.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etiqueta.ForeColor = System.Drawing.Color.Navy;
            this.etiqueta.Location = new System.Drawing.Point(0, 0);
            this.etiqueta.Name = "etiqueta";
            this.etiqueta.Size = new System.Drawing.Size(130, 16);
            this.etiqueta.TabIndex = 3;
            // 
            // boton
            // 
            this.boton.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boton.Location = new System.Drawing.Point(100, 16);
            this.boton.Name = "boton";
            this.boton.Size = new System.Drawing.Size(30, 20);
            this.boton.TabIndex = 5;
            this.boton.TabStop = false;
            this.boton.Text = "...";
            this.boton.UseVisualStyleBackColor = true;
            this.boton.Click += new System.EventHandler(this.boton_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // EntradaArchivo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Controls.Add(this.boton);
            this.Controls.Add(this.Caja);
            this.Controls.Add(this.etiqueta);
            this.Name = "EntradaArchivo";
            this.Size = new System.Drawing.Size(130, 37);
            this.Resize += new System.EventHandler(EntradaArchivo_Resize);
            this.KeyPress += new KeyPressEventHandler(EntradaArchivo_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region DISEÑADOR
        // Formato de DESIGNER
        // (parte fija)
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        public class ControlDesigner : System.Windows.Forms.Design.ControlDesigner
        {

            private DesignerActionListCollection actionList;

            public override DesignerActionListCollection ActionLists
            {
                get
                {
                    if (null == actionList)
                    {
                        actionList = new DesignerActionListCollection();
                        actionList.Add(new ControlActionList(this.Component));
                    }
                    return actionList;
                }
            }
        }
        // (parte fija)
        public class ControlActionList : DesignerActionList
        {

            private EntradaArchivo componente;
            private DesignerActionUIService designerActionUISvc;

            public ControlActionList(IComponent component)
                : base(component)
            {
                this.componente = component as EntradaArchivo;
                this.designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
            }

            // Cada propiedad del control debe ser declarada aquí
            public string _Columna
            {
                get { return componente._Columna; }
                set
                {
                    GetPropertyByName("_Columna").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            public string _ExtensionDescripcion
            {
                get { return componente._ExtensionDescripcion; }
                set
                {
                    GetPropertyByName("_ExtensionDescripcion").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            public string _ExtensionTipo
            {
                get { return componente._ExtensionTipo; }
                set
                {
                    GetPropertyByName("_ExtensionTipo").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            public string _AyudaContextual
            {
                get { return componente._AyudaContextual; }
                set
                {
                    GetPropertyByName("_AyudaContextual").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            public EntradaArchivo.Tipo _Tipo
            {
                get { return componente._Tipo; }
                set
                {
                    GetPropertyByName("_Tipo").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            public EntradaArchivo.TipoApertura _TipoApertura
            {
                get { return componente._TipoApertura; }
                set
                {
                    GetPropertyByName("_TipoApertura").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            public bool _Enabled
            {
                get { return componente._Enabled; }
                set
                {
                    GetPropertyByName("_Enabled").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            public int _AnchoEntrada
            {
                get { return componente._AnchoEntrada; }
                set
                {
                    GetPropertyByName("_AnchoEntrada").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            public string _Titulo
            {
                get { return componente._Titulo; }
                set
                {
                    GetPropertyByName("_Titulo").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            public bool _Mayusculas
            {
                get { return componente._Mayusculas; }
                set
                {
                    GetPropertyByName("_Mayusculas").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            public bool _Minusculas
            {
                get { return componente._Minusculas; }
                set
                {
                    GetPropertyByName("_Minusculas").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            public string _Valor
            {
                get { return componente._Valor; }
                set
                {
                    GetPropertyByName("_Valor").SetValue(componente, value);
                    designerActionUISvc.Refresh(this.Component);
                }
            }

            private PropertyDescriptor GetPropertyByName(String propName)
            {
                PropertyDescriptor prop;
                prop = TypeDescriptor.GetProperties(componente)[propName];
                if (null == prop)
                {
                    throw new ArgumentException("Propiedad del componente no encontrada", propName);
                }
                else
                {
                    return prop;
                }
            }

            public override DesignerActionItemCollection GetSortedActionItems()
            {
                DesignerActionItemCollection items = new DesignerActionItemCollection();

                // Cada grupo de parámetros de distinción debe ser declarado aquí
                items.Add(new DesignerActionHeaderItem("Apariencia"));
                items.Add(new DesignerActionHeaderItem("Datos"));
                items.Add(new DesignerActionHeaderItem("Otros datos"));

                // Cada propiedad del control debe ser declarada aquí
                // Para mostrar las variables del user control en el diseñador

                items.Add(new DesignerActionPropertyItem("_Columna", "Columna BD:",
                "Datos", "Columna de acceso a la base de datos"));
                items.Add(new DesignerActionPropertyItem("_ExtensionTipo", "Extensión:",
                "Otros datos", "Extensión de archivos"));
                items.Add(new DesignerActionPropertyItem("_ExtensionDescripcion", "Descripción ext.:",
                "Otros datos", "Descripción de la extensión"));
                items.Add(new DesignerActionPropertyItem("_AyudaContextual", "Ayuda cont.:",
                "Otros datos", ""));
                items.Add(new DesignerActionPropertyItem("_Tipo", "Tipo:",
                "Datos", "Si es maestro o detalles"));
                items.Add(new DesignerActionPropertyItem("_TipoApertura", "Apertura/Guardado:",
                "Otros datos", ""));
                items.Add(new DesignerActionPropertyItem("_Enabled", "Disponib. entrada:",
                "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_AnchoEntrada", "Ancho entrada:",
                "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_Titulo", "Título:",
                "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_Mayusculas", "Mayúsculas",
                "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_Minusculas", "Minúsculas",
                "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_Valor", "Valor:",
                "Datos", ""));

                StringBuilder sb1 = new StringBuilder("Posición: ");
                sb1.Append(componente.Location);
                StringBuilder sb2 = new StringBuilder("Tamaño: ");
                sb2.Append(componente.Size);
                items.Add(new DesignerActionTextItem(Convert.ToString(sb1), "Información"));
                items.Add(new DesignerActionTextItem(Convert.ToString(sb2), "Información"));
                return items;
            }

        }
        #endregion

    }
}
