using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Controles
{
    public partial class Notificador : Form
    {
        public void _Mostrar(string titulo, string texto) { }
        public Notificador()
        {
        }
    }
}
