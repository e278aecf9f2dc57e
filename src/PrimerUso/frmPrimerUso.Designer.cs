namespace Controles.PrimerUso
{
    partial class frmPrimerUso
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
            this.etiqueta1 = new Controles.Etiqueta();
            this.texto = new System.Windows.Forms.Label();
            this.txtMail = new System.Windows.Forms.TextBox();
            this.botonAceptar = new Controles.Boton();
            this.SuspendLayout();
            // 
            // etiqueta1
            // 
            this.etiqueta1._Titulo = "Primer uso del programa";
            this.etiqueta1.Location = new System.Drawing.Point(0, 0);
            this.etiqueta1.Name = "etiqueta1";
            this.etiqueta1.Size = new System.Drawing.Size(340, 17);
            this.etiqueta1.TabIndex = 0;
            // 
            // texto
            // 
            this.texto.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.texto.ForeColor = System.Drawing.Color.Navy;
            this.texto.Location = new System.Drawing.Point(4, 22);
            this.texto.Name = "texto";
            this.texto.Size = new System.Drawing.Size(332, 16);
            this.texto.TabIndex = 1;
            this.texto.Text = "Introduzca su correo electrónico:";
            // 
            // txtMail
            // 
            this.txtMail.Location = new System.Drawing.Point(4, 41);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(332, 20);
            this.txtMail.TabIndex = 2;
            // 
            // botonAceptar
            // 
            this.botonAceptar._AyudaContextual = null;
            this.botonAceptar._TextoBoton = "Aceptar";
            this.botonAceptar._TipoBoton = Controles.Boton.Tipo.ACEPTAR;
            this.botonAceptar.Location = new System.Drawing.Point(246, 67);
            this.botonAceptar.Name = "botonAceptar";
            this.botonAceptar.Size = new System.Drawing.Size(90, 45);
            this.botonAceptar.TabIndex = 3;
            this.botonAceptar.__AlPulsar += new System.EventHandler(this.botonAceptar___AlPulsar);
            // 
            // frmPrimerUso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(340, 116);
            this.ControlBox = false;
            this.Controls.Add(this.botonAceptar);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.texto);
            this.Controls.Add(this.etiqueta1);
            this.Name = "frmPrimerUso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRIMER USO";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controles.Etiqueta etiqueta1;
        private System.Windows.Forms.Label texto;
        public System.Windows.Forms.TextBox txtMail;
        private Controles.Boton botonAceptar;
    }
}
