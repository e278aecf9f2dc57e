namespace Controles
{
	partial class Entrada
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TextBox Caja;
		private System.Windows.Forms.Label etiqueta;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem introduceToolStripMenuItem;

		/// <summary>
		/// Libera los recursos utilizados
		/// </summary>
		/// <param name="disposing">true si se deben liberar los recursos administrados</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Caja = new System.Windows.Forms.TextBox();
			this.etiqueta = new System.Windows.Forms.Label();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.introduceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Caja
			// 
			this.Caja.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Caja.Location = new System.Drawing.Point(0, 15);
			this.Caja.Name = "Caja";
			this.Caja.Size = new System.Drawing.Size(100, 20);
			this.Caja.TabIndex = 0;
			this.Caja.DoubleClick += new System.EventHandler(this.Caja_DoubleClick);
			this.Caja.TextChanged += new System.EventHandler(this.Caja_TextChanged);
			this.Caja.Leave += new System.EventHandler(this.Caja_Leave);
			this.Caja.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Caja_KeyPress);
			this.Caja.Enter += new System.EventHandler(this.Caja_Enter);
			// 
			// etiqueta
			// 
			this.etiqueta.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.etiqueta.ForeColor = System.Drawing.Color.Navy;
			this.etiqueta.Location = new System.Drawing.Point(0, 0);
			this.etiqueta.Name = "etiqueta";
			this.etiqueta.Size = new System.Drawing.Size(100, 16);
			this.etiqueta.TabIndex = 1;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.introduceToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(145, 26);
			// 
			// introduceToolStripMenuItem
			// 
			this.introduceToolStripMenuItem.Name = "introduceToolStripMenuItem";
			this.introduceToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.introduceToolStripMenuItem.Text = "Fecha de hoy";
			this.introduceToolStripMenuItem.Click += new System.EventHandler(this.introduceToolStripMenuItem_Click);
			// 
			// Entrada
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.Controls.Add(this.Caja);
			this.Controls.Add(this.etiqueta);
			this.Name = "Entrada";
			this.Size = new System.Drawing.Size(100, 36);
			this.Resize += new System.EventHandler(this.Entrada_Resize);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
