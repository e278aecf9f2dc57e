namespace Controles.Envios
{
    partial class frmEnvioBaseDatos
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Archivo = new System.Windows.Forms.Label();
            this.Correo = new Controles.Entrada();
            this.Comentario = new Controles.Entrada();
            this.Boton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Archivo);
            this.groupBox1.Controls.Add(this.Correo);
            this.groupBox1.Controls.Add(this.Comentario);
            this.groupBox1.Controls.Add(this.Boton);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(363, 236);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Enviar la base de datos al proveedor";
            // 
            // Archivo
            // 
            this.Archivo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Archivo.ForeColor = System.Drawing.Color.Navy;
            this.Archivo.Location = new System.Drawing.Point(15, 19);
            this.Archivo.Name = "Archivo";
            this.Archivo.Size = new System.Drawing.Size(332, 28);
            this.Archivo.TabIndex = 3;
            // 
            // Correo
            // 
            this.Correo._MaxCaracteres = 100;
            this.Correo._Tipo = Controles.Entrada.Tipo.MAESTRO;
            this.Correo._TipoDato = Controles.Entrada.TipoDato.TEXTO;
            this.Correo._Titulo = "SU DIRECCIÓN DE CORREO:";
            this.Correo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Correo.Location = new System.Drawing.Point(15, 50);
            this.Correo.Name = "Correo";
            this.Correo.Size = new System.Drawing.Size(332, 36);
            this.Correo.TabIndex = 0;
            // 
            // Comentario
            // 
            this.Comentario._MaxCaracteres = 32767;
            this.Comentario._Multilinea = true;
            this.Comentario._Tipo = Controles.Entrada.Tipo.MAESTRO;
            this.Comentario._TipoDato = Controles.Entrada.TipoDato.MEMO;
            this.Comentario._Titulo = "COMENTARIO:";
            this.Comentario.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Comentario.Location = new System.Drawing.Point(15, 98);
            this.Comentario.Name = "Comentario";
            this.Comentario.Size = new System.Drawing.Size(332, 90);
            this.Comentario.TabIndex = 1;
            // 
            // Boton
            // 
            this.Boton.Location = new System.Drawing.Point(124, 200);
            this.Boton.Name = "Boton";
            this.Boton.Size = new System.Drawing.Size(113, 23);
            this.Boton.TabIndex = 2;
            this.Boton.Text = "Enviar";
            this.Boton.UseVisualStyleBackColor = true;
            this.Boton.Click += new System.EventHandler(this.Boton_Click);
            // 
            // frmEnvioBaseDatos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(387, 260);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnvioBaseDatos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Envío de la base de datos";
            this.Load += new System.EventHandler(this.frmEnvioBaseDatos_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label Archivo;
        private Controles.Entrada Correo;
        private Controles.Entrada Comentario;
        private System.Windows.Forms.Button Boton;
    }
}
