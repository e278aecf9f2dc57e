namespace Controles.Usuarios
{
    partial class frmGestionUsuario
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Guardar = new Boton();
            this.Borrar = new Boton();
            this.Nuevo = new Boton();
            this.Usuario = new Entrada();
            this.Contrasena = new Entrada();
            this.etiqueta2 = new Etiqueta();
            this.Datos = new TablaListado();
            this.etiqueta1 = new Etiqueta();
            ((System.ComponentModel.ISupportInitialize)(this.Datos)).BeginInit();
            this.SuspendLayout();
            // 
            // Guardar
            // 
            this.Guardar._AyudaContextual = null;
            this.Guardar._TextoBoton = "Guardar";
            this.Guardar._TipoBoton = Boton.Tipo.GUARDAR;
            this.Guardar.Location = new System.Drawing.Point(81, 340);
            this.Guardar.Name = "Guardar";
            this.Guardar.Size = new System.Drawing.Size(74, 45);
            this.Guardar.TabIndex = 4;
            this.Guardar.__AlPulsar += new System.EventHandler(this.Guardar___AlPulsar);
            // 
            // Borrar
            // 
            this.Borrar._AyudaContextual = null;
            this.Borrar._TextoBoton = "Borrar";
            this.Borrar._TipoBoton = Boton.Tipo.BORRADO;
            this.Borrar.Location = new System.Drawing.Point(161, 340);
            this.Borrar.Name = "Borrar";
            this.Borrar.Size = new System.Drawing.Size(74, 45);
            this.Borrar.TabIndex = 5;
            this.Borrar.__AlPulsar += new System.EventHandler(this.Borrar___AlPulsar);
            // 
            // Nuevo
            // 
            this.Nuevo._AyudaContextual = null;
            this.Nuevo._TextoBoton = "Nuevo";
            this.Nuevo.Location = new System.Drawing.Point(1, 340);
            this.Nuevo.Name = "Nuevo";
            this.Nuevo.Size = new System.Drawing.Size(74, 45);
            this.Nuevo.TabIndex = 3;
            this.Nuevo.__AlPulsar += new System.EventHandler(this.Nuevo___AlPulsar);
            // 
            // Usuario
            // 
            this.Usuario._Ancho = 0;
            this.Usuario._AyudaContextual = null;
            this.Usuario._Columna = null;
            this.Usuario._Decimales = 0;
            this.Usuario._EsFoco = true;
            this.Usuario._MaxCaracteres = 6;
            this.Usuario._Obligatorio = true;
            this.Usuario._Pdf = null;
            this.Usuario._TablaVisible = false;
            this.Usuario._TextoBloqueo = null;
            this.Usuario._Tipo = Entrada.Tipo.MAESTRO;
            this.Usuario._TipoDato = Entrada.TipoDato.TEXTO;
            this.Usuario._Titulo = "Usuario:";
            this.Usuario._ValorPorDefecto = null;
            this.Usuario.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Usuario.Location = new System.Drawing.Point(1, 298);
            this.Usuario.Name = "Usuario";
            this.Usuario.Size = new System.Drawing.Size(114, 36);
            this.Usuario.TabIndex = 0;
            // 
            // Contrasena
            // 
            this.Contrasena._Ancho = 0;
            this.Contrasena._AyudaContextual = null;
            this.Contrasena._Columna = "NOMBRE";
            this.Contrasena._Decimales = 0;
            this.Contrasena._EsFoco = true;
            this.Contrasena._EsPassword = true;
            this.Contrasena._MaxCaracteres = 6;
            this.Contrasena._Obligatorio = true;
            this.Contrasena._Pdf = null;
            this.Contrasena._TablaVisible = false;
            this.Contrasena._TextoBloqueo = null;
            this.Contrasena._Tipo = Entrada.Tipo.MAESTRO;
            this.Contrasena._TipoDato = Entrada.TipoDato.TEXTO;
            this.Contrasena._Titulo = "Contraseña";
            this.Contrasena._ValorPorDefecto = null;
            this.Contrasena.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Contrasena.Location = new System.Drawing.Point(121, 298);
            this.Contrasena.Name = "Contrasena";
            this.Contrasena.Size = new System.Drawing.Size(114, 36);
            this.Contrasena.TabIndex = 1;
            // 
            // etiqueta2
            // 
            this.etiqueta2._Titulo = "Edición de registros";
            this.etiqueta2.Location = new System.Drawing.Point(1, 275);
            this.etiqueta2.Name = "etiqueta2";
            this.etiqueta2.Size = new System.Drawing.Size(234, 17);
            this.etiqueta2.TabIndex = 29;
            // 
            // Datos
            // 
            this.Datos._Formulario = null;
            this.Datos._Tipo = TablaListado.TipoTabla.MAESTRO;
            this.Datos._Titulo = null;
            this.Datos.AllowUserToAddRows = false;
            this.Datos.AllowUserToDeleteRows = false;
            this.Datos.AllowUserToOrderColumns = true;
            this.Datos.AllowUserToResizeColumns = false;
            this.Datos.AllowUserToResizeRows = false;
            this.Datos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Datos.DefaultCellStyle = dataGridViewCellStyle1;
            this.Datos.Location = new System.Drawing.Point(1, 18);
            this.Datos.MultiSelect = false;
            this.Datos.Name = "Datos";
            this.Datos.ReadOnly = true;
            this.Datos.RowHeadersWidth = 30;
            this.Datos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Datos.Size = new System.Drawing.Size(234, 251);
            this.Datos.TabIndex = 28;
            this.Datos.TabStop = false;
            this.Datos.SelectionChanged += new System.EventHandler(this.Datos_SelectionChanged);
            // 
            // etiqueta1
            // 
            this.etiqueta1._Titulo = "Selección de registros";
            this.etiqueta1.Location = new System.Drawing.Point(1, 3);
            this.etiqueta1.Name = "etiqueta1";
            this.etiqueta1.Size = new System.Drawing.Size(234, 17);
            this.etiqueta1.TabIndex = 27;
            // 
            // frmGestionUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(238, 393);
            this.Controls.Add(this.Guardar);
            this.Controls.Add(this.Borrar);
            this.Controls.Add(this.Nuevo);
            this.Controls.Add(this.Usuario);
            this.Controls.Add(this.Contrasena);
            this.Controls.Add(this.etiqueta2);
            this.Controls.Add(this.Datos);
            this.Controls.Add(this.etiqueta1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGestionUsuario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestión de usuarios";
            this.Load += new System.EventHandler(this.frmGestionUsuario_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Datos)).EndInit();
            this.ResumeLayout(false);
        }

        private Entrada Contrasena;
        private Etiqueta etiqueta2;
        private TablaListado Datos;
        private Etiqueta etiqueta1;
        private Entrada Usuario;
        private Boton Nuevo;
        private Boton Borrar;
        private Boton Guardar;
    }
}
