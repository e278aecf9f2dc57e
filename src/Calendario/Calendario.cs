using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles.Calendario
{
    public partial class Calendario : Form
    {
        public string Fecha { get; set; }
        public Calendario()
        {
        }
    }
}
