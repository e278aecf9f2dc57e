namespace Controles.Envios
{
    partial class frmEnvioConsulta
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
            this.Nombre = new Controles.Entrada();
            this.Correo = new Controles.Entrada();
            this.Consulta = new Controles.Entrada();
            this.Boton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Nombre);
            this.groupBox1.Controls.Add(this.Correo);
            this.groupBox1.Controls.Add(this.Consulta);
            this.groupBox1.Controls.Add(this.Boton);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(363, 236);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Enviar una consulta al proveedor";
            // 
            // Nombre
            // 
            this.Nombre._MaxCaracteres = 100;
            this.Nombre._Tipo = Controles.Entrada.Tipo.MAESTRO;
            this.Nombre._TipoDato = Controles.Entrada.TipoDato.TEXTO;
            this.Nombre._Titulo = "SU NOMBRE:";
            this.Nombre.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Nombre.Location = new System.Drawing.Point(15, 19);
            this.Nombre.Name = "Nombre";
            this.Nombre.Size = new System.Drawing.Size(332, 36);
            this.Nombre.TabIndex = 0;
            // 
            // Correo
            // 
            this.Correo._MaxCaracteres = 100;
            this.Correo._Tipo = Controles.Entrada.Tipo.MAESTRO;
            this.Correo._TipoDato = Controles.Entrada.TipoDato.TEXTO;
            this.Correo._Titulo = "SU DIRECCIÓN DE CORREO:";
            this.Correo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Correo.Location = new System.Drawing.Point(15, 62);
            this.Correo.Name = "Correo";
            this.Correo.Size = new System.Drawing.Size(332, 36);
            this.Correo.TabIndex = 1;
            // 
            // Consulta
            // 
            this.Consulta._MaxCaracteres = 32767;
            this.Consulta._Multilinea = true;
            this.Consulta._Tipo = Controles.Entrada.Tipo.MAESTRO;
            this.Consulta._TipoDato = Controles.Entrada.TipoDato.MEMO;
            this.Consulta._Titulo = "CONSULTA:";
            this.Consulta.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Consulta.Location = new System.Drawing.Point(15, 105);
            this.Consulta.Name = "Consulta";
            this.Consulta.Size = new System.Drawing.Size(332, 86);
            this.Consulta.TabIndex = 2;
            // 
            // Boton
            // 
            this.Boton.Location = new System.Drawing.Point(124, 200);
            this.Boton.Name = "Boton";
            this.Boton.Size = new System.Drawing.Size(113, 23);
            this.Boton.TabIndex = 3;
            this.Boton.Text = "Enviar";
            this.Boton.UseVisualStyleBackColor = true;
            this.Boton.Click += new System.EventHandler(this.Boton_Click);
            // 
            // frmEnvioConsulta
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
            this.Name = "frmEnvioConsulta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Envío de consultas";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private Controles.Entrada Nombre;
        private Controles.Entrada Correo;
        private Controles.Entrada Consulta;
        private System.Windows.Forms.Button Boton;
    }
}
