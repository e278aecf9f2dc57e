namespace Controles.SeleccionBD
{
    partial class frmSeleccionBD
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
            this.texto = new System.Windows.Forms.Label();
            this.Desplegable = new System.Windows.Forms.ComboBox();
            this.boton2 = new Controles.Boton();
            this.etiqueta1 = new Controles.Etiqueta();
            this.SuspendLayout();
            // 
            // texto
            // 
            this.texto.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.texto.ForeColor = System.Drawing.Color.Navy;
            this.texto.Location = new System.Drawing.Point(1, 20);
            this.texto.Name = "texto";
            this.texto.Size = new System.Drawing.Size(291, 16);
            this.texto.TabIndex = 0;
            this.texto.Text = "Seleccione una de las bases de datos existentes:";
            // 
            // Desplegable
            // 
            this.Desplegable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Desplegable.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Desplegable.FormattingEnabled = true;
            this.Desplegable.Location = new System.Drawing.Point(4, 39);
            this.Desplegable.Name = "Desplegable";
            this.Desplegable.Size = new System.Drawing.Size(288, 22);
            this.Desplegable.TabIndex = 29;
            // 
            // boton2
            // 
            this.boton2._AyudaContextual = null;
            this.boton2._TextoBoton = "ENTRAR EN LA BASE DE DATOS";
            this.boton2.ForeColor = System.Drawing.Color.Navy;
            this.boton2.Location = new System.Drawing.Point(4, 66);
            this.boton2.Name = "boton2";
            this.boton2.Size = new System.Drawing.Size(288, 45);
            this.boton2.TabIndex = 28;
            this.boton2.__AlPulsar += new System.EventHandler(this.boton2___AlPulsar);
            // 
            // etiqueta1
            // 
            this.etiqueta1._Titulo = "Selección de base de datos";
            this.etiqueta1.Location = new System.Drawing.Point(0, 0);
            this.etiqueta1.Name = "etiqueta1";
            this.etiqueta1.Size = new System.Drawing.Size(294, 17);
            this.etiqueta1.TabIndex = 27;
            // 
            // frmSeleccionBD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(295, 112);
            this.ControlBox = false;
            this.Controls.Add(this.Desplegable);
            this.Controls.Add(this.boton2);
            this.Controls.Add(this.etiqueta1);
            this.Controls.Add(this.texto);
            this.Name = "frmSeleccionBD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SELECCIÓN DE BASE DE DATOS";
            this.Load += new System.EventHandler(this.frmPrimerUso_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label texto;
        private Controles.Boton boton2;
        private Controles.Etiqueta etiqueta1;
        private System.Windows.Forms.ComboBox Desplegable;
    }
}
