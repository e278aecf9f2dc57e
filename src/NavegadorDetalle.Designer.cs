namespace Controles
{
    partial class NavegadorDetalle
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlsNuevo = new System.Windows.Forms.ToolStripButton();
            this.tlsGuardar = new System.Windows.Forms.ToolStripButton();
            this.tlsBorrar = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsNuevo,
            this.tlsGuardar,
            this.tlsBorrar});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(45, 604);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tlsNuevo
            // 
            this.tlsNuevo.AutoSize = false;
            this.tlsNuevo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tlsNuevo.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsNuevo.ForeColor = System.Drawing.Color.Black;
            this.tlsNuevo.Image = global::Controles.Properties.Resources.nuevo;
            this.tlsNuevo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlsNuevo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsNuevo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsNuevo.Name = "tlsNuevo";
            this.tlsNuevo.Size = new System.Drawing.Size(40, 40);
            this.tlsNuevo.Tag = "Nuevo";
            this.tlsNuevo.ToolTipText = "Nuevo registro";
            this.tlsNuevo.Click += new System.EventHandler(this.tlsNuevo_Click);
            // 
            // tlsGuardar
            // 
            this.tlsGuardar.AutoSize = false;
            this.tlsGuardar.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tlsGuardar.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsGuardar.ForeColor = System.Drawing.Color.Black;
            this.tlsGuardar.Image = global::Controles.Properties.Resources.guardar;
            this.tlsGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlsGuardar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsGuardar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsGuardar.Name = "tlsGuardar";
            this.tlsGuardar.Size = new System.Drawing.Size(40, 40);
            this.tlsGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlsGuardar.ToolTipText = "Guardar registro";
            this.tlsGuardar.Click += new System.EventHandler(this.tlsGuardar_Click);
            // 
            // tlsBorrar
            // 
            this.tlsBorrar.AutoSize = false;
            this.tlsBorrar.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tlsBorrar.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsBorrar.ForeColor = System.Drawing.Color.Black;
            this.tlsBorrar.Image = global::Controles.Properties.Resources.borrar;
            this.tlsBorrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlsBorrar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlsBorrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsBorrar.Name = "tlsBorrar";
            this.tlsBorrar.Size = new System.Drawing.Size(40, 40);
            this.tlsBorrar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlsBorrar.ToolTipText = "Borrar registro";
            this.tlsBorrar.Click += new System.EventHandler(this.tlsBorrar_Click);
            // 
            // NavegadorDetalle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Controls.Add(this.toolStrip1);
            this.Name = "NavegadorDetalle";
            this.Size = new System.Drawing.Size(41, 140);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tlsNuevo;
        private System.Windows.Forms.ToolStripButton tlsGuardar;
        private System.Windows.Forms.ToolStripButton tlsBorrar;
    }
}
