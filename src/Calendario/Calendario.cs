using System;
using System.Globalization;
using System.Windows.Forms;

namespace Controles.Calendario
{
    /// <summary>
    /// Selector de fecha que abre la Entrada de tipo FECHA con doble pulsación.
    /// Recibe y devuelve la fecha en dd/mm/aaaa; "-1" si se cierra sin elegir.
    /// </summary>
    public partial class Calendario : Form
    {
        public string Fecha { get; set; }

        public Calendario()
        {
            InitializeComponent();
        }

        private void Calendario_Load(object sender, EventArgs e)
        {
            DateTime inicial;
            if (DateTime.TryParseExact(Fecha, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out inicial))
                mes.SetDate(inicial);
            //mientras no se elija, se devuelve "-1"
            Fecha = "-1";
        }

        private void Elegir()
        {
            Fecha = mes.SelectionStart.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mes_DateSelected(object sender, DateRangeEventArgs e)
        {
            Elegir();
        }

        private void botonAceptar_Click(object sender, EventArgs e)
        {
            Elegir();
        }

        private void botonCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
