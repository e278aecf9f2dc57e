namespace Ejemplo
{
    partial class frmPrincipal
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
            this.menuPrincipal = new System.Windows.Forms.MenuStrip();
            this.menuDatos = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClientes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUsuarios = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRecomendar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRegistro = new System.Windows.Forms.ToolStripMenuItem();
            this.menuListados = new System.Windows.Forms.ToolStripMenuItem();
            this.menuListadoClientes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuListadoProvincias = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuPrincipal
            // 
            this.menuPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDatos,
            this.menuListados});
            this.menuPrincipal.Location = new System.Drawing.Point(0, 0);
            this.menuPrincipal.Name = "menuPrincipal";
            this.menuPrincipal.Size = new System.Drawing.Size(900, 24);
            this.menuPrincipal.TabIndex = 0;
            // 
            // menuDatos
            // 
            this.menuDatos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuClientes,
            this.menuUsuarios,
            this.menuRecomendar,
            this.menuRegistro});
            this.menuDatos.Name = "menuDatos";
            this.menuDatos.Text = "DATOS";
            // 
            // menuClientes
            // 
            this.menuClientes.Name = "menuClientes";
            this.menuClientes.Text = "CLIENTES";
            this.menuClientes.Click += new System.EventHandler(this.menuClientes_Click);
            // 
            // menuUsuarios
            // 
            this.menuUsuarios.Name = "menuUsuarios";
            this.menuUsuarios.Text = "USUARIOS";
            this.menuUsuarios.Click += new System.EventHandler(this.menuUsuarios_Click);
            // 
            // menuRecomendar
            // 
            this.menuRecomendar.Name = "menuRecomendar";
            this.menuRecomendar.Text = "RECOMENDAR A UN AMIGO";
            this.menuRecomendar.Click += new System.EventHandler(this.menuRecomendar_Click);
            // 
            // menuRegistro
            // 
            this.menuRegistro.Name = "menuRegistro";
            this.menuRegistro.Text = "REGISTRO DE OPERACIONES";
            this.menuRegistro.Click += new System.EventHandler(this.menuRegistro_Click);
            // 
            // menuListados
            // 
            this.menuListados.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuListadoClientes,
            this.menuListadoProvincias});
            this.menuListados.Name = "menuListados";
            this.menuListados.Text = "LISTADOS";
            // 
            // menuListadoClientes
            // 
            this.menuListadoClientes.Name = "menuListadoClientes";
            this.menuListadoClientes.Text = "LISTADO DE CLIENTES";
            this.menuListadoClientes.Click += new System.EventHandler(this.menuListadoClientes_Click);
            // 
            // menuListadoProvincias
            // 
            this.menuListadoProvincias.Name = "menuListadoProvincias";
            this.menuListadoProvincias.Text = "LISTADO DE PROVINCIAS";
            this.menuListadoProvincias.Click += new System.EventHandler(this.menuListadoProvincias_Click);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.menuPrincipal);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuPrincipal;
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.menuPrincipal.ResumeLayout(false);
            this.menuPrincipal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuPrincipal;
        private System.Windows.Forms.ToolStripMenuItem menuDatos;
        private System.Windows.Forms.ToolStripMenuItem menuClientes;
        private System.Windows.Forms.ToolStripMenuItem menuUsuarios;
        private System.Windows.Forms.ToolStripMenuItem menuRecomendar;
        private System.Windows.Forms.ToolStripMenuItem menuRegistro;
        private System.Windows.Forms.ToolStripMenuItem menuListados;
        private System.Windows.Forms.ToolStripMenuItem menuListadoClientes;
        private System.Windows.Forms.ToolStripMenuItem menuListadoProvincias;
    }
}
