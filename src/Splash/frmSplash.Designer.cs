namespace Controles.Splash
{
    partial class frmSplash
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
            this.components = new System.ComponentModel.Container();
            this.aplicacion1 = new Controles.Splash.Aplicacion();
            this.texto = new System.Windows.Forms.Label();
            this.temporizador = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // aplicacion1
            // 
            this.aplicacion1.Location = new System.Drawing.Point(12, 12);
            this.aplicacion1.Name = "aplicacion1";
            this.aplicacion1.TabIndex = 0;
            // 
            // texto
            // 
            this.texto.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.texto.ForeColor = System.Drawing.Color.Navy;
            this.texto.Location = new System.Drawing.Point(15, 104);
            this.texto.Name = "texto";
            this.texto.Size = new System.Drawing.Size(394, 16);
            this.texto.TabIndex = 1;
            this.texto.Text = "Preparando la base de datos...";
            // 
            // temporizador
            // 
            this.temporizador.Interval = 800;
            this.temporizador.Tick += new System.EventHandler(this.temporizador_Tick);
            // 
            // frmSplash
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(424, 132);
            this.Controls.Add(this.aplicacion1);
            this.Controls.Add(this.texto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmSplash_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        public Controles.Splash.Aplicacion aplicacion1;
        private System.Windows.Forms.Label texto;
        private System.Windows.Forms.Timer temporizador;
    }
}
