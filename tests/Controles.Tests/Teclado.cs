using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Controles.Tests
{
    /// <summary>
    /// Teclado y ratón de las pruebas: los mensajes que Mono entrega a un control (SendKeys no llega bajo Xvfb)
    /// </summary>
    public static class Teclado
    {
        public static void Mensaje(Control c, int msg, int w, int l = 0)
        {
            object[] a = { Message.Create(c.Handle, msg, (IntPtr)w, (IntPtr)l) };
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, a);
        }

        /// <summary>Pone el foco en la caja y teclea el texto carácter a carácter</summary>
        public static void Escribir(TextBox caja, string texto)
        {
            caja.Focus();
            Application.DoEvents();
            caja.SelectAll();
            foreach (char ch in texto)
                Mensaje(caja, 0x0102, ch);
        }

        public static void Tecla(Control c, Keys tecla)
        {
            c.Focus();
            Application.DoEvents();
            foreach (int msg in new[] { 0x0100, 0x0101 })
            {
                Message m = Message.Create(c.Handle, msg, (IntPtr)(int)tecla, IntPtr.Zero);
                if (!c.PreProcessMessage(ref m))
                    Mensaje(c, msg, (int)tecla);
            }
        }

        public static void DobleClic(Control c, int x = 5, int y = 5)
        {
            Cursor.Position = c.PointToScreen(new System.Drawing.Point(x, y));
            int punto = (y << 16) | x;
            Mensaje(c, 0x0201, 1, punto);
            Mensaje(c, 0x0202, 0, punto);
            Mensaje(c, 0x0203, 1, punto);
            Mensaje(c, 0x0202, 0, punto);
        }

        /// <summary>Saca el foco al otro control, como el tabulador</summary>
        public static void Salir(Control destino)
        {
            destino.Focus();
            Application.DoEvents();
        }

        public static TextBox Caja(Control c, int indice = 0)
        {
            return c.Controls.OfType<TextBox>().ElementAt(indice);
        }

        /// <summary>Formulario anfitrión mostrado con los controles dados y una caja final donde dejar el foco</summary>
        public static Form Anfitrion(params Control[] controles)
        {
            Form f = new Form { Width = 600, Height = 500 };
            int y = 5;
            foreach (Control c in controles)
            {
                c.Top = y;
                y += c.Height + 5;
            }
            f.Controls.AddRange(controles);
            f.Controls.Add(new TextBox { Name = "fin", Top = y });
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Escribe la ruta en el diálogo de archivo de Mono y pulsa su botón (Open/Save)</summary>
        public static void ElegirArchivo(Form dialogo, string ruta)
        {
            dialogo.Controls.OfType<ComboBox>().ElementAt(1).Text = ruta;
            dialogo.Controls.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        public static Control Fin(Form f)
        {
            return f.Controls["fin"];
        }
    }
}
