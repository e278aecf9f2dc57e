namespace Controles.ComprarAhora
{
    partial class frmComprarAhora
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
            this.lblDemo = new System.Windows.Forms.Label();
            this.lblTexto = new System.Windows.Forms.Label();
            this.lblLimitacion = new System.Windows.Forms.Label();
            this.lblPrecio = new System.Windows.Forms.Label();
            this.btnComprar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDemo
            // 
            this.lblDemo.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDemo.ForeColor = System.Drawing.Color.Navy;
            this.lblDemo.Location = new System.Drawing.Point(12, 12);
            this.lblDemo.Name = "lblDemo";
            this.lblDemo.Size = new System.Drawing.Size(420, 22);
            this.lblDemo.TabIndex = 0;
            this.lblDemo.Text = "Está usando la versión de demostración del programa";
            // 
            // lblTexto
            // 
            this.lblTexto.Location = new System.Drawing.Point(12, 40);
            this.lblTexto.Name = "lblTexto";
            this.lblTexto.Size = new System.Drawing.Size(420, 32);
            this.lblTexto.TabIndex = 1;
            this.lblTexto.Text = "La compra del programa le permitirá disfrutar indefinidamente de todas sus características.";
            // 
            // lblLimitacion
            // 
            this.lblLimitacion.ForeColor = System.Drawing.Color.DarkRed;
            this.lblLimitacion.Location = new System.Drawing.Point(12, 76);
            this.lblLimitacion.Name = "lblLimitacion";
            this.lblLimitacion.Size = new System.Drawing.Size(420, 32);
            this.lblLimitacion.TabIndex = 2;
            // 
            // lblPrecio
            // 
            this.lblPrecio.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrecio.Location = new System.Drawing.Point(12, 112);
            this.lblPrecio.Name = "lblPrecio";
            this.lblPrecio.Size = new System.Drawing.Size(420, 20);
            this.lblPrecio.TabIndex = 3;
            // 
            // btnComprar
            // 
            this.btnComprar.Location = new System.Drawing.Point(232, 144);
            this.btnComprar.Name = "btnComprar";
            this.btnComprar.Size = new System.Drawing.Size(110, 23);
            this.btnComprar.TabIndex = 4;
            this.btnComprar.Text = "Comprar ahora";
            this.btnComprar.Click += new System.EventHandler(this.btnComprar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(348, 144);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(84, 23);
            this.btnCerrar.TabIndex = 5;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // frmComprarAhora
            // 
            this.ClientSize = new System.Drawing.Size(444, 180);
            this.Controls.Add(this.lblDemo);
            this.Controls.Add(this.lblTexto);
            this.Controls.Add(this.lblLimitacion);
            this.Controls.Add(this.lblPrecio);
            this.Controls.Add(this.btnComprar);
            this.Controls.Add(this.btnCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmComprarAhora";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comprar ahora";
            this.Load += new System.EventHandler(this.frmComprarAhora_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblDemo;
        private System.Windows.Forms.Label lblTexto;
        private System.Windows.Forms.Label lblLimitacion;
        private System.Windows.Forms.Label lblPrecio;
        private System.Windows.Forms.Button btnComprar;
        private System.Windows.Forms.Button btnCerrar;
    }
}
