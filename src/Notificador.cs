using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles
{
    /// <summary>
    /// Aviso pequeño en la esquina inferior derecha de la pantalla: se muestra sin bloquear ni quitar el foco
    /// y se cierra solo pasados unos segundos
    /// </summary>
    public partial class Notificador : Form
    {
        public void _Mostrar(string titulo, string texto)
        {
            lblTitulo.Text = titulo;
            lblTexto.Text = texto;
            System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;
            this.Location = new System.Drawing.Point(area.Right - this.Width - 8, area.Bottom - this.Height - 8);
            this.Show();
            temporizador.Start();
        }
        public Notificador()
        {
            InitializeComponent();
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void temporizador_Tick(object sender, EventArgs e)
        {
            temporizador.Stop();
            this.Close();
        }
    }
}
