namespace Controles.Pantallas
{
    partial class frmErrores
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErrores));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.solapa1 = new Solapa();
            this.navegadorDatos1 = new NavegadorDatos();
            this.datos1 = new Datos();
            this.tablaListado1 = new TablaListado();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.entrada5 = new Entrada();
            this.entrada3 = new Entrada();
            this.entrada2 = new Entrada();
            this.etiqueta2 = new Etiqueta();
            this.entrada1 = new Entrada();
            this.entrada4 = new Entrada();
            this.etiqueta1 = new Etiqueta();
            this.solapa1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablaListado1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // solapa1
            // 
            this.solapa1._Navegador = this.navegadorDatos1;
            this.solapa1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.solapa1.Controls.Add(this.tabPage1);
            this.solapa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.solapa1.Location = new System.Drawing.Point(0, 0);
            this.solapa1.Name = "solapa1";
            this.solapa1.SelectedIndex = 0;
            this.solapa1.Size = new System.Drawing.Size(710, 467);
            this.solapa1.TabIndex = 14;
            // 
            // navegadorDatos1
            // 
            this.navegadorDatos1._Datos = this.datos1;
            this.navegadorDatos1._TextoAyuda = null;
            this.navegadorDatos1._Tipo = NavegadorDatos.Tipo.NORMAL;
            this.navegadorDatos1._VisibleActualizar = true;
            this.navegadorDatos1._VisibleAnterior = true;
            this.navegadorDatos1._VisibleBuscar = true;
            this.navegadorDatos1._VisibleFiltrar = true;
            this.navegadorDatos1._VisibleListadoAvanzado = true;
            this.navegadorDatos1._VisiblePrimero = true;
            this.navegadorDatos1._VisibleSiguiente = true;
            this.navegadorDatos1._VisibleUltimo = true;
            this.navegadorDatos1.BackColor = System.Drawing.Color.Transparent;
            this.navegadorDatos1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("navegadorDatos1.BackgroundImage")));
            this.navegadorDatos1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.navegadorDatos1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navegadorDatos1.Location = new System.Drawing.Point(0, 467);
            this.navegadorDatos1.Name = "navegadorDatos1";
            this.navegadorDatos1.Size = new System.Drawing.Size(710, 48);
            this.navegadorDatos1.TabIndex = 3;
            // 
            // datos1
            // 
            this.datos1._ClaveDetalle = null;
            this.datos1._ClaveMaestro = "ID";
            this.datos1._Consulta1 = null;
            this.datos1._Consulta2 = null;
            this.datos1._ConsultaOrden = null;
            this.datos1._Formulario = this;
            this.datos1._NombreTabla = "ERRORES";
            this.datos1._NombreTablaDetalle = null;
            this.datos1._NombreTablaDetalle2 = null;
            this.datos1._NombreTablaDetalle3 = null;
            this.datos1._NombreTablaDetalle4 = null;
            this.datos1._NombreTablaDetalle5 = null;
            this.datos1._NombreTablaDetalle6 = null;
            this.datos1._NombreTablaDetalle7 = null;
            this.datos1._NombreTablaDetalle8 = null;
            this.datos1._Tabla = this.tablaListado1;
            this.datos1._TablaDetalle = null;
            this.datos1._TablaDetalle2 = null;
            this.datos1._TablaDetalle3 = null;
            this.datos1._TablaDetalle4 = null;
            this.datos1._TablaDetalle5 = null;
            this.datos1._TablaDetalle6 = null;
            this.datos1._TablaDetalle7 = null;
            this.datos1._TablaDetalle8 = null;
            this.datos1._Tipo = Datos.Tipo.NORMAL;
            this.datos1._Usuario = "";
            this.datos1.BackColor = System.Drawing.SystemColors.Info;
            this.datos1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.datos1.Location = new System.Drawing.Point(666, 15);
            this.datos1.Name = "datos1";
            this.datos1.Size = new System.Drawing.Size(36, 35);
            this.datos1.TabIndex = 33;
            this.datos1.Visible = false;
            // 
            // tablaListado1
            // 
            this.tablaListado1._Datos = this.datos1;
            this.tablaListado1._Formulario = null;
            this.tablaListado1._IndiceBarraDetalle = 0;
            this.tablaListado1._Tipo = TablaListado.TipoTabla.MAESTRO;
            this.tablaListado1._Titulo = null;
            this.tablaListado1.AllowUserToAddRows = false;
            this.tablaListado1.AllowUserToDeleteRows = false;
            this.tablaListado1.AllowUserToOrderColumns = true;
            this.tablaListado1.AllowUserToResizeColumns = false;
            this.tablaListado1.AllowUserToResizeRows = false;
            this.tablaListado1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tablaListado1.DefaultCellStyle = dataGridViewCellStyle1;
            this.tablaListado1.Location = new System.Drawing.Point(0, 15);
            this.tablaListado1.MultiSelect = false;
            this.tablaListado1.Name = "tablaListado1";
            this.tablaListado1.ReadOnly = true;
            this.tablaListado1.RowHeadersWidth = 30;
            this.tablaListado1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tablaListado1.Size = new System.Drawing.Size(702, 286);
            this.tablaListado1.TabIndex = 24;
            this.tablaListado1.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPage1.Controls.Add(this.entrada5);
            this.tabPage1.Controls.Add(this.entrada3);
            this.tabPage1.Controls.Add(this.entrada2);
            this.tabPage1.Controls.Add(this.etiqueta2);
            this.tabPage1.Controls.Add(this.datos1);
            this.tabPage1.Controls.Add(this.tablaListado1);
            this.tabPage1.Controls.Add(this.entrada1);
            this.tabPage1.Controls.Add(this.entrada4);
            this.tabPage1.Controls.Add(this.etiqueta1);
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(702, 440);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Edición de registros";
            // 
            // entrada5
            // 
            this.entrada5._Ancho = 0;
            this.entrada5._AyudaContextual = null;
            this.entrada5._ColorFondo = System.Drawing.Color.LightSteelBlue;
            this.entrada5._ColorFondoTabla = System.Drawing.Color.Empty;
            this.entrada5._Columna = "HORA";
            this.entrada5._Decimales = 0;
            this.entrada5._EsFoco = true;
            this.entrada5._Fuente = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.entrada5._Imagen1 = null;
            this.entrada5._Imagen2 = null;
            this.entrada5._IndiceBarraDetalle = 0;
            this.entrada5._MaxCaracteres = 5;
            this.entrada5._Pdf = null;
            this.entrada5._RealNegativo = false;
            this.entrada5._TablaAncho = 0;
            this.entrada5._TablaNegrita = false;
            this.entrada5._TablaVisible = false;
            this.entrada5._TextoBloqueo = null;
            this.entrada5._Tipo = Entrada.Tipo.MAESTRO;
            this.entrada5._TipoDato = Entrada.TipoDato.TEXTO;
            this.entrada5._Titulo = "HORA";
            this.entrada5._ValorInicial = null;
            this.entrada5._ValorPorDefecto = null;
            this.entrada5.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entrada5.Location = new System.Drawing.Point(659, 325);
            this.entrada5.Name = "entrada5";
            this.entrada5.Size = new System.Drawing.Size(39, 36);
            this.entrada5.TabIndex = 3;
            // 
            // entrada3
            // 
            this.entrada3._Ancho = 0;
            this.entrada3._AyudaContextual = null;
            this.entrada3._ColorFondo = System.Drawing.Color.LightSteelBlue;
            this.entrada3._ColorFondoTabla = System.Drawing.Color.Empty;
            this.entrada3._Columna = "FECHA";
            this.entrada3._Decimales = 0;
            this.entrada3._EsFoco = true;
            this.entrada3._Fuente = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.entrada3._Imagen1 = null;
            this.entrada3._Imagen2 = null;
            this.entrada3._IndiceBarraDetalle = 0;
            this.entrada3._MaxCaracteres = 10;
            this.entrada3._Pdf = null;
            this.entrada3._RealNegativo = false;
            this.entrada3._TablaAncho = 0;
            this.entrada3._TablaNegrita = false;
            this.entrada3._TablaVisible = true;
            this.entrada3._TextoBloqueo = null;
            this.entrada3._Tipo = Entrada.Tipo.MAESTRO;
            this.entrada3._TipoDato = Entrada.TipoDato.FECHA;
            this.entrada3._Titulo = "FECHA";
            this.entrada3._ValorInicial = null;
            this.entrada3._ValorPorDefecto = null;
            this.entrada3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entrada3.Location = new System.Drawing.Point(588, 325);
            this.entrada3.Name = "entrada3";
            this.entrada3.Size = new System.Drawing.Size(65, 36);
            this.entrada3.TabIndex = 2;
            // 
            // entrada2
            // 
            this.entrada2._Ancho = 0;
            this.entrada2._AyudaContextual = null;
            this.entrada2._ColorFondo = System.Drawing.Color.LightSteelBlue;
            this.entrada2._ColorFondoTabla = System.Drawing.Color.Empty;
            this.entrada2._Columna = "MENSAJE";
            this.entrada2._Decimales = 0;
            this.entrada2._EsFoco = true;
            this.entrada2._Fuente = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.entrada2._Imagen1 = null;
            this.entrada2._Imagen2 = null;
            this.entrada2._IndiceBarraDetalle = 0;
            this.entrada2._MaxCaracteres = 30;
            this.entrada2._Multilinea = true;
            this.entrada2._Pdf = null;
            this.entrada2._RealNegativo = false;
            this.entrada2._TablaAncho = 0;
            this.entrada2._TablaNegrita = false;
            this.entrada2._TablaVisible = true;
            this.entrada2._TextoBloqueo = null;
            this.entrada2._Tipo = Entrada.Tipo.MAESTRO;
            this.entrada2._TipoDato = Entrada.TipoDato.TEXTO;
            this.entrada2._Titulo = "MENSAJE";
            this.entrada2._ValorInicial = null;
            this.entrada2._ValorPorDefecto = null;
            this.entrada2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entrada2.Location = new System.Drawing.Point(3, 363);
            this.entrada2.Name = "entrada2";
            this.entrada2.Size = new System.Drawing.Size(695, 74);
            this.entrada2.TabIndex = 4;
            // 
            // etiqueta2
            // 
            this.etiqueta2._ColorFondo = System.Drawing.Color.LightSteelBlue;
            this.etiqueta2._Titulo = "Edición de registros";
            this.etiqueta2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.etiqueta2.Location = new System.Drawing.Point(0, 302);
            this.etiqueta2.Name = "etiqueta2";
            this.etiqueta2.Size = new System.Drawing.Size(702, 17);
            this.etiqueta2.TabIndex = 25;
            // 
            // entrada1
            // 
            this.entrada1._Ancho = 0;
            this.entrada1._AyudaContextual = null;
            this.entrada1._CampoClave = true;
            this.entrada1._ColorFondo = System.Drawing.Color.LightSteelBlue;
            this.entrada1._ColorFondoTabla = System.Drawing.Color.Empty;
            this.entrada1._Columna = "ID";
            this.entrada1._Decimales = 0;
            this.entrada1._Fuente = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.entrada1._Imagen1 = null;
            this.entrada1._Imagen2 = null;
            this.entrada1._IndiceBarraDetalle = 0;
            this.entrada1._MaxCaracteres = 32767;
            this.entrada1._Pdf = null;
            this.entrada1._RealNegativo = false;
            this.entrada1._TablaAncho = 0;
            this.entrada1._TablaNegrita = false;
            this.entrada1._TablaVisible = true;
            this.entrada1._TextoBloqueo = null;
            this.entrada1._Tipo = Entrada.Tipo.MAESTRO;
            this.entrada1._TipoDato = Entrada.TipoDato.ENTERO;
            this.entrada1._Titulo = "ID";
            this.entrada1._ValorInicial = null;
            this.entrada1._ValorPorDefecto = null;
            this.entrada1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entrada1.Location = new System.Drawing.Point(3, 324);
            this.entrada1.Name = "entrada1";
            this.entrada1.Size = new System.Drawing.Size(50, 36);
            this.entrada1.TabIndex = 0;
            // 
            // entrada4
            // 
            this.entrada4._Ancho = 0;
            this.entrada4._AyudaContextual = null;
            this.entrada4._ColorFondo = System.Drawing.Color.LightSteelBlue;
            this.entrada4._ColorFondoTabla = System.Drawing.Color.Empty;
            this.entrada4._Columna = "ASUNTO";
            this.entrada4._Decimales = 0;
            this.entrada4._EsFoco = true;
            this.entrada4._Fuente = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.entrada4._Imagen1 = null;
            this.entrada4._Imagen2 = null;
            this.entrada4._IndiceBarraDetalle = 0;
            this.entrada4._MaxCaracteres = 30;
            this.entrada4._Pdf = null;
            this.entrada4._RealNegativo = false;
            this.entrada4._TablaAncho = 0;
            this.entrada4._TablaNegrita = false;
            this.entrada4._TablaVisible = true;
            this.entrada4._TextoBloqueo = null;
            this.entrada4._Tipo = Entrada.Tipo.MAESTRO;
            this.entrada4._TipoDato = Entrada.TipoDato.TEXTO;
            this.entrada4._Titulo = "ASUNTO";
            this.entrada4._ValorInicial = null;
            this.entrada4._ValorPorDefecto = null;
            this.entrada4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entrada4.Location = new System.Drawing.Point(59, 324);
            this.entrada4.Name = "entrada4";
            this.entrada4.Size = new System.Drawing.Size(523, 36);
            this.entrada4.TabIndex = 1;
            // 
            // etiqueta1
            // 
            this.etiqueta1._ColorFondo = System.Drawing.Color.LightSteelBlue;
            this.etiqueta1._Titulo = "Selección de registros";
            this.etiqueta1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.etiqueta1.Location = new System.Drawing.Point(0, 0);
            this.etiqueta1.Name = "etiqueta1";
            this.etiqueta1.Size = new System.Drawing.Size(702, 17);
            this.etiqueta1.TabIndex = 23;
            // 
            // frmErrores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(710, 515);
            this.Controls.Add(this.solapa1);
            this.Controls.Add(this.navegadorDatos1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmErrores";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmErrores_Load);
            this.solapa1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablaListado1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private NavegadorDatos navegadorDatos1;
        private Solapa solapa1;
        private System.Windows.Forms.TabPage tabPage1;
        private TablaListado tablaListado1;
        private Entrada entrada4;
        private Entrada entrada1;
        private Etiqueta etiqueta2;
        private Etiqueta etiqueta1;
        public Datos datos1;
        private Entrada entrada5;
        private Entrada entrada3;
        private Entrada entrada2;
    }
}
