namespace Controles.Tour
{
    partial class frmTour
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
            this.picImagen = new System.Windows.Forms.PictureBox();
            this.butAnterior = new System.Windows.Forms.Button();
            this.butSiguiente = new System.Windows.Forms.Button();
            this.lblInformacion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).BeginInit();
            this.SuspendLayout();
            // 
            // picImagen
            // 
            this.picImagen.Location = new System.Drawing.Point(12, 12);
            this.picImagen.Name = "picImagen";
            this.picImagen.Size = new System.Drawing.Size(437, 290);
            this.picImagen.TabIndex = 0;
            this.picImagen.TabStop = false;
            // 
            // butAnterior
            // 
            this.butAnterior.Location = new System.Drawing.Point(12, 308);
            this.butAnterior.Name = "butAnterior";
            this.butAnterior.Size = new System.Drawing.Size(214, 23);
            this.butAnterior.TabIndex = 1;
            this.butAnterior.Text = "<<";
            this.butAnterior.UseVisualStyleBackColor = true;
            this.butAnterior.Click += new System.EventHandler(this.butAnterior_Click);
            // 
            // butSiguiente
            // 
            this.butSiguiente.Location = new System.Drawing.Point(232, 308);
            this.butSiguiente.Name = "butSiguiente";
            this.butSiguiente.Size = new System.Drawing.Size(217, 23);
            this.butSiguiente.TabIndex = 2;
            this.butSiguiente.Text = ">>";
            this.butSiguiente.UseVisualStyleBackColor = true;
            this.butSiguiente.Click += new System.EventHandler(this.butSiguiente_Click);
            // 
            // lblInformacion
            // 
            this.lblInformacion.Location = new System.Drawing.Point(456, 12);
            this.lblInformacion.Name = "lblInformacion";
            this.lblInformacion.Size = new System.Drawing.Size(247, 319);
            this.lblInformacion.TabIndex = 3;
            this.lblInformacion.Text = "texto del label...";
            this.lblInformacion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmTour
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(715, 342);
            this.Controls.Add(this.lblInformacion);
            this.Controls.Add(this.butSiguiente);
            this.Controls.Add(this.butAnterior);
            this.Controls.Add(this.picImagen);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTour";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Un vistazo por la aplicación";
            this.Load += new System.EventHandler(this.frmTour_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picImagen;
        private System.Windows.Forms.Button butAnterior;
        private System.Windows.Forms.Button butSiguiente;
        private System.Windows.Forms.Label lblInformacion;
    }
}
