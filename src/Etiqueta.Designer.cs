namespace Controles
{
    partial class Etiqueta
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
            this._Etiqueta = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _Etiqueta
            // 
            this._Etiqueta.BackColor = System.Drawing.Color.SteelBlue;
            this._Etiqueta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._Etiqueta.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Etiqueta.ForeColor = System.Drawing.Color.White;
            this._Etiqueta.Location = new System.Drawing.Point(0, 0);
            this._Etiqueta.Name = "_Etiqueta";
            this._Etiqueta.Size = new System.Drawing.Size(80, 16);
            this._Etiqueta.TabIndex = 0;
            // 
            // Etiqueta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._Etiqueta);
            this.Name = "Etiqueta";
            this.Size = new System.Drawing.Size(80, 17);
            this.Resize += new System.EventHandler(this.Etiqueta_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _Etiqueta;
    }
}
