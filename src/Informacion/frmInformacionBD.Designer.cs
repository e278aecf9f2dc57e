namespace Controles.Informacion
{
    partial class frmInformacionBD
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
            this.lblArchivo = new System.Windows.Forms.Label();
            this.lstTablas = new System.Windows.Forms.ListView();
            this.colTabla = new System.Windows.Forms.ColumnHeader();
            this.colRegistros = new System.Windows.Forms.ColumnHeader();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblArchivo
            // 
            this.lblArchivo.Location = new System.Drawing.Point(12, 12);
            this.lblArchivo.Name = "lblArchivo";
            this.lblArchivo.Size = new System.Drawing.Size(420, 32);
            this.lblArchivo.TabIndex = 0;
            // 
            // lstTablas
            // 
            this.lstTablas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTabla,
            this.colRegistros});
            this.lstTablas.FullRowSelect = true;
            this.lstTablas.GridLines = true;
            this.lstTablas.Location = new System.Drawing.Point(12, 48);
            this.lstTablas.Name = "lstTablas";
            this.lstTablas.Size = new System.Drawing.Size(420, 240);
            this.lstTablas.TabIndex = 1;
            this.lstTablas.UseCompatibleStateImageBehavior = false;
            this.lstTablas.View = System.Windows.Forms.View.Details;
            // 
            // colTabla
            // 
            this.colTabla.Text = "Tabla";
            this.colTabla.Width = 280;
            // 
            // colRegistros
            // 
            this.colRegistros.Text = "Registros";
            this.colRegistros.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colRegistros.Width = 110;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(348, 298);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(84, 23);
            this.btnCerrar.TabIndex = 2;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // frmInformacionBD
            // 
            this.ClientSize = new System.Drawing.Size(444, 332);
            this.Controls.Add(this.lblArchivo);
            this.Controls.Add(this.lstTablas);
            this.Controls.Add(this.btnCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmInformacionBD";
            this.Text = "Información de la base de datos";
            this.Load += new System.EventHandler(this.frmInformacionBD_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblArchivo;
        private System.Windows.Forms.ListView lstTablas;
        private System.Windows.Forms.ColumnHeader colTabla;
        private System.Windows.Forms.ColumnHeader colRegistros;
        private System.Windows.Forms.Button btnCerrar;
    }
}
