/*
 * Drives the user management form inside an MDI parent, against a database created with user
 * control on that starts with one administrator. Button clicks go through Pulsar, which stores
 * each message text in mensajes, so the assertions read messages by position in click order. The
 * test checks these cases: the last user and the only administrator cannot be deleted, and new
 * users get the next ID. Passwords are stored hashed and never shown, and saving with no
 * administrator restores one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Controles.Usuarios;
using Xunit;

namespace Controles.Tests
{
    public class GestionUsuarioTests
    {
        /// <summary>
        /// Shared by every Pulsar call in a test; entry n is the message shown by the (n+1)th click
        /// that opened one.
        /// </summary>
        private readonly List<string> mensajes = new List<string>();

        [Fact]
        public void ListaEligeCreaGuardaYBorraUsuarios()
        {
            // The flag is on only while the database is created, so the user table and default
            // user are built; the finally resets the global for other tests.
            VariablesGlobales.TieneControlUsuarios = true;
            try { Prueba.BaseDatosNueva(); }
            finally { VariablesGlobales.TieneControlUsuarios = false; }

            using (Form principal = new Form { IsMdiContainer = true })
            {
                principal.Show();
                // The form reads its connection string from cadenaConexion, copied from the global
                // set by the fresh database.
                frmGestionUsuario f = new frmGestionUsuario { cadenaConexion = VariablesGlobales.CadenaConexion, MdiParent = principal };
                f.Show();
                // Lets the form finish loading so the grid and inputs hold the first user before
                // the controls are looked up by name.
                Application.DoEvents();
                DataGridView tabla = (DataGridView)f.Controls["Datos"];
                Entrada usuario = (Entrada)f.Controls["Usuario"], contrasena = (Entrada)f.Controls["Contrasena"];

                // Lista y detalle del usuario elegido; la contraseña se guarda cifrada y no se muestra
                Assert.Equal(1, tabla.Rows.Count);
                Assert.Equal("invitado", usuario._Valor);
                Assert.Equal("", contrasena._Valor);
                Assert.True(Funciones.Encriptacion.ComparaContrasena("invitado", Funciones.Datos.ValorConsulta("SELECT CONTRASENA FROM USUARIOS WHERE USUARIO='invitado'")));

                // El último usuario no se borra
                Pulsar(f, "Borrar");
                Assert.Equal("NO ES POSIBLE ELIMINAR ESTE USUARIO, YA QUE DEBE EXISTIR AL MENOS UN USUARIO ACTIVO", mensajes[0]);
                Assert.Equal("1", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM USUARIOS"));

                // Nuevo vacía las entradas; Guardar inserta con el siguiente ID
                Prueba.Pulsar(f, "Nuevo");
                Assert.Equal("", usuario._Valor);
                Assert.Equal("", contrasena._Valor);
                usuario._Valor = "ana";
                contrasena._Valor = "clave1";
                Pulsar(f, "Guardar");
                Assert.Equal("USUARIO INSERTADO", mensajes[1]);
                Assert.Equal(2, tabla.Rows.Count);
                Assert.True(Funciones.Encriptacion.ComparaContrasena("clave1", Funciones.Datos.ValorConsulta("SELECT CONTRASENA FROM USUARIOS WHERE ID=2 AND USUARIO='ana'")));

                // Guardar sobre un usuario que existe cambia su contraseña
                tabla.Rows[1].Selected = true;
                Assert.Equal("ana", usuario._Valor);
                Assert.Equal("", contrasena._Valor);
                contrasena._Valor = "clave2";
                Pulsar(f, "Guardar");
                Assert.Equal("USUARIO MODIFICADO", mensajes[2]);
                Assert.True(Funciones.Encriptacion.ComparaContrasena("clave2", Funciones.Datos.ValorConsulta("SELECT CONTRASENA FROM USUARIOS WHERE USUARIO='ana'")));

                // El único administrador no se borra aunque queden otros usuarios
                tabla.Rows[0].Selected = true;
                Assert.Equal("invitado", usuario._Valor);
                Pulsar(f, "Borrar");
                Assert.Equal("NO ES POSIBLE ELIMINAR ESTE USUARIO, YA QUE DEBE EXISTIR AL MENOS UN USUARIO ADMINISTRADOR", mensajes[3]);
                Assert.Equal("2", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM USUARIOS"));

                // Borrar el elegido si queda otro
                tabla.Rows[1].Selected = true;
                Assert.Equal("ana", usuario._Valor);
                Pulsar(f, "Borrar");
                Assert.Equal("USUARIO ELIMINADO", mensajes[4]);
                Assert.Equal(1, tabla.Rows.Count);
                Assert.Equal("invitado", Funciones.Datos.ValorConsulta("SELECT USUARIO FROM USUARIOS"));

                // Sin administradores, guardar hace administrador al usuario guardado
                Funciones.Datos.EjecutaProceso("UPDATE USUARIOS SET ADMINISTRADOR=''");
                usuario._Valor = "invitado";
                contrasena._Valor = "clave3";
                Pulsar(f, "Guardar");
                Assert.Equal("NO SE PUEDE TENER 0 USUARIOS ADMINISTRADOR, SE PROCEDE A REVERTIR EL PROCESO", mensajes[5]);
                Assert.Equal("*", Funciones.Datos.ValorConsulta("SELECT ADMINISTRADOR FROM USUARIOS WHERE USUARIO='invitado'"));
            }
        }

        /// <summary>
        /// Registers the capturing callback before each click so that click's message is added to
        /// mensajes and its form closed.
        /// </summary>
        private void Pulsar(Form f, string boton)
        {
            Prueba.AlAbrirse(m => { mensajes.Add(((Mensaje.frmMensaje)m).mensaje); m.Close(); });
            Prueba.Pulsar(f, boton);
        }
    }
}
