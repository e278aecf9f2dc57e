namespace Controles.Activaciones
{
    partial class frmActivacion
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
            this.lblTexto = new System.Windows.Forms.Label();
            this.txtClave = new System.Windows.Forms.TextBox();
            this.btnActivar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTexto
            // 
            this.lblTexto.Location = new System.Drawing.Point(12, 12);
            this.lblTexto.Name = "lblTexto";
            this.lblTexto.Size = new System.Drawing.Size(420, 30);
            this.lblTexto.TabIndex = 0;
            this.lblTexto.Text = "Introduzca la clave de activación que recibió al comprar el programa:";
            // 
            // txtClave
            // 
            this.txtClave.Location = new System.Drawing.Point(12, 46);
            this.txtClave.Name = "txtClave";
            this.txtClave.Size = new System.Drawing.Size(420, 20);
            this.txtClave.TabIndex = 1;
            // 
            // btnActivar
            // 
            this.btnActivar.Location = new System.Drawing.Point(258, 80);
            this.btnActivar.Name = "btnActivar";
            this.btnActivar.Size = new System.Drawing.Size(84, 23);
            this.btnActivar.TabIndex = 2;
            this.btnActivar.Text = "Activar";
            this.btnActivar.Click += new System.EventHandler(this.btnActivar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(348, 80);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(84, 23);
            this.btnCerrar.TabIndex = 3;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // frmActivacion
            // 
            this.AcceptButton = this.btnActivar;
            this.ClientSize = new System.Drawing.Size(444, 116);
            this.Controls.Add(this.lblTexto);
            this.Controls.Add(this.txtClave);
            this.Controls.Add(this.btnActivar);
            this.Controls.Add(this.btnCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmActivacion";
            this.Text = "Activación de la aplicación";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTexto;
        private System.Windows.Forms.TextBox txtClave;
        private System.Windows.Forms.Button btnActivar;
        private System.Windows.Forms.Button btnCerrar;
    }
}
