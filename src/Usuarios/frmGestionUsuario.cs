/*
 * Manages the USUARIOS table of a SQLite database through a form. The grid lists users, selecting
 * a row fills the edit fields, and the buttons clear, save or delete the typed user. Each helper
 * opens its own connection from cadenaConexion, so that string must be set before the form loads.
 * Saving either replaces an existing user's password or inserts a new user. Deleting refuses to
 * leave the table empty or without an administrator, meaning a row whose ADMINISTRADOR is '*'.
 * After a save or a successful delete the grid is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;

using static Controles.Funciones;

namespace Controles.Usuarios
{
    public partial class frmGestionUsuario : Form
    {
        /// <summary>
        /// Connection string used by every query; Load reads it first, so a caller must assign it
        /// before showing the form.
        /// </summary>
        public string cadenaConexion;

        public frmGestionUsuario()
        {
            InitializeComponent();
        }

        private void frmGestionUsuario_Load(object sender, EventArgs e)
        {
            CargaDatos();
        }

        /// <summary>
        /// Reads all users into a list and binds it to the grid. Hiding columns 1 and 2 needs the
        /// binding to produce at least three columns, and only the first column stays visible.
        /// </summary>
        private void CargaDatos()
        {
            SQLiteConnection oConexion = new SQLiteConnection(cadenaConexion);
            oConexion.Open();
            string query = "SELECT USUARIO,CONTRASENA,ADMINISTRADOR FROM USUARIOS";
            SQLiteCommand cmd = new SQLiteCommand(query, oConexion);
            SQLiteDataReader rdReader = cmd.ExecuteReader();
            List<oUsuarioGestion> usuarios = new List<oUsuarioGestion>();
            while (rdReader.Read() == true)
            {
                usuarios.Add(new oUsuarioGestion(Convert.ToString(rdReader[0]).Trim(),Convert.ToString(rdReader[1]).Trim(),Convert.ToString(rdReader[2]).Trim()));

            }
            oConexion.Close();
            // Assigning DataSource can raise SelectionChanged, which loads the selected row into
            // the edit fields.
            Datos.DataSource = usuarios;
            Datos.Columns[1].Visible = false;
            Datos.Columns[2].Visible = false;

        }

        /// <summary>
        /// Fills the edit fields from the grid's selected row. The user name is shown, but the
        /// password field is always cleared, so the stored password value is never displayed. With
        /// no selected row, SelectedRows[0] throws, and the exception is only logged.
        /// </summary>
        private void CargaDatosDetalle()
        {
            
            try
            {
                using (SQLiteConnection oConexion = new SQLiteConnection(cadenaConexion))
                {
                    oConexion.Open();
                    string query = "SELECT USUARIO,CONTRASENA,ADMINISTRADOR FROM USUARIOS WHERE USUARIO=@usuario";
                    SQLiteCommand cmd = new SQLiteCommand(query, oConexion);
                    cmd.Parameters.AddWithValue("@usuario", Convert.ToString(Datos.Rows[Datos.SelectedRows[0].Index].Cells[0].Value));
                    SQLiteDataReader rdReader = cmd.ExecuteReader();
                    while (rdReader.Read() == true)
                    {
                        this.Usuario._Valor = Convert.ToString(rdReader[0]);
                        this.Contrasena._Valor = Funciones.CadenaVacia();

                    }
                    oConexion.Close();
                }
            }
            catch (Exception ex)
            {
                Funciones.Log.InsertarError("frmGestionUsuario.CargaDatosDetalle", ex.Message);
            }

        }

        /// <summary>
        /// Returns true when a row has this exact user name after trimming; the argument must not
        /// be null, since Trim is called on it.
        /// </summary>
        private bool ExisteUsuario(string Usuario)
        {
            bool ok = false;
            using (SQLiteConnection oConexion = new SQLiteConnection(cadenaConexion))
            {
                oConexion.Open();
                string query = "SELECT USUARIO FROM USUARIOS WHERE USUARIO=@usuario";
                SQLiteCommand cmd = new SQLiteCommand(query, oConexion);
                cmd.Parameters.AddWithValue("@usuario", Usuario.Trim());
                SQLiteDataReader rdReader = cmd.ExecuteReader();
                if (rdReader.Read() == true)
                {ok = true;}
                oConexion.Close();
            }
            return ok;
        }

        /// <summary>
        /// COUNT(*) always yields one row, so the result is the table's row count converted through
        /// Valorar.
        /// </summary>
        private int NumeroUsuariosTotales()
        {
            int cuantos = 0;
            SQLiteConnection oConexion = new SQLiteConnection(cadenaConexion);
            oConexion.Open();
            string query = "SELECT COUNT(*) FROM USUARIOS";
            SQLiteCommand cmd = new SQLiteCommand(query, oConexion);
            SQLiteDataReader rdReader = cmd.ExecuteReader();
            if (rdReader.Read() == true)
            { cuantos = Funciones.Valoraciones.Valorar(rdReader[0]); }
            oConexion.Close();
            return cuantos;
        }

        /// <summary>
        /// Counts administrator rows, those whose ADMINISTRADOR column holds '*'.
        /// </summary>
        private int NumeroUsuariosAdministrador()
        {
            int cuantos = 0;
            using (SQLiteConnection oConexion = new SQLiteConnection(cadenaConexion))
            {
                oConexion.Open();
                string query = "SELECT COUNT(*) FROM USUARIOS WHERE ADMINISTRADOR='*'";
                SQLiteCommand cmd = new SQLiteCommand(query, oConexion);
                SQLiteDataReader rdReader = cmd.ExecuteReader();
                if (rdReader.Read() == true)
                { cuantos = Funciones.Valoraciones.Valorar(rdReader[0]); }
                oConexion.Close();
            }
            return cuantos;
        }

        private bool EsAdministrador(string Usuario)
        {
            using (SQLiteConnection oConexion = new SQLiteConnection(cadenaConexion))
            {
                oConexion.Open();
                string query = "SELECT USUARIO FROM USUARIOS WHERE USUARIO=@usuario AND ADMINISTRADOR='*'";
                SQLiteCommand cmd = new SQLiteCommand(query, oConexion);
                cmd.Parameters.AddWithValue("@usuario", Usuario.Trim());
                // ExecuteScalar returns null when no row matches, so the result is true only for
                // an existing user flagged '*'.
                return cmd.ExecuteScalar() != null;
            }
        }



        private void Datos_SelectionChanged(object sender, EventArgs e)
        {
            CargaDatosDetalle();
        }

        /// <summary>
        /// Clears both fields, so the next save with a name not yet in the table takes the insert
        /// branch.
        /// </summary>
        private void Nuevo___AlPulsar(object sender, EventArgs e)
        {
            this.Usuario._Valor = Funciones.CadenaVacia();
            this.Contrasena._Valor = Funciones.CadenaVacia();
        }

        /// <summary>
        /// Saves the typed user in one of two ways. If the name exists, only its password is
        /// replaced with the encrypted value. Otherwise a new row gets an ID from UltimoIndice, the
        /// name and the encrypted trimmed password. ExisteUsuario and the administrator count open
        /// their own connections alongside this one.
        /// </summary>
        private void Guardar___AlPulsar(object sender, EventArgs e)
        {
            using (SQLiteConnection oConexion = new SQLiteConnection(cadenaConexion))
            {
                oConexion.Open();
                if (this.ExisteUsuario(Usuario._Valor))
                {
                
                    string query = "UPDATE USUARIOS SET CONTRASENA=@contrasena WHERE USUARIO=@usuario";
                    SQLiteCommand cmd = new SQLiteCommand(query, oConexion);
                    cmd.Parameters.AddWithValue("@contrasena", Encriptacion.EncriptaContrasena(Contrasena._Valor ?? string.Empty));
                    cmd.Parameters.AddWithValue("@usuario", (Usuario._Valor ?? string.Empty).Trim());
                    cmd.ExecuteNonQuery();
                    // If no administrator remains after the update, the edited user is flagged '*'
                    // so that at least one stays.
                    if (NumeroUsuariosAdministrador() == 0)
                    {
                        Pantalla.MuestraMensaje("No se puede tener 0 usuarios administrador, se procede a revertir el proceso");
                        query = "UPDATE USUARIOS SET ADMINISTRADOR='*' WHERE USUARIO=@usuario";
                        cmd = new SQLiteCommand(query, oConexion);
                        cmd.Parameters.AddWithValue("@usuario", (Usuario._Valor ?? string.Empty).Trim());
                        cmd.ExecuteNonQuery();
                    }else
                    Pantalla.MuestraMensaje("Usuario modificado");
                }
                else
                {
                    string indice = Funciones.Datos.UltimoIndice("USUARIOS");
                    string query = "INSERT INTO USUARIOS(ID,USUARIO,CONTRASENA) VALUES(@id,@usuario,@contrasena)";
                    SQLiteCommand cmd = new SQLiteCommand(query, oConexion);
                    cmd.Parameters.AddWithValue("@id", indice.Trim());
                    // Both field values are trimmed here without a null fallback, so both must be
                    // set.
                    cmd.Parameters.AddWithValue("@usuario", Usuario._Valor.Trim());
                    cmd.Parameters.AddWithValue("@contrasena", Encriptacion.EncriptaContrasena(Contrasena._Valor.Trim()));
                    cmd.ExecuteNonQuery();
                    Pantalla.MuestraMensaje("Usuario insertado");
                }
                oConexion.Close();
            }
            CargaDatos();
        }

        /// <summary>
        /// Delete rules, traced: with 3 users and 1 administrator, deleting that administrator is
        /// refused; with 3 users and 2 administrators the row is deleted; with only 1 user, any
        /// delete falls to the last branch and is refused.
        /// </summary>
        private void Borrar___AlPulsar(object sender, EventArgs e)
        {
            int total = NumeroUsuariosTotales();
            int administradores = NumeroUsuariosAdministrador();
            if (total > 1 && administradores == 1 && EsAdministrador(Usuario._Valor))
            {
                Pantalla.MuestraMensaje("No es posible eliminar este usuario, ya que debe existir al menos un usuario administrador");
            }
            else if (total > 1)
            {

                SQLiteConnection oConexion = new SQLiteConnection(cadenaConexion);
                oConexion.Open();
                string query = "DELETE FROM USUARIOS WHERE USUARIO=@usuario";
                SQLiteCommand cmd = new SQLiteCommand(query, oConexion);
                // Deletes by the trimmed name in the edit field rather than by the grid row; a
                // name with no matching row deletes nothing.
                cmd.Parameters.AddWithValue("@usuario", (Usuario._Valor ?? string.Empty).Trim());
                cmd.ExecuteNonQuery();
                Pantalla.MuestraMensaje("Usuario eliminado");
                oConexion.Close();
                CargaDatos();
            }
            else
            {
                Pantalla.MuestraMensaje("No es posible eliminar este usuario, ya que debe existir al menos un usuario activo");
            }
        }
        
    }
}
