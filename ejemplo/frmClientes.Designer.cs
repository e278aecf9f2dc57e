namespace Ejemplo
{
    partial class frmClientes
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.solapa1 = new Controles.Solapa();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.navegadorDatos1 = new Controles.NavegadorDatos();
            this.datos1 = new Controles.Datos();
            this.entradaId = new Controles.Entrada();
            this.entradaNombre = new Controles.Entrada();
            this.entradaAlta = new Controles.Entrada();
            this.entradaSaldo = new Controles.Entrada();
            this.entradaDetalleId = new Controles.Entrada();
            this.consultaDetalleCliente = new Controles.EntradaConsulta();
            this.entradaDetalleFecha = new Controles.Entrada();
            this.entradaDetalleMotivo = new Controles.Entrada();
            this.consultaProvincia = new Controles.EntradaConsulta();
            this.checkActivo = new Controles.EntradaCheck();
            this.tablaListado1 = new Controles.TablaListado();
            this.tablaDetalle = new Controles.TablaListado();
            this.navegadorDetalle1 = new Controles.NavegadorDetalle();
            this.navegadorVisitas = new Controles.NavegadorDatos();
            this.solapa1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablaListado1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablaDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // solapa1
            // 
            this.solapa1._Navegador = this.navegadorDatos1;
            this.solapa1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.solapa1.Controls.Add(this.tabPage1);
            this.solapa1.Controls.Add(this.tabPage2);
            this.solapa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.solapa1.Name = "solapa1";
            this.solapa1.SelectedIndex = 0;
            this.solapa1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPage1.Controls.Add(this.tablaListado1);
            this.tabPage1.Controls.Add(this.datos1);
            this.tabPage1.Controls.Add(this.entradaId);
            this.tabPage1.Controls.Add(this.entradaNombre);
            this.tabPage1.Controls.Add(this.entradaAlta);
            this.tabPage1.Controls.Add(this.entradaSaldo);
            this.tabPage1.Controls.Add(this.consultaProvincia);
            this.tabPage1.Controls.Add(this.checkActivo);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Clientes";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPage2.Controls.Add(this.tablaDetalle);
            this.tabPage2.Controls.Add(this.navegadorDetalle1);
            this.tabPage2.Controls.Add(this.navegadorVisitas);
            this.tabPage2.Controls.Add(this.entradaDetalleId);
            this.tabPage2.Controls.Add(this.consultaDetalleCliente);
            this.tabPage2.Controls.Add(this.entradaDetalleFecha);
            this.tabPage2.Controls.Add(this.entradaDetalleMotivo);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Visitas";
            // 
            // navegadorDatos1
            // 
            this.navegadorDatos1._Datos = this.datos1;
            this.navegadorDatos1._Tipo = Controles.NavegadorDatos.Tipo.NORMAL;
            this.navegadorDatos1._VisibleActualizar = true;
            this.navegadorDatos1._VisibleAnterior = true;
            this.navegadorDatos1._VisiblePrimero = true;
            this.navegadorDatos1._VisibleSiguiente = true;
            this.navegadorDatos1._VisibleUltimo = true;
            this.navegadorDatos1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navegadorDatos1.Name = "navegadorDatos1";
            this.navegadorDatos1.Size = new System.Drawing.Size(710, 48);
            this.navegadorDatos1.TabIndex = 1;
            // 
            // datos1
            // 
            this.datos1._ClaveDetalle = "CLIENTE";
            this.datos1._ClaveMaestro = "ID";
            this.datos1._Formulario = this;
            this.datos1._NombreTabla = "CLIENTES";
            this.datos1._NombreTablaDetalle = "VISITAS";
            this.datos1._Tabla = this.tablaListado1;
            this.datos1._TablaDetalle = this.tablaDetalle;
            this.datos1._Tipo = Controles.Datos.Tipo.MAESTRODETALLE;
            this.datos1._Usuario = "";
            this.datos1.Location = new System.Drawing.Point(666, 0);
            this.datos1.Name = "datos1";
            this.datos1.Size = new System.Drawing.Size(36, 35);
            this.datos1.Visible = false;
            // 
            // tablaListado1
            // 
            this.tablaListado1._Datos = this.datos1;
            this.tablaListado1._Tipo = Controles.TablaListado.TipoTabla.MAESTRO;
            this.tablaListado1.AllowUserToAddRows = false;
            this.tablaListado1.AllowUserToDeleteRows = false;
            this.tablaListado1.Location = new System.Drawing.Point(0, 0);
            this.tablaListado1.MultiSelect = false;
            this.tablaListado1.Name = "tablaListado1";
            this.tablaListado1.ReadOnly = true;
            this.tablaListado1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tablaListado1.Size = new System.Drawing.Size(702, 225);
            this.tablaListado1.TabStop = false;
            // 
            // tablaDetalle
            // 
            this.tablaDetalle._Datos = this.datos1;
            this.tablaDetalle._Tipo = Controles.TablaListado.TipoTabla.DETALLE;
            this.tablaDetalle.AllowUserToAddRows = false;
            this.tablaDetalle.AllowUserToDeleteRows = false;
            this.tablaDetalle.Location = new System.Drawing.Point(0, 0);
            this.tablaDetalle.MultiSelect = false;
            this.tablaDetalle.Name = "tablaDetalle";
            this.tablaDetalle.ReadOnly = true;
            this.tablaDetalle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tablaDetalle.Size = new System.Drawing.Size(650, 180);
            this.tablaDetalle.TabStop = false;
            this.tablaDetalle._IndiceBarraDetalle = 0;
            // 
            // entradaId
            // 
            this.entradaId._Columna = "ID";
            this.entradaId._Titulo = "CÓDIGO";
            this.entradaId._Tipo = Controles.Entrada.Tipo.MAESTRO;
            this.entradaId._TipoDato = Controles.Entrada.TipoDato.ENTERO;
            this.entradaId._TablaVisible = true;
            this.entradaId._CampoClave = true;
            this.entradaId.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entradaId.Location = new System.Drawing.Point(3, 230);
            this.entradaId.Name = "entradaId";
            this.entradaId.Size = new System.Drawing.Size(60, 36);
            this.entradaId.TabIndex = 0;
            // 
            // entradaNombre
            // 
            this.entradaNombre._Columna = "NOMBRE";
            this.entradaNombre._Titulo = "NOMBRE";
            this.entradaNombre._Tipo = Controles.Entrada.Tipo.MAESTRO;
            this.entradaNombre._TipoDato = Controles.Entrada.TipoDato.TEXTO;
            this.entradaNombre._TablaVisible = true;
            this.entradaNombre._Obligatorio = true;
            this.entradaNombre._Mayusculas = true;
            this.entradaNombre._MaxCaracteres = 100;
            this.entradaNombre.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entradaNombre.Location = new System.Drawing.Point(69, 230);
            this.entradaNombre.Name = "entradaNombre";
            this.entradaNombre.Size = new System.Drawing.Size(400, 36);
            this.entradaNombre.TabIndex = 1;
            // 
            // entradaAlta
            // 
            this.entradaAlta._Columna = "ALTA";
            this.entradaAlta._Titulo = "FECHA DE ALTA";
            this.entradaAlta._Tipo = Controles.Entrada.Tipo.MAESTRO;
            this.entradaAlta._TipoDato = Controles.Entrada.TipoDato.FECHA;
            this.entradaAlta._TablaVisible = true;
            this.entradaAlta._MaxCaracteres = 10;
            this.entradaAlta.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entradaAlta.Location = new System.Drawing.Point(475, 230);
            this.entradaAlta.Name = "entradaAlta";
            this.entradaAlta.Size = new System.Drawing.Size(90, 36);
            this.entradaAlta.TabIndex = 2;
            // 
            // entradaSaldo
            // 
            this.entradaSaldo._Columna = "SALDO";
            this.entradaSaldo._Titulo = "SALDO";
            this.entradaSaldo._Tipo = Controles.Entrada.Tipo.MAESTRO;
            this.entradaSaldo._TipoDato = Controles.Entrada.TipoDato.REAL;
            this.entradaSaldo._TablaVisible = true;
            this.entradaSaldo._Decimales = 2;
            this.entradaSaldo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entradaSaldo.Location = new System.Drawing.Point(571, 230);
            this.entradaSaldo.Name = "entradaSaldo";
            this.entradaSaldo.Size = new System.Drawing.Size(120, 36);
            this.entradaSaldo.TabIndex = 3;
            // 
            // entradaDetalleId
            // 
            this.entradaDetalleId._Columna = "ID";
            this.entradaDetalleId._Titulo = "CÓDIGO";
            this.entradaDetalleId._Tipo = Controles.Entrada.Tipo.DETALLE;
            this.entradaDetalleId._TipoDato = Controles.Entrada.TipoDato.ENTERO;
            this.entradaDetalleId._TablaVisible = true;
            this.entradaDetalleId._CampoClave = true;
            this.entradaDetalleId.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entradaDetalleId.Location = new System.Drawing.Point(3, 230);
            this.entradaDetalleId.Name = "entradaDetalleId";
            this.entradaDetalleId.Size = new System.Drawing.Size(60, 36);
            this.entradaDetalleId.TabIndex = 0;
            // 
            // consultaDetalleCliente
            // 
            this.consultaDetalleCliente._Columna = "CLIENTE";
            this.consultaDetalleCliente._Consulta = "SELECT ID, NOMBRE FROM CLIENTES";
            this.consultaDetalleCliente._NombreTablaLectura = "CLIENTES";
            this.consultaDetalleCliente._ConectadoDatos = true;
            this.consultaDetalleCliente._Numerico = true;
            this.consultaDetalleCliente._TablaVisible = true;
            this.consultaDetalleCliente._Tipo = Controles.EntradaConsulta.Tipo.DETALLE;
            this.consultaDetalleCliente._EsClaveDetalle = true;
            this.consultaDetalleCliente._IndiceBarraDetalle = 0;
            this.consultaDetalleCliente._Titulo = "CLIENTE";
            this.consultaDetalleCliente.Location = new System.Drawing.Point(69, 230);
            this.consultaDetalleCliente.Name = "consultaDetalleCliente";
            this.consultaDetalleCliente.Size = new System.Drawing.Size(250, 36);
            this.consultaDetalleCliente.TabIndex = 1;
            // 
            // entradaDetalleFecha
            // 
            this.entradaDetalleFecha._Columna = "FECHA";
            this.entradaDetalleFecha._Titulo = "FECHA";
            this.entradaDetalleFecha._Tipo = Controles.Entrada.Tipo.DETALLE;
            this.entradaDetalleFecha._TipoDato = Controles.Entrada.TipoDato.FECHA;
            this.entradaDetalleFecha._TablaVisible = true;
            this.entradaDetalleFecha._MaxCaracteres = 10;
            this.entradaDetalleFecha.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entradaDetalleFecha.Location = new System.Drawing.Point(325, 230);
            this.entradaDetalleFecha.Name = "entradaDetalleFecha";
            this.entradaDetalleFecha.Size = new System.Drawing.Size(90, 36);
            this.entradaDetalleFecha.TabIndex = 2;
            // 
            // entradaDetalleMotivo
            // 
            this.entradaDetalleMotivo._Columna = "MOTIVO";
            this.entradaDetalleMotivo._Titulo = "MOTIVO";
            this.entradaDetalleMotivo._Tipo = Controles.Entrada.Tipo.DETALLE;
            this.entradaDetalleMotivo._TipoDato = Controles.Entrada.TipoDato.TEXTO;
            this.entradaDetalleMotivo._TablaVisible = true;
            this.entradaDetalleMotivo._MaxCaracteres = 100;
            this.entradaDetalleMotivo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.entradaDetalleMotivo.Location = new System.Drawing.Point(421, 230);
            this.entradaDetalleMotivo.Name = "entradaDetalleMotivo";
            this.entradaDetalleMotivo.Size = new System.Drawing.Size(270, 36);
            this.entradaDetalleMotivo.TabIndex = 3;
            // 
            // consultaProvincia
            // 
            this.consultaProvincia._Columna = "PROVINCIA";
            this.consultaProvincia._Consulta = "SELECT ID, NOMBRE FROM PROVINCIAS";
            this.consultaProvincia._NombreTablaLectura = "PROVINCIAS";
            this.consultaProvincia._ConectadoDatos = true;
            this.consultaProvincia._Numerico = true;
            this.consultaProvincia._TablaVisible = true;
            this.consultaProvincia._Tipo = Controles.EntradaConsulta.Tipo.MAESTRO;
            this.consultaProvincia._Titulo = "PROVINCIA";
            this.consultaProvincia.Location = new System.Drawing.Point(3, 272);
            this.consultaProvincia.Name = "consultaProvincia";
            this.consultaProvincia.Size = new System.Drawing.Size(400, 36);
            this.consultaProvincia.TabIndex = 4;
            // 
            // checkActivo
            // 
            this.checkActivo._Columna = "ACTIVO";
            this.checkActivo._TablaVisible = true;
            this.checkActivo._Tipo = Controles.EntradaCheck.Tipo.MAESTRO;
            this.checkActivo._Titulo = "ACTIVO";
            this.checkActivo.Location = new System.Drawing.Point(409, 272);
            this.checkActivo.Name = "checkActivo";
            this.checkActivo.Size = new System.Drawing.Size(100, 36);
            this.checkActivo.TabIndex = 5;
            // 
            // navegadorDetalle1
            // 
            this.navegadorDetalle1._IndiceDetalle = 0;
            this.navegadorDetalle1._NavegadorDatos = this.navegadorDatos1;
            this.navegadorDetalle1.Location = new System.Drawing.Point(655, 0);
            this.navegadorDetalle1.Name = "navegadorDetalle1";
            this.navegadorDetalle1.Size = new System.Drawing.Size(41, 140);
            this.navegadorDetalle1.TabIndex = 4;
            // 
            // navegadorVisitas
            // 
            this.navegadorVisitas._Datos = this.datos1;
            this.navegadorVisitas._Tipo = Controles.NavegadorDatos.Tipo.DETALLE;
            this.navegadorVisitas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navegadorVisitas.Name = "navegadorVisitas";
            this.navegadorVisitas.Size = new System.Drawing.Size(702, 48);
            this.navegadorVisitas.TabIndex = 5;
            // 
            // frmClientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(710, 400);
            this.Controls.Add(this.solapa1);
            this.Controls.Add(this.navegadorDatos1);
            this.Name = "frmClientes";
            this.Text = "CLIENTES";
            this.Load += new System.EventHandler(this.frmClientes_Load);
            this.solapa1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablaListado1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablaDetalle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controles.Solapa solapa1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Controles.NavegadorDatos navegadorDatos1;
        public Controles.Datos datos1;
        private Controles.TablaListado tablaListado1;
        private Controles.TablaListado tablaDetalle;
        private Controles.EntradaConsulta consultaProvincia;
        private Controles.EntradaConsulta consultaDetalleCliente;
        private Controles.EntradaCheck checkActivo;
        private Controles.NavegadorDetalle navegadorDetalle1;
        private Controles.NavegadorDatos navegadorVisitas;
        private Controles.Entrada entradaId;
        private Controles.Entrada entradaNombre;
        private Controles.Entrada entradaAlta;
        private Controles.Entrada entradaSaldo;
        private Controles.Entrada entradaDetalleId;
        private Controles.Entrada entradaDetalleFecha;
        private Controles.Entrada entradaDetalleMotivo;
    }
}
