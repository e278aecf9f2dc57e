/*
 * A fixed-size form with an image box, a text label and previous/next buttons. The designer wires
 * the two buttons' Click events and the form's Load event to the handlers below.
 */
using System;
using System.Windows.Forms;

namespace Controles.Tour
{
    public partial class frmTour : Form
    {

        #region Constructor
        public frmTour()
        {
            InitializeComponent();

        }
        #endregion

        #region Pulsado Anterior
        private void butAnterior_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Pulsado Siguiente
        private void butSiguiente_Click(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region Carga del formulario
        private void frmTour_Load(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
