namespace Controles
{
    partial class EntradaPDF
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

        #region Código generado por el diseñador de componentes

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Caja = new System.Windows.Forms.TextBox();
            this.etiqueta = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.guardarComoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visor = new System.Windows.Forms.WebBrowser();
            this.botonCargar = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.BotonAbrir = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Caja
            // 
            this.Caja.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Caja.Location = new System.Drawing.Point(0, 20);
            this.Caja.Name = "Caja";
            this.Caja.ReadOnly = true;
            this.Caja.Size = new System.Drawing.Size(100, 20);
            this.Caja.TabIndex = 2;
            this.Caja.Visible = false;
            this.Caja.Leave += new System.EventHandler(this.Caja_Leave);
            // 
            // etiqueta
            // 
            this.etiqueta.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.etiqueta.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.etiqueta.Location = new System.Drawing.Point(83, 3);
            this.etiqueta.Name = "etiqueta";
            this.etiqueta.Size = new System.Drawing.Size(164, 16);
            this.etiqueta.TabIndex = 3;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(3, 38);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(90, 14);
            this.lblError.TabIndex = 5;
            this.lblError.Text = "Fichero no existe";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.guardarComoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 26);
            this.contextMenuStrip1.Text = "Guardar Como";
            // 
            // guardarComoToolStripMenuItem
            // 
            this.guardarComoToolStripMenuItem.Name = "guardarComoToolStripMenuItem";
            this.guardarComoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.guardarComoToolStripMenuItem.Text = "Guardar como";
            // 
            // visor
            // 
            this.visor.IsWebBrowserContextMenuEnabled = false;
            this.visor.Location = new System.Drawing.Point(1, 20);
            this.visor.MinimumSize = new System.Drawing.Size(20, 20);
            this.visor.Name = "visor";
            this.visor.Size = new System.Drawing.Size(250, 248);
            this.visor.TabIndex = 6;
            // 
            // botonCargar
            // 
            this.botonCargar.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.botonCargar.Location = new System.Drawing.Point(38, 0);
            this.botonCargar.Name = "botonCargar";
            this.botonCargar.Size = new System.Drawing.Size(39, 19);
            this.botonCargar.TabIndex = 7;
            this.botonCargar.Text = "Cargar";
            this.botonCargar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.botonCargar.UseVisualStyleBackColor = true;
            this.botonCargar.Click += new System.EventHandler(this.botonCargar_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // BotonAbrir
            // 
            this.BotonAbrir.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BotonAbrir.Location = new System.Drawing.Point(0, 0);
            this.BotonAbrir.Name = "BotonAbrir";
            this.BotonAbrir.Size = new System.Drawing.Size(39, 19);
            this.BotonAbrir.TabIndex = 8;
            this.BotonAbrir.Text = "Abrir";
            this.BotonAbrir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BotonAbrir.UseVisualStyleBackColor = true;
            this.BotonAbrir.Click += new System.EventHandler(this.BotonAbrir_Click);
            // 
            // EntradaPDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.botonCargar);
            this.Controls.Add(this.BotonAbrir);
            this.Controls.Add(this.visor);
            this.Controls.Add(this.Caja);
            this.Controls.Add(this.etiqueta);
            this.Name = "EntradaPDF";
            this.Size = new System.Drawing.Size(250, 266);
            this.Load += new System.EventHandler(this.EntradaPDF_Load);
            this.Resize += new System.EventHandler(this.EntradaPDF_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox Caja;
        private System.Windows.Forms.Label etiqueta;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem guardarComoToolStripMenuItem;
        private System.Windows.Forms.WebBrowser visor;
        private System.Windows.Forms.Button botonCargar;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button BotonAbrir;
    }
}
