/*
 * Static helper library for a Windows Forms application that stores its data in SQLite. Nested
 * classes group text, date and number formatting, modal dialogs, file access, database statements,
 * password hashing, logging, Excel reading, startup, help-menu actions and report output.
 * Aplicacion.ArrancaSistema picks the database file and stores its connection string in
 * VariablesGlobales.CadenaConexion; every Datos, Log and Informes call reads that string, so
 * ArrancaSistema has to run first. Each database helper opens its own connection per call. Most
 * methods catch their exceptions, pass them to Log.InsertarError, which writes to the ERRORES
 * table, and return a neutral value such as an empty string, 0, false or null.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

using System.Reflection;
using System.Reflection.Emit;
using System.Timers;
using System.Security.Cryptography;

using Microsoft.Win32;
using System.Text.RegularExpressions;
using Microsoft.Reporting.WinForms;
using System.Security.Principal;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Web;
using System.Web.Services;
using Controles.ServicioWeb;
using Controles.Objetos;
using System.Resources;
using System.Xml.Schema;
using System.Text;


namespace Controles
{
    /// <summary>
    /// Outer class that holds the general string helpers, the web service calls and the nested
    /// helper classes. Every member shown is static, so it is used without creating instances.
    /// </summary>
    public class Funciones 
    {

        /// <summary>
        /// Single-character separator between a field name and its value in the strings passed to
        /// Datos.AsignarCampos. That method takes the value from one character past the separator,
        /// so the separator must stay exactly one character long and must not appear inside a field
        /// name.
        /// </summary>
        public static string VSep = "ɕ";



        /// <summary>
        /// Returns string.Empty. The other helpers compare against this value and return it as
        /// their neutral result on failure.
        /// </summary>
        public static string CadenaVacia() 
        {
            return string.Empty;
        }

        /// <summary>
        /// Upper-cases with the current culture, then trims surrounding whitespace. A null argument
        /// throws NullReferenceException. Menu, table and field lookups use it for case-insensitive
        /// comparisons.
        /// </summary>
        public static string AMayusculas(string Cadena) 
        {
            return Cadena.ToUpper().Trim();
        }

        /// <summary>
        /// Wraps string.IsNullOrEmpty, so text made only of whitespace counts as not empty.
        /// </summary>
        public static bool EsNulooVacio(string Cadena) 
        {
            return string.IsNullOrEmpty(Cadena);
        }

        /// <summary>
        /// Une todos los parámetros (cadenas) recibidos. Ejemplo, para sacar ENERO-2014 =>Concatenar("ENERO","-","2014") 
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static string Concatenar(params string[] values) 
        {
            // Appends every argument in order into one StringBuilder. A null element adds nothing,
            // and a call with no arguments returns an empty string. No separators are inserted, so
            // any spaces in assembled SQL must be part of the pieces passed in. A null array
            // itself throws on GetLength.
            StringBuilder builder = new StringBuilder();
            for (int c = 0; c < values.GetLength(0); c++) 
            {
                builder.Append(values[c]);
            }

            return Convert.ToString(builder);
        }

        /// <summary>
        /// Puts the text on the Windows clipboard and optionally confirms with the modal message
        /// dialog. Clipboard.SetText throws for null or empty text, and this method does not catch
        /// that exception.
        /// </summary>
        public static void CopiarAlPortapapeles(string texto, bool mostrarMensaje) 
        {
            Clipboard.SetText(texto);
            if (mostrarMensaje) 
            {
                Funciones.Pantalla.MuestraMensaje("Tiene disponible el texto en el portapapeles");
            }
        }

        /// <summary>
        /// Normalises a distance typed as text. After upper-casing and trimming it removes every Y,
        /// space, A and B, then turns dots into commas so the result parses with a comma decimal
        /// separator. Example: ' 12.5 ' becomes '12,5'.
        /// </summary>
        public static string Km(string textoaLimpiar) 
        {
            textoaLimpiar = AMayusculas(textoaLimpiar);
            textoaLimpiar = textoaLimpiar.Replace("Y", CadenaVacia());
            textoaLimpiar = textoaLimpiar.Replace(" ", CadenaVacia());
            textoaLimpiar = textoaLimpiar.Replace("A", CadenaVacia());
            textoaLimpiar = textoaLimpiar.Replace("B", CadenaVacia());
            textoaLimpiar = textoaLimpiar.Replace(".", ",");
            return textoaLimpiar;
        }





        /// <summary>
        /// Splits 'D/M/A' text into three integers through the ref parameters. Text longer than ten
        /// characters after trimming is cut to its first ten, which drops a trailing time part.
        /// With no slash the three refs keep the caller's values. Otherwise each piece goes through
        /// int.Parse, so non-digit text throws and the caller must catch it, as Fechas.FormatoFecha
        /// does.
        /// </summary>
        public static void DesglosarFechaTexto(string Fecha, ref int Dia, ref int Mes, ref int Ano) 
        {
            //TRATO COMO TEXTO TODO PARA ACORTARLO A 10
            if (Fecha.Trim().Length > 10) 
            {
                Fecha = Fecha.Substring(0, 10);
            }

            //PRIMERO BUSCO LA PRIMERA "/"
            int pos = Fecha.IndexOf("/");
            if (pos > -1) 
            {
                // The day is everything before the first slash; the rest is kept to find the month
                // and year.
                Dia = int.Parse(Fecha.Substring(0, pos));
                Fecha = Fecha.Substring(pos + 1);

                //BUSCO SEGUNDA "/"
                pos = Fecha.IndexOf("/");
                // When there is no second slash, IndexOf returns -1 and Substring(0, -1) throws
                // ArgumentOutOfRangeException.
                Mes = int.Parse(Fecha.Substring(0, pos));
                Ano = int.Parse(Fecha.Substring(pos + 1));
            }
        }

        /// <summary>
        /// Recibe un numero, y el maximo de caracteres a convertir. Ejemplo (1,5) => 00001 Ejemplo (12,5) => 00012
        /// </summary>
        /// <param name="Numero"></param>
        /// <param name="Caracteres"></param>
        /// <returns></returns>
        public static string FormatoEntero(int Numero, int Caracteres) 
        {
            // Left-pads the decimal text of Numero with one zero per missing character up to
            // Caracteres. A number already as long as Caracteres or longer comes back unchanged,
            // so (123, 2) gives '123'.
            string Texto = Convert.ToString(Numero);
            string Cadena = CadenaVacia();
            for (int c = Texto.Length; c < Caracteres; c++) 
            {
                Cadena = Concatenar(Cadena, "0");
            }
            return Cadena + Texto;
        }

        /// <summary>
        /// Substring with a 1-based start. Caracteres 0 means 'to the end': ('ABCDEF', 3, 0) takes
        /// Length - Inicio + 1 = 4 characters from index 2 and gives 'CDEF'. ('ABCDEF', 3, 2) gives
        /// 'CD'. An empty string returns empty before any index is used. A start or length past the
        /// end throws from Substring.
        /// </summary>
        public static string CarMid(string Cadena, int Inicio, int Caracteres) 
        {
            if (Cadena == CadenaVacia()) 
            {
                return CadenaVacia();
            }
            else if (Caracteres == 0) 
            {
                return Cadena.Substring((Inicio - 1), Cadena.Length - Inicio + 1);
            }
            else 
            {
                return Cadena.Substring((Inicio - 1), Caracteres);
            }
        }

        /// <summary>
        /// Returns the first Caracteres characters, or the whole string if it is shorter: ('ABC',
        /// 5) gives 'ABC' and ('ABCDEF', 2) gives 'AB'. Empty input returns empty, and a negative
        /// count throws from Substring.
        /// </summary>
        public static string CarLeft(string Cadena, int Caracteres) 
        {
            if (Cadena == CadenaVacia()) 
            {
                return CadenaVacia();
            }
            else if (Caracteres > Cadena.Length) 
            {
                return Cadena;
            }
            else 
            {
                return Cadena.Substring(0, Caracteres);
            }
        }

        /// <summary>
        /// 1-based position of the first occurrence, using the culture-sensitive IndexOf(string).
        /// Not found gives 0, because IndexOf's -1 is shifted up by one. FormatoImporte relies on
        /// this 0 test.
        /// </summary>
        public static int Posicion(string Subcadena, string Cadena) 
        {
            return Cadena.IndexOf(Subcadena) + 1;
        }

        /// <summary>
        /// Inserta la opinión de un programa del proveedor
        /// </summary>
        /// <param name="CodigoPrograma"></param>
        /// <param name="Nota"></param>
        /// <param name="Observaciones"></param>
        /// <param name="Mail"></param>
        public static void InsertaOpinion(int CodigoPrograma, int Nota, string Observaciones, string Mail) 
        {
            // Sends a rating and a comment for a program to the remote web service, together with
            // the running version and the operating system name. Any failure, including a missing
            // network, is only logged, so the caller gets no sign of success.
            ServicioWebFenveVan servicio = new ServicioWebFenveVan();
            try 
            {
                servicio.InsertaOpinion(CodigoPrograma, Nota, Observaciones, Mail, Funciones.Aplicacion.NumeroVersion(), Funciones.Aplicacion.SistemaOperativo());
            }
            catch (Exception e) 
            {
                Funciones.Log.InsertarError("Funciones.InsertaOpinion", e.Message);
            }
        }

        /// <summary>
        /// Asks the web service for the published version of the given application code. Any
        /// exception is swallowed without logging and the empty string is returned, so callers must
        /// read '' as 'unknown'.
        /// </summary>
        public static string DevuelveVersionAplicacion(int Aplicacion) 
        {
            string version = CadenaVacia();
            ServicioWebFenveVan servicio = new ServicioWebFenveVan();
            try 
            {
                version = servicio.DevuelveVersionAplicacion(Aplicacion);
                return version;
            }
            catch 
            {
                return version;
            }
        }

        /// <summary>
        /// Reports usage statistics. The application code chooses which local table to count: 1
        /// counts PRODUCTOS, 4 RECETAS, 101 INVITADOS, 156 EMPRESAS and 17 MONEDAS; any other code
        /// sends 0. The count goes through ValorConsulta and Valorar, so a missing table also gives
        /// 0 rather than an exception.
        /// </summary>
        public static void InsertaUsos(string Mail, int Usos, string Version, int Aplicacion) 
        {
            int numeroregistros = 0;
            switch (Aplicacion) 
            {
                case 1:
                    numeroregistros = Valoraciones.Valorar(Datos.ValorConsulta("SELECT COUNT(PRODUCTOS.ID) FROM PRODUCTOS"));
                    break;
                case 4:
                    numeroregistros = Valoraciones.Valorar(Datos.ValorConsulta("SELECT COUNT(RECETAS.ID) FROM RECETAS"));
                    break;
                case 101:
                    numeroregistros = Valoraciones.Valorar(Datos.ValorConsulta("SELECT COUNT(INVITADOS.ID) FROM INVITADOS"));
                    break;
                case 156:
                    numeroregistros = Valoraciones.Valorar(Datos.ValorConsulta("SELECT COUNT(EMPRESAS.ID) FROM EMPRESAS"));
                    break;
                case 17:
                    numeroregistros = Valoraciones.Valorar(Datos.ValorConsulta("SELECT COUNT(MONEDAS.ID) FROM MONEDAS"));
                    break;
            }


            ServicioWebFenveVan servicio = new ServicioWebFenveVan();
            try 
            {
                // The asynchronous variant starts the call and returns at once, so this catch sees
                // only errors raised while starting it, not failures of the remote call.
                servicio.InsertaUsosAsync(Mail, Usos, Version, Aplicacion, numeroregistros, Funciones.Aplicacion.SistemaOperativo());
            }
            catch (Exception err) 
            {
                Funciones.Log.InsertarError("Funciones.InsertaUsos", err.Message);
            }
        }

        /// <summary>
        /// Sends the user's name, mail and text with the application code, type, advertising
        /// consent, version, download portal and operating system. Returns true when the service
        /// call returns without throwing, and false after logging any exception. The portal is read
        /// from PORTAL.CFG before the try, so an error there is not caught here.
        /// </summary>
        public static bool GuardaEnWeb(string nombreUsuario, string mailUsuario, string Texto, int Apli, string Tipo, bool publicidad) 
        {
            ServicioWebFenveVan servicio = new ServicioWebFenveVan();
            string portaldondesedescargo = Aplicacion.DeQuePortalSeDescargo();
            try 
            {
                servicio.GuardaEnWeb(nombreUsuario, mailUsuario, Texto, Apli, Tipo, publicidad, Controles.Funciones.Aplicacion.NumeroVersion(), portaldondesedescargo, Funciones.Aplicacion.SistemaOperativo());
                return true;
            }
            catch (Exception e) 
            {
                Funciones.Log.InsertarError("Funciones.GuardaEnWeb", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the price reported by the web service, or 0 after logging any failure. A result
        /// of 0 therefore covers both a zero price and an unreachable service.
        /// </summary>
        public static double DevuelvePrecioAplicacion(int CodigoAplicacion) 
        {
            double precio = 0;
            ServicioWebFenveVan servicio = new ServicioWebFenveVan();
            try 
            {
                precio = servicio.DevuelvePrecioAplicacion(CodigoAplicacion);
                return precio;
            }
            catch (Exception e) 
            {
                Funciones.Log.InsertarError("Funciones.DevuelvePrecioAplicacion", e.Message);
                return 0;
            }
        }






        /// <summary>
        /// Funciones de string
        /// </summary>
        public static class Cadena 
        {
            /// <summary>
            /// Busca la primera aparición de un caractere en una cadena, facilitando la ubicación (inicial en 0)
            /// </summary>
            /// <param name="Cadena"></param>
            /// <param name="Caracter"></param>
            /// <param name="PosicionInicial"></param>
            /// <returns></returns>
            public static int Busca(string Cadena, char Caracter, int PosicionInicial) 
            {
                // 0-based search for the character from PosicionInicial onward. Returns -1 when it
                // is not found, and also after logging when the start index is outside the string
                // or Cadena is null.
                try 
                {
                    return Cadena.IndexOf(Caracter, PosicionInicial);
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Cadena.Busca", e.Message);
                    return -1;
                }
            }
        }




        /// <summary>
        /// Funciones de internet
        /// </summary>
        public static class Internet 
        {
            /// <summary>
            /// Checks connectivity by pinging three public hosts in turn, each with a 10 ms
            /// timeout. Each reply that is not Success increments veces. HayRed is recomputed after
            /// every ping and ends false only when all three failed. An exception from Send, such
            /// as a host name that cannot be resolved, stops the loop and returns false. The calls
            /// are synchronous and block the calling thread.
            /// </summary>
            public static bool ExisteConexionInternet() 
            {
                bool HayRed = false;


                string[] paginas = { "www.google.com", "www.microsoft.com", "www.marca.es" };
                Ping objping = new Ping();
                int veces = 0;
                try 
                {


                    for (int c = 0; c < paginas.Length; c++) 
                    {
                        //Hacemos ping a las paginas
                        PingReply i = objping.Send(paginas[c], 10);
                        if (i.Status != IPStatus.Success) 
                        {
                            veces++;
                        }

                        // veces reaches paginas.Length only after the last ping when every host
                        // failed, so one success leaves HayRed true.
                        if (veces == paginas.Length) 
                        {
                            HayRed = false;
                        }
                        else 
                        {
                            HayRed = true;
                        }
                    }
                }
                catch (Exception) 
                {
                    HayRed = false;
                }
                return HayRed;

            }
        }

        /// <summary>
        /// Funciones de tratamiento por pantalla
        /// </summary>
        public static class Pantalla 
        {

            //AbreFormularioAplicacion
            public static void AbreFormularioAplicacion(string NombreCompletoFormulario) 
            {
                // Opens a form registered in the menu structure by comparing the upper-cased name
                // with each node's Ficha. The type name is the executing assembly's simple name
                // plus '.' plus Ficha, so the form class must sit in this assembly under a
                // namespace equal to that name; Type.GetType with an unqualified name searches
                // only the calling assembly and mscorlib. The form is shown modally with the
                // node's title and its image as a 32-pixel icon. The loop continues after a match.
                NombreCompletoFormulario = Funciones.AMayusculas(NombreCompletoFormulario);
                foreach (Controles.Objetos.NodoMenu nodoactual in VariablesGlobales.EstructuraMenu) 
                {
                    if (Funciones.AMayusculas(nodoactual.Ficha) == NombreCompletoFormulario) 
                    {
                        string nameSpace = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                        string ClassFormulario = nameSpace + "." + nodoactual.Ficha;
                        Type type = Type.GetType(ClassFormulario);
                        Form Formulariopedido = (Form)Activator.CreateInstance(type);
                        Formulariopedido.Text = nodoactual.TituloVentana;

                        try 
                        {
                            // The icon conversion and ShowDialog run inside the try, so a missing
                            // image, or an exception thrown while the dialog is open, is logged
                            // instead of propagating.
                            Formulariopedido.Icon = Funciones.Pantalla.ConvierteImagenAIcono(Funciones.Pantalla.CargaImagen(nodoactual.Tipo), 32, true);
                            Formulariopedido.ShowDialog();
                        }
                        catch (Exception e) 
                        {
                            Funciones.Log.InsertarError("Pantalla.AbreFormularioAplicacion", e.Message);
                        }
                    }
                }

            }

            /// <summary>
            /// Assigns catalogue icons to the tabs of a Solapa. A code counts only when it is
            /// greater than zero. Icons are applied only if that count equals the number of tab
            /// pages; otherwise the tabs are left as they are. Codes are read by position, so the
            /// first tab gets codigo1 and the second gets codigo2. Example: codes (12, 40, 0) on a
            /// two-page control load images 12 and 40 into a 16x16 ImageList and set ImageIndex 0
            /// and 1.
            /// </summary>
            public static void PoneIconosATabs(Solapa tabAFormatear,int codigo1, int codigo2, int codigo3)
            {
                int numero = 0;
                if (codigo1 > 0) 
                {
                    numero++;
                }

                if (codigo2 > 0) 
                {
                    numero++;
                }

                if (codigo3 > 0) 
                {
                    numero++;
                }

                ImageList IListado = new ImageList();
                IListado.ImageSize = new System.Drawing.Size(16, 16);
                if (numero == tabAFormatear.TabPages.Count) 
                {
                    for (int c = 0; c < numero; c++) 
                    {
                        int imageindex = 0;
                        if (c==0)
                        {
                            imageindex = codigo1;
                        }

                        if (c == 1)
                        {
                            imageindex = codigo2;
                        }

                        if (c == 2)
                        {
                            imageindex = codigo3;
                        }
                        IListado.Images.Add(Funciones.Pantalla.CargaImagen(imageindex));
                    }


                    // Tab c points at list entry c, which matches the order in which the images
                    // were added above.
                    for (int c = 0; c < numero; c++) 
                    {
                        tabAFormatear.ImageList = IListado;
                        tabAFormatear.TabPages[c].ImageIndex = c;
                    }
                }

            }


            /// <summary>
            /// Eight-code version of the overload above, with the same rules: the number of
            /// positive codes must equal the number of tabs, and each tab gets the code in the same
            /// position.
            /// </summary>
            public static void PoneIconosATabs(Solapa tabAFormatear, int codigo1, int codigo2, int codigo3, int codigo4, int codigo5, int codigo6, int codigo7, int codigo8) 
            {
                int numero = 0;

                if (codigo1 > 0) 
                {
                    numero++;
                }

                if (codigo2 > 0) 
                {
                    numero++;
                }

                if (codigo3 > 0) 
                {
                    numero++;
                }
                if (codigo4 > 0) 
                {
                    numero++;
                }
                if (codigo5 > 0) 
                {
                    numero++;
                }
                if (codigo6 > 0) 
                {
                    numero++;
                }
                if (codigo7 > 0) 
                {
                    numero++;
                }
                if (codigo8 > 0) 
                {
                    numero++;
                }



                ImageList IListado = new ImageList();
                IListado.ImageSize = new System.Drawing.Size(16, 16);
                if (numero == tabAFormatear.TabPages.Count) 
                {
                    for (int c = 0; c < numero; c++) 
                    {
                        int imageindex = 0;
                        if (c == 0) 
                        {
                            imageindex = codigo1;
                        }

                        if (c == 1) 
                        {
                            imageindex = codigo2;
                        }

                        if (c == 2) 
                        {
                            imageindex = codigo3;
                        }
                        if (c == 3) 
                        {
                            imageindex = codigo4;
                        }
                        if (c == 4) 
                        {
                            imageindex = codigo5;
                        }
                        if (c == 5) 
                        {
                            imageindex = codigo6;
                        }
                        if (c == 6) 
                        {
                            imageindex = codigo7;
                        }
                        if (c == 7) 
                        {
                            imageindex = codigo8;
                        }
                        IListado.Images.Add(Funciones.Pantalla.CargaImagen(imageindex));
                    }


                    for (int c = 0; c < numero; c++) 
                    {
                        tabAFormatear.ImageList = IListado;
                        tabAFormatear.TabPages[c].ImageIndex = c;
                    }
                }

            }






            ///CerrarVentanas
            public static void CerrarVentanas(Form formularioprincipal) 
            {
                // Closes every MDI child of the given main form. MdiChildren returns an array
                // built at the time of the call, so closing windows inside the loop does not
                // disturb it. A child that cancels its FormClosing event stays open.
                foreach (Form Ventana in formularioprincipal.MdiChildren)
                {
                    Ventana.Close();
                }
            }

            ///AsociaAyudaContextual
            ///<summary>
            ///Asocia un mensaje de ayuda a un control determinado
            /// </summary>
            /// <param name="control"></param>
            /// <param name="mensaje"></param>
            public static void AsociaAyudaContextual(Control control, string mensaje) 
            {
                // Attaches a hover hint to a control through a new ToolTip created on each call.
                // The text appears after 1000 ms, stays 5000 ms, and takes 500 ms to reappear when
                // the pointer moves between controls. Calling it twice for the same control
                // creates a second ToolTip instead of changing the first one's text.
                ToolTip myToolTip = new ToolTip();
                myToolTip.AutoPopDelay = 5000;
                myToolTip.InitialDelay = 1000;
                myToolTip.ReshowDelay = 500;
                // Force the ToolTip text to be displayed whether or not the form is active.
                myToolTip.ShowAlways = true;

                // Set up the ToolTip text for the object.
                myToolTip.SetToolTip(control, mensaje);
            }

            ///AbrePantallaCompra
            /// <summary>
            /// Abre la pantalla de compra del producto
            /// </summary>
            /// <param name="Texto"></param>
            public static void AbrePantallaCompra(string Texto) 
            {
                // Shows the purchase dialog modally and returns when the user closes it.
                Controles.ComprarAhora.frmComprarAhora form = new Controles.ComprarAhora.frmComprarAhora();
                form.ShowDialog();
            }

            /// <summary>
            /// Same purchase dialog, with Limitacion assigned to the form before ShowDialog.
            /// </summary>
            public static void AbrePantallaCompraLimitaciones(string Texto, string Limitacion) 
            {
                Controles.ComprarAhora.frmComprarAhora form = new Controles.ComprarAhora.frmComprarAhora();
                form.Limitacion = Limitacion;
                form.ShowDialog();
            }

            ///MuestraMensaje
            /// <summary>
            /// Muestra un mensaje por pantalla
            /// </summary>
            /// <param name="TextoMensaje"></param>
            public static void MuestraMensaje(string TextoMensaje) 
            {
                // Upper-cases the text and shows it in the application's modal message form; the
                // call blocks until the form closes. Many error paths in this class use it to
                // inform the user.
                TextoMensaje = Funciones.AMayusculas(TextoMensaje);
                Mensaje.frmMensaje frm = new Mensaje.frmMensaje();
                frm.mensaje = TextoMensaje;
                frm.ShowDialog();
            }


            /// <summary>
            /// Same as the one-argument version, but a positive catalogue code replaces the form's
            /// picture. A code of 0 or less keeps the default picture. A positive code that
            /// CargaImagen cannot resolve sets the picture to null.
            /// </summary>
            public static void MuestraMensaje(string TextoMensaje, int codigoImagen) 
            {
                TextoMensaje = Funciones.AMayusculas(TextoMensaje);
                Mensaje.frmMensaje frm = new Mensaje.frmMensaje();
                if (codigoImagen > 0) 
                {
                    frm.pictureBox1.Image = CargaImagen(codigoImagen);
                }
                frm.mensaje = TextoMensaje;
                frm.ShowDialog();
            }

            /// <summary>
            /// Builds a small input box in code: a label, a text box prefilled with value, and OK
            /// and Cancel buttons. AcceptButton and CancelButton map Enter and Escape to OK and
            /// Cancel. The text box content is copied back into value whichever button was pressed,
            /// so callers must check the returned DialogResult before using it.
            /// </summary>
            public static DialogResult MensajePregunta(string title, string promptText, ref string value) 
            {
                Form form = new Form();
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                TextBox textBox = new TextBox();
                Button buttonOk = new Button();
                Button buttonCancel = new Button();

                form.Text = title;
                label.Text = promptText;
                textBox.Text = value;
                buttonOk.Text = "OK";
                buttonCancel.Text = "Cancel";

                buttonOk.DialogResult = DialogResult.OK;
                buttonCancel.DialogResult = DialogResult.Cancel;
                label.SetBounds(9, 20, 372, 13);
                textBox.SetBounds(12, 36, 372, 20);
                buttonOk.SetBounds(228, 72, 75, 23);
                buttonCancel.SetBounds(309, 72, 75, 23);

                label.AutoSize = true;
                textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
                buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                form.ClientSize = new System.Drawing.Size(396, 107);
                form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
                // The width is recalculated after the controls are added so the autosized label
                // fits: the larger of 300 pixels and the label's right edge plus 10. Example: a
                // label ending at x=420 gives a client width of 430.
                form.ClientSize = new System.Drawing.Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                DialogResult dialogResult = form.ShowDialog();
                value = textBox.Text;
                return dialogResult;
            }

            /// <summary>
            /// Shows a title and a list of lines in the list message form; Log.Visualiza uses it to
            /// present the operation log. Only the title is upper-cased, not the list items.
            /// </summary>
            public static void MuestraMensajeLista(string TextoMensaje, List<string> ListaMensajes) 
            {
                TextoMensaje = Funciones.AMayusculas(TextoMensaje);
                Mensaje.frmMensajeLista frm = new Mensaje.frmMensajeLista();
                frm.mensaje = TextoMensaje;
                frm.listaMensajes = ListaMensajes;
                frm.ShowDialog();
            }

            /// <summary>
            /// Shows the upper-cased question and returns whatever the form has left in its
            /// respuesta field after closing.
            /// </summary>
            public static string MuestraMensajePregunta(string TextoMensaje) 
            {
                TextoMensaje = Funciones.AMayusculas(TextoMensaje);
                Mensaje.frmMensajePregunta frm = new Mensaje.frmMensajePregunta();
                frm.mensaje = TextoMensaje;
                frm.ShowDialog();
                return frm.respuesta;
            }


            /// <summary>
            /// Yes/No dialog. Returns the form's _Respuesta after it closes, and callers treat true
            /// as yes.
            /// </summary>
            public static bool MuestraMensajeSiNo(string TextoMensaje) 
            {
                TextoMensaje = Funciones.AMayusculas(TextoMensaje);
                Mensaje.frmMensajeSiNo frm = new Mensaje.frmMensajeSiNo();
                frm.mensaje = TextoMensaje;
                frm.ShowDialog();
                return frm._Respuesta;
            }


            /// <summary>
            /// Muestra un notificador en el sistema de notificaciones de Windows
            /// </summary>
            /// <param name="Texto"></param>
            public static void MuestraNotificador(string TextoMensaje) 
            {
                // Passes a fixed title to the two-argument overload. The text is upper-cased here
                // and again there, which leaves it unchanged.
                TextoMensaje = Funciones.AMayusculas(TextoMensaje);
                MuestraNotificador("FenveVan.com", TextoMensaje);
            }


            /// <summary>
            /// Muestra un notificador en el sistema de notificaciones de Windows
            /// </summary>
            /// <param name="Texto"></param>
            public static void MuestraNotificador(string TituloMensaje, string TextoMensaje) 
            {
                // Upper-cases only the message, not the title, and hands both to the _Mostrar
                // method of a new Notificador form.
                TextoMensaje = Funciones.AMayusculas(TextoMensaje);
                Notificador frmNotificador = new Notificador();
                frmNotificador._Mostrar(TituloMensaje, TextoMensaje);
            }

            //DevuelveImagenMensaje
            /// <summary>
            /// Devuelve una imagen
            /// </summary>
            /// <param name="tipoimagen"></param>
            /// <returns></returns>
            public static System.Drawing.Image DevuelveImagen(Imagen.Tipo tipo) 
            {
                // Resolves an Imagen.Tipo value through a new Imagen instance. Unlike CargaImagen,
                // it works from the enum rather than a numeric catalogue code.
                Imagen imagenMensaje = new Imagen();
                return imagenMensaje.DevuelveImagen(tipo);
            }


            //ConvierteImagenAIcono
            /// <summary>
            /// Convierte una imagen en un icono del tamaño especificado y devuelve el icono
            /// </summary>
            /// <param name="img"></param>
            /// <param name="size"></param>
            /// <param name="keepAspectRatio"></param>
            /// <returns></returns>
            public static System.Drawing.Icon ConvierteImagenAIcono(System.Drawing.Image img, int size, bool keepAspectRatio) 
            {
                // Draws the image into a size-by-size bitmap and turns it into an Icon. If aspect
                // keeping is off or the image is square, it stretches to fill. Otherwise the
                // longer side takes the full size and the shorter side is scaled and centred: a
                // 64x32 image at size 32 gives r = 2, w = 32, h = 16 and y = (32 - 16) / 2 = 8.
                // The icon wraps the HICON from GetHicon, which stays valid after the bitmap is
                // disposed.
                Bitmap square = new Bitmap(size, size); // create new bitmap
                Graphics g = Graphics.FromImage(square); // allow drawing to it

                int x, y, w, h; // dimensions for new image

                if (!keepAspectRatio || img.Height == img.Width) 
                {
                    // just fill the square
                    x = y = 0; // set x and y to 0
                    w = h = size; // set width and height to size
                }
                else 
                {
                    // work out the aspect ratio
                    float r = (float)img.Width / (float)img.Height;

                    // set dimensions accordingly to fit inside size^2 square
                    if (r > 1) 
                    { // w is bigger, so divide h by r
                        w = size;
                        h = (int)((float)size / r);
                        x = 0; y = (size - h) / 2; // center the image
                    }
                    else 
                    { // h is bigger, so multiply w by r
                        w = (int)((float)size * r);
                        h = size;
                        y = 0; x = (size - w) / 2; // center the image
                    }
                }

                // make the image shrink nicely by using HighQualityBicubic mode
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, x, y, w, h); // draw image with specified dimensions
                g.Flush(); // make sure all drawing operations are complete

                Icon icono = Icon.FromHandle(square.GetHicon()); // convert bitmap to icon
                g.Dispose();
                square.Dispose();
                return icono;

            }

            /// <summary>
            /// Maps a numeric image code to an image in five catalogue components. Zero and the
            /// codes -1 to -6 are first replaced by fixed positive codes. Codes 1-250 come from
            /// Catalogo1, 251-500 from Catalogo2, 501-750 from Catalogo3, 751-1000 from Catalogo4
            /// and anything above 1000 from Catalogo5. The index is the code minus 1 minus the
            /// start of its block, so code 300 gives Catalogo2 index 49. An index past the end of a
            /// list throws, and the catch returns null.
            /// </summary>
            public static System.Drawing.Image CargaImagen(int Codigo) 
            {
                System.Drawing.Image Imagen = null;
                int imgindex = 0;
                Controles.Catalogo.Catalogo1 cat1;
                Controles.Catalogo.Catalogo2 cat2;
                Controles.Catalogo.Catalogo3 cat3;
                Controles.Catalogo.Catalogo4 cat4;
                Controles.Catalogo.Catalogo5 cat5;
                try 
                {
                    //Comprobamos numeros negativos
                    if (Codigo <= 0) 
                    {
                        switch (Codigo) 
                        {
                            case 0:
                                Codigo = 338; //IMAGEN EN BLANCO
                                break;
                            case -1:
                                Codigo = 327; //TODOS
                                break;
                            case -2:
                                Codigo = 288; //INTERROGACION
                                break;
                            case -3:
                                Codigo = 368; //MENUS
                                break;
                            case -4:
                                Codigo = 382; //OFERTAS
                                break;
                            case -5:
                                Codigo = 536; //ESTADISTICAS
                                break;
                            case -6: //EN BLANCO
                                Codigo = 793;
                                break;
                        }
                    }

                    //Primera parte
                    if (Codigo > 0 && Codigo <= 250) 
                    {
                        imgindex = Codigo - 1;
                        // Only the catalogue covering the code is created. The ranges do not
                        // overlap, so exactly one of these blocks runs for a positive code.
                        cat1 = new Controles.Catalogo.Catalogo1();
                        Imagen = cat1.Lista.Images[imgindex];
                    }

                    //Segunda parte
                    if (Codigo > 250 && Codigo <= 500) 
                    {
                        imgindex = Codigo - 1 - 250;
                        cat2 = new Controles.Catalogo.Catalogo2();
                        Imagen = cat2.Lista.Images[imgindex];
                    }

                    //Tercera parte
                    if (Codigo > 500 && Codigo <= 750) 
                    {
                        imgindex = Codigo - 1 - 500;
                        cat3 = new Controles.Catalogo.Catalogo3();
                        Imagen = cat3.Lista.Images[imgindex];
                    }

                    //Cuarta parte
                    if (Codigo > 750 && Codigo <= 1000) 
                    {
                        imgindex = Codigo - 1 - 750;
                        cat4 = new Controles.Catalogo.Catalogo4();
                        Imagen = cat4.Lista.Images[imgindex];
                    }

                    //Quinta parte
                    if (Codigo > 1000) 
                    {
                        imgindex = Codigo - 1 - 1000;
                        cat5 = new Controles.Catalogo.Catalogo5();
                        Imagen = cat5.Lista.Images[imgindex];
                    }
                }
                catch (Exception) 
                {
                    return null;
                }
                return Imagen;

            }
        }//FIN DE PANTALLA


        /// <summary>
        /// Funciones de red
        /// </summary>
        public static class Red 
        {

            //ObtenerIP
            /// <summary>
            /// Devuelve la ip del PC
            /// </summary>
            /// <returns></returns>
            public static string ObtenerIp() 
            {
                // Resolves the machine name through DNS and returns the first address whose text
                // is at most 15 characters and that is not loopback. If none qualifies, it returns
                // the IPv4 loopback address as text. A DNS failure is not caught here and
                // propagates to the caller.
                IPHostEntry host;
                host = Dns.GetHostEntry(Environment.MachineName);
                foreach (IPAddress ip in host.AddressList) 
                {
                    // Dotted IPv4 text is at most 15 characters long; longer text is treated as
                    // IPv6 and skipped.
                    if (Convert.ToString(ip).Length <= 15) //Si es ipv4
                    {
                        if (!IPAddress.IsLoopback(ip)) 
                        {
                            return Convert.ToString(ip);
                        }
                    }
                }
                return Convert.ToString(IPAddress.Loopback);
            }

        }//FIN DE RED



        /// <summary>
        /// Funciones de archivos
        /// </summary>
        public static class Archivos 
        {
            //CopiarArchivo
            /// <summary>
            /// Copia un archivo
            /// </summary>
            /// <param name="Archivo"></param>
            /// <param name="DirectorioDestino"></param>
            /// <returns></returns>
            public static bool CopiarArchivo(string Archivo, string DirectorioDestino) 
            {
                // Copies the file to the destination path and overwrites any existing file there.
                // The second argument is the full target file name, since File.Copy does not
                // accept a folder. On failure it logs, shows the full exception text to the user
                // and returns false.
                bool Final = false;
                try 
                {
                    File.Copy(Archivo, DirectorioDestino, true);
                    Final = true;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Archivos.CopiarArchivo", e.Message);
                    Funciones.Pantalla.MuestraMensaje("NO SE HA PODIDO REALIZAR LA COPIA DEL ARCHIVO [" + e + "]");
                    return Final;
                }
                return Final;
            }
            //DirectorioAplicacion
            /// <summary>
            /// Devuelve el directorio de la aplicación dentro del cual está el archivo ejecutable
            /// </summary>
            /// <returns></returns>
            public static string DirectorioAplicacion() 
            {
                // Returns the AppDomain base directory, which normally ends with a separator.
                // Callers such as NumeroBaseDatos and ArrancaSistema append names like 'DATOS'
                // directly, relying on that separator.
                try 
                {
                    return System.Threading.Thread.GetDomain().BaseDirectory;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Archivos.DirectorioAplicacion", e.Message);
                    return CadenaVacia();
                }
            }

            /// <summary>
            /// StreamWriter with only a path creates or overwrites the file and writes UTF-8
            /// without a byte order mark. Errors are logged and not passed on.
            /// </summary>
            public static void EscribeFicheroTexto(string fichero, string texto) 
            {
                try 
                {
                    StreamWriter fich = new StreamWriter(fichero);
                    fich.Write(texto);
                    fich.Close();
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Archivos.EscribeFicheroTexto", e.Message);
                    return;
                }
            }


            //CrearDirectorio
            /// <summary>
            /// Crea un directorio en la posición especificada
            /// </summary>
            /// <param name="Directorio"></param>
            public static void CrearDirectorio(string Directorio) 
            {
                // CreateDirectory also creates missing parent folders and does nothing when the
                // folder already exists. Only real failures, such as an invalid path or missing
                // permission, are logged.
                try 
                {
                    System.IO.Directory.CreateDirectory(Directorio);
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Archivos.CrearDirectorio", e.Message);
                }
            }


            //EliminaArchivo
            /// <summary>
            /// Elimina el archivo especificado en la ruta
            /// </summary>
            /// <param name="Archivo"></param>
            /// <returns></returns>
            public static bool EliminaArchivo(string Archivo) 
            {
                // File.Delete does not throw when the file is absent, so true also covers 'nothing
                // to delete'. False comes only after a logged exception, such as a locked file or
                // a missing parent folder.
                bool Final = false;
                try 
                {
                    File.Delete(Archivo);
                    return true;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Archivos.EliminaArchivo", e.Message);
                    return Final;
                }
            }

            //ExisteArchivo
            /// <summary>
            /// Comprueba si existe el archivo especificado en la ruta
            /// </summary>
            /// <param name="Archivo"></param>
            /// <returns></returns>
            public static bool ExisteArchivo(string Archivo) 
            {
                // File.Exists returns false instead of throwing for null, empty or invalid paths
                // and for missing permission, so false covers all of those cases.
                bool Final = false;
                try 
                {
                    Final = File.Exists(Archivo);
                    return Final;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Archivos.ExisteArchivo", e.Message);
                    return Final;
                }
            }

            //ExisteDirectorio
            /// <summary>
            /// Comprueba si existe el directorio especificado
            /// </summary>
            /// <param name="Directorio"></param>
            /// <returns></returns>
            public static bool ExisteDirectorio(string Directorio) 
            {
                // Directory.Exists also returns false instead of throwing for invalid paths, so
                // the result simply says whether a reachable folder is there.
                try 
                {
                    return System.IO.Directory.Exists(Directorio);
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Archivos.ExisteDirectorio", e.Message);
                    return false;
                }
            }

            //LeeCarpetaDocumentos
            /// <summary>
            /// Lee la carpeta "documentos" del directorio actual de la aplicación
            /// </summary>
            /// <returns></returns>
            public static string LeeCarpetaDocumentos() 
            {
                // Appends 'documentos' directly to the base directory, relying on its trailing
                // separator. The folder's existence is not checked.
                try 
                {
                    string directorioactual;
                    directorioactual = System.Threading.Thread.GetDomain().BaseDirectory;
                    return Concatenar(directorioactual, "documentos");
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Archivos.LeeCarpetaDocumentos", e.Message);
                    return CadenaVacia();
                }
            }

            //LeeCarpetaImagenes
            /// <summary>
            /// Lee la carpeta "imagenes" del directorio actual de la aplicación
            /// </summary>
            /// <returns></returns>
            public static string LeeCarpetaImagenes() 
            {
                // The appended piece starts with a backslash, so with the usual trailing separator
                // on the base directory the path contains a doubled separator. Windows path
                // handling accepts this.
                try 
                {
                    string directorioactual;
                    directorioactual = System.Threading.Thread.GetDomain().BaseDirectory;
                    return Concatenar(directorioactual, "\\imagenes");
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Archivos.LeeCarpetaImagenes", e.Message);
                    return CadenaVacia();
                }
            }

            /// <summary>
            /// Reads the file line by line into a list. A missing file gives an empty list, while a
            /// read error gives null after logging, so callers that count or index the result must
            /// handle both. StreamReader detects the encoding from a byte order mark and otherwise
            /// reads UTF-8.
            /// </summary>
            public static List<string> LeeFicheroTexto(string fichero) 
            {
                try 
                {
                    List<string> lista = new List<string>();
                    if (ExisteArchivo(fichero)) 
                    {
                        string texto;
                        using (StreamReader sr = new StreamReader(fichero))
                        {
                            while ((texto = sr.ReadLine()) != null) 
                            {
                                lista.Add(texto);
                            }
                        }
                    }
                    return lista;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Archivos.LeeFicheroTexto", e.Message);
                    return null;
                }
            }



            /// <summary>
            /// Rebuilds the whole text with a newline after every line, including the last, so a
            /// file without a final newline gains one. A missing file or a read error gives an
            /// empty string after logging.
            /// </summary>
            public static string LeeFicheroTextoACadena(string fichero) 
            {
                string cadenadevolver = CadenaVacia();
                string texto = CadenaVacia();
                try 
                {
                    using (StreamReader sr = new StreamReader(fichero)) 
                    {
                        while ((texto = sr.ReadLine()) != null) 
                        {
                            cadenadevolver = Funciones.Concatenar(cadenadevolver, texto, Environment.NewLine);
                        }
                    }
                    return cadenadevolver;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Archivos.LeeFicheroTextoACadena", e.Message);
                    return CadenaVacia();
                }
            }





        }//FIN DE ARCHIVOS



        /// <summary>
        /// Speed and pace calculations from a distance and an elapsed time given in hours, minutes
        /// and seconds.
        /// </summary>
        public class Velocidad 
        {
            /// <summary>
            /// Speed in distance units per hour. Elapsed seconds are h*3600 + m*60 + s, and speed
            /// is 3600 * distance / seconds, rounded to two decimals. Example: 10 units in 0:50:00
            /// is 3000 s, and 36000 / 3000 = 12. A zero time gives infinity or NaN from the double
            /// division rather than an exception.
            /// </summary>
            public static double VelocidadMedia(double distancia, int horas, int minutos, int segundos) 
            {
                double velocidad = 0;
                int tsegundos = (horas * 3600) + (minutos * 60) + segundos;
                velocidad = (3600 * distancia) / Convert.ToDouble(tsegundos);
                velocidad = Math.Round(velocidad, 2);
                return velocidad;
            }


            /// <summary>
            /// Pace as 'MM:SS' per distance unit. Seconds per unit are rounded to a whole number
            /// and divided by 60, then split into whole minutes and rounded seconds, each padded to
            /// two digits. Example: 10 units in 0:52:30 is 3150 s, or 315 s per unit, which is 5.25
            /// min and gives '05:15'.
            /// </summary>
            public static string MinutosXKilometro(double distancia, int horas, int minutos, int segundos) 
            {
                double minkmcalculo = 0;
                int tsegundos = (horas * 3600) + (minutos * 60) + segundos;
                minkmcalculo = Math.Round(Convert.ToDouble(tsegundos) / distancia) / 60;

                double nminkm = Math.Truncate(minkmcalculo);
                double nsegkm = Math.Round((minkmcalculo - nminkm) * 60);

                return Valoraciones.FormatoEntero(Valoraciones.Valorar(nminkm), 2) + ":" + Valoraciones.FormatoEntero(Valoraciones.Valorar(nsegkm), 2);
            }
        }


        /// <summary>
        /// Funciones de conversión de imágenes
        /// </summary>
        public class Imagenes 
        {
            /// <summary>
            /// Decodes image bytes read from a BLOB field. Null or zero-length input returns null.
            /// The MemoryStream is not disposed because GDI+ requires the stream behind an Image
            /// created by FromStream to stay open for the image's lifetime.
            /// </summary>
            public static System.Drawing.Image ArrayDeBytesAImagen(byte[] byteArrayIn) 
            {
                if (byteArrayIn == null) 
                {
                    return null;
                }
                MemoryStream flujo = new MemoryStream(byteArrayIn);
                System.Drawing.Image imagen = null;
                if (flujo.Length > 0) 
                {
                    // Image.FromStream throws ArgumentException when the bytes are not a supported
                    // image format, and this method does not catch it.
                    imagen = System.Drawing.Image.FromStream(flujo);
                }
                return imagen;
            }

            /// <summary>
            /// Encodes the image as GIF in memory and returns the bytes. Whatever the source
            /// format, the stored BLOB is a GIF limited to a 256-colour palette. A null image
            /// throws.
            /// </summary>
            public static byte[] ImagenaAArrayDeBytes(System.Drawing.Image imageIn) 
            {
                MemoryStream flujo = new MemoryStream();
                imageIn.Save(flujo, ImageFormat.Gif);
                return flujo.ToArray();
            }
        }



        /// <summary>
        /// SQLite access helpers. Each method opens its own connection from
        /// VariablesGlobales.CadenaConexion, so that string must be set before the first call; no
        /// connection or transaction is shared between calls. Table and column names are placed
        /// into the SQL text, and values are passed through SQLiteParameter wherever a method takes
        /// them as parameters.
        /// </summary>
        public static class Datos 
        {
            /// <summary>
            /// Adds a named parameter with an untyped value, so the provider infers the database
            /// type from the .NET type of the value.
            /// </summary>
            public static void AnadeParametroSql(SQLiteCommand comando, string nombreParametro, object valorParametro) 
            {
                SQLiteParameter parametro = new SQLiteParameter();
                parametro.ParameterName = nombreParametro;
                parametro.Value = valorParametro;
                comando.Parameters.Add(parametro);
            }

            /// <summary>
            /// Builds a WHERE clause step by step. With an empty filtroinicial the result starts a
            /// new ' WHERE cond'; otherwise the condition is joined with ' AND '. Example: calling
            /// with '' and 'A=1', then with that result and 'B=2', gives ' WHERE A=1 AND B=2'.
            /// </summary>
            public static void AnadeFiltroSql(string filtroinicial, string adicion, ref string filtro) 
            {
                if (filtroinicial != Funciones.CadenaVacia()) 
                {
                    filtro = Funciones.Concatenar(filtroinicial, " AND ", adicion);
                }
                else 
                {
                    filtro = Funciones.Concatenar(" WHERE ", adicion);
                }
            }

            /// <summary>
            /// Realiza la compactación de la base de datos
            /// </summary>
            /// <returns></returns>
            public static bool Compactar() 
            {

                // Runs VACUUM, which rebuilds the database file to reclaim free pages.
                // EjecutaProceso logs its own errors without rethrowing, so this method returns
                // true whenever EjecutaProceso returns.
                try 
                {
                    EjecutaProceso("VACUUM");
                    return true;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Datos.Compactar", e.Message);
                    return false;
                }

            }


            public static void GuardaCampoImagen(string tabla, string nombrecampo, int id, byte[] img) 
            {
                string sql1;
                SQLiteParameter parametro;

                sql1 = "UPDATE " + tabla + " SET " + nombrecampo + "=@0 WHERE ID=" + Convert.ToString(id);
                parametro = new SQLiteParameter("@0", System.Data.DbType.Binary);
                parametro.Value = img;
                EjecutaProceso(sql1, parametro);
            }

            /// <summary>
            /// Runs the same UPDATE as GuardaCampoImagen with a null value, which binds as NULL and
            /// clears the stored image.
            /// </summary>
            public static void BorraCampoImagen(string tabla, string nombrecampo, int id) 
            {
                byte[] img = null;
                string sql1;
                SQLiteParameter parametro;

                sql1 = "UPDATE " + tabla + " SET " + nombrecampo + "=@0 WHERE ID=" + Convert.ToString(id);
                parametro = new SQLiteParameter("@0", System.Data.DbType.Binary);
                parametro.Value = img;
                EjecutaProceso(sql1, parametro);
            }

            /// <summary>
            /// Reads one BLOB cell by ID with ExecuteScalar. A NULL cell gives null. No matching
            /// row also gives null, because ExecuteScalar then returns null and the cast keeps it.
            /// An error is logged and gives null. Callers get bytes only when the row exists and
            /// holds data.
            /// </summary>
            public static byte[] LeeCampoImagen(string tabla, string nombrecampo, int id) 
            {
                byte[] img = new byte[0];
                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {
                    conexion.Open();

                    SQLiteCommand command = new SQLiteCommand(conexion);
                    object obj;
                    command.CommandText = "SELECT " + tabla + "." + nombrecampo + " FROM " + tabla + " WHERE " + tabla + ".ID=" + Convert.ToString(id);

                    try 
                    {
                        obj = command.ExecuteScalar();
                        if (obj == DBNull.Value) 
                        {
                            img = null;
                        }
                        else 
                        {
                            img = (byte[])obj;
                        }
                        conexion.Close();
                    }
                    catch (Exception e) 
                    {
                        conexion.Close();
                        Funciones.Log.InsertarError("Datos.LeeCampoImagen", e.Message);
                        img = null;
                    }
                    finally 
                    {
                        conexion.Close();
                    }
                }
                return img;
            }

            /// <summary>
            ///Devuelve el tipo de dato en alfabetico
            /// </summary>
            /// <param name="Campo"></param>
            /// <returns></returns>
            public static string TipoDato(string Tabla, string Campo) 
            {
                // Looks up a column's type in the in-memory schema VariablesGlobales.Estructura,
                // comparing table and column names without regard to case, and returns the type
                // name as upper-case text. Once a type is found, the empty-string checks stop any
                // further matches. An unknown table or column, or a type the switch does not list,
                // such as IMAGEN, gives an empty string.
                string Dato = CadenaVacia();
                Campo2.Tipo Tipo = Campo2.Tipo.ENTERO;

                foreach (Tabla elem in VariablesGlobales.Estructura.Tablas) 
                {
                    if (Dato == CadenaVacia() && Funciones.AMayusculas(elem.Nombre) == Funciones.AMayusculas(Tabla)) 
                    {
                        foreach (Campo2 elem2 in elem.Campos) 
                        {
                            if (Dato == CadenaVacia() && Funciones.AMayusculas(elem2.Nombre) == Funciones.AMayusculas(Campo)) 
                            {
                                Tipo = elem2.TipoDato;
                                switch (Tipo) 
                                {
                                    case Campo2.Tipo.ENTERO:
                                        Dato = "ENTERO";
                                        break;
                                    case Campo2.Tipo.REAL:
                                        Dato = "REAL";
                                        break;
                                    case Campo2.Tipo.TEXTO:
                                        Dato = "TEXTO";
                                        break;
                                    case Campo2.Tipo.FECHA:
                                        Dato = "FECHA";
                                        break;
                                    case Campo2.Tipo.CARACTER:
                                        Dato = "CARACTER";
                                        break;
                                    case Campo2.Tipo.MEMO:
                                        Dato = "MEMO";
                                        break;
                                }
                            }
                        }
                    }
                }
                return Dato;
            }

            /// <summary>
            /// Inserta un registro sencillo con tabla y valor, es decir, INSERT INTO tabla(ID) VALUES (valor)
            /// </summary>
            /// <param name="tabla"></param>
            /// <param name="valor"></param>
            /// <returns></returns>
            public static void InsertarRegistro(string tabla, string valor) 
            {
                // Inserts a row in which only ID is set to the given value; every other column
                // takes its default or NULL. EjecutaProceso logs any error, and the caller never
                // sees it.
                try 
                {
                    string sql;
                    sql = Concatenar("INSERT INTO ", tabla, "(ID) VALUES(@VALOR)");
                    EjecutaProceso(sql, new SQLiteParameter("VALOR", valor));
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Datos.InsertaRegistro", e.Message);
                }
            }

            /// <summary>
            /// Inserta un registro sencillo y devuelve el valor, es decir, INSERT INTO tabla(ID) VALUES (valor)
            /// </summary>
            /// <param name="tabla"></param>
            /// <param name="valor"></param>
            /// <returns></returns>
            public static int InsertarRegistro(string tabla) 
            {
                // Gets the next ID from UltimoIndice (highest ID plus one, or 1 for an empty
                // table), inserts a row containing just that ID and returns it. It returns 0 only
                // when an exception reaches this catch.
                int valor;
                string sql;
                try 
                {
                    // Valorar turns UltimoIndice's text back into an int; a non-numeric value
                    // becomes 0.
                    valor = Funciones.Valoraciones.Valorar(Datos.UltimoIndice(tabla));
                    sql = Concatenar("INSERT INTO ", tabla, "(ID) VALUES(@VALOR)");
                    EjecutaProceso(sql, new SQLiteParameter("VALOR", valor));
                    return valor;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Error en Datos.InsertaRegistro", e.Message);
                    return 0;
                }
            }

            /// <summary>
            /// borra un registro de la tabla
            /// </summary>
            /// <param name="tabla"></param>
            /// <param name="valor"></param>
            /// <returns></returns>
            public static void BorrarRegistro(string tabla, string campoclave, string valor) 
            {
                // Deletes every row whose campoclave equals the value, so all matching rows go
                // when the key is not unique. A missing row is not an error.
                try 
                {
                    string sql;
                    sql = Concatenar("DELETE FROM ", tabla, " WHERE ", campoclave, "=@VALOR");
                    EjecutaProceso(sql, new SQLiteParameter("VALOR", valor));
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Datos.BorrarRegistro", e.Message);
                }
            }

            /// <summary>
            /// Inserta un registro sencillo con tabla y valor, es decir, INSERT INTO tabla(ID) VALUES (valor)
            /// </summary>
            /// <param name="tabla"></param>
            /// <param name="valor"></param>
            /// <returns></returns>
            public static void InsertarRegistro(string tabla, string campoclave, string valor) 
            {
                // Like the single-column insert, except that campoclave names the column to fill
                // instead of ID.
                try 
                {
                    string sql;
                    sql = Concatenar("INSERT INTO ", tabla, "(", campoclave, ") VALUES(@VALOR)");
                    EjecutaProceso(sql, new SQLiteParameter("VALOR", valor));
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Datos.InsertaRegistro", e.Message);
                }
            }


            /// <summary>
            /// Asigna un valor a un campo específico (valor de campo)
            /// </summary>
            /// <param name="tabla"></param>
            /// <param name="valorclave"></param>
            /// <param name="campo"></param>
            /// <param name="valorcampo"></param>
            /// <param name="tipocampo"></param>
            public static void AsignarCampo(string tabla, string valorclave, string campo, object valorcampo) 
            {
                // Updates one column of the row with the given ID. The new value is passed as a
                // parameter of any type. The key is placed into the SQL as text, so it must be a
                // plain number to match an integer ID.
                try 
                {
                    string sql;
                    sql = Concatenar("UPDATE ", tabla, " SET ", campo, "=@VALOR WHERE ID=", valorclave);
                    EjecutaProceso(sql, new SQLiteParameter("VALOR", valorcampo));
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Datos.AsignarCampo", e.Message);
                }
            }

            /// <summary>
            /// Asigna un valor a un campo específico (valor de campo) con acceso con campo clave
            /// </summary>
            /// <param name="tabla"></param>
            /// <param name="valorclave"></param>
            /// <param name="campo"></param>
            /// <param name="valorcampo"></param>
            /// <param name="tipocampo"></param>
            public static void AsignarCampo(string tabla, string campoclave, string valorclave, string campo, object valorcampo) 
            {
                // Selects the row by any key column and passes both the new value and the key
                // value as parameters, using its own connection instead of EjecutaProceso. No
                // matching row means no change and no error.
                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {
                    try 
                    {
                        string sql;
                        sql = Concatenar("UPDATE ", tabla, " SET ", campo, "=@VALOR WHERE ", campoclave, "=@CAMPOCLAVE");
                        SQLiteCommand sqlitecom = new SQLiteCommand(sql, conexion);
                        conexion.Open();

                        //Añadimos el valor
                        SQLiteParameter paramValor = new SQLiteParameter();
                        paramValor.ParameterName = "VALOR";
                        paramValor.Value = valorcampo;
                        sqlitecom.Parameters.Add(paramValor);

                        //Añadimos el campoclave
                        SQLiteParameter paramClave = new SQLiteParameter();
                        paramClave.ParameterName = "CAMPOCLAVE";
                        paramClave.Value = valorclave;
                        sqlitecom.Parameters.Add(paramClave);

                        sqlitecom.ExecuteNonQuery();

                    }
                    catch (Exception e) 
                    {
                        Funciones.Log.InsertarError("Datos.AsignarCampo", e.Message);
                    }
                    finally 
                    {
                        conexion.Close();
                    }
                }
            }


            /// <summary>
            /// Inserta un parámetro
            /// </summary>
            /// <param name="campo"></param>
            /// <param name="valor"></param>
            public static void InsertaParametro(string campo, string valor) 
            {
                // Maintains the PARAMETROS table. For 'ID' it inserts a new row with that value.
                // For any other column it runs an UPDATE without a WHERE clause, so the value is
                // written into every row of the table.
                try 
                {
                    string sql = CadenaVacia();
                    if (campo == "ID") 
                    {
                        sql = Concatenar("INSERT INTO PARAMETROS(", campo, ") VALUES(@VALOR)");
                    }
                    else 
                    {
                        sql = Concatenar("UPDATE PARAMETROS SET ", campo, "=@VALOR");
                    }

                    EjecutaProceso(sql, new SQLiteParameter("VALOR", valor));
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Datos.InsertaParametro", e.Message);
                }
            }


            /// <summary>
            /// Crea un campo
            /// </summary>
            /// <param name="tabla"></param>
            /// <param name="campo"></param>
            public static void CreacionCampo(string tabla, Campo2 campo) 
            {
                // Adds a column with ALTER TABLE, mapping the schema type to a SQLite declaration:
                // ENTERO to INTEGER, TEXTO to VARCHAR(size), IMAGEN to BLOB, MEMO to TEXT,
                // CARACTER to CHAR(1), FECHA to DATE and REAL to DECIMAL(15,2). Example: TEXTO
                // column NOMBRE of size 50 on CLIENTES gives 'ALTER TABLE CLIENTES ADD NOMBRE
                // VARCHAR(50);'. Any other type adds the column with no declared type, which
                // SQLite allows.
                try 
                {
                    string sql;
                    sql = Concatenar("ALTER TABLE ", tabla, " ADD ", campo.Nombre);
                    if (campo.TipoDato == Campo2.Tipo.ENTERO) 
                    {
                        sql = Concatenar(sql, " INTEGER");
                    }

                    if (campo.TipoDato == Campo2.Tipo.TEXTO) 
                    {
                        sql = Concatenar(sql, " VARCHAR(", Convert.ToString(campo.Tamano), ")");
                    }

                    if (campo.TipoDato == Campo2.Tipo.IMAGEN) 
                    {
                        sql = Concatenar(sql, " BLOB");
                    }

                    if (campo.TipoDato == Campo2.Tipo.MEMO) 
                    {
                        sql = Concatenar(sql, " TEXT");
                    }

                    if (campo.TipoDato == Campo2.Tipo.CARACTER) 
                    {
                        sql = Concatenar(sql, " CHAR(1)");
                    }

                    if (campo.TipoDato == Campo2.Tipo.FECHA) 
                    {
                        sql = Concatenar(sql, " DATE");
                    }
                    if (campo.TipoDato == Campo2.Tipo.REAL) 
                    {
                        sql = Concatenar(sql, " DECIMAL(15,2)");
                    }

                    sql = Concatenar(sql, ";");

                    EjecutaProceso(sql);
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Datos.CreacionCampo", e.Message);
                }
            }

            /// <summary>
            /// Crea una tabla
            /// </summary>
            /// <param name="tabla"></param>
            public static void CreacionTabla(Tabla tabla) 
            {
                // Builds CREATE TABLE from a Tabla description. Every column declaration ends with
                // a comma, and the primary-key constraint is appended last to close the list. Only
                // integer columns marked Indice become the key, and if several are marked the last
                // one wins. Example: ID as an indexed ENTERO and NOMBRE as TEXTO(50) on table T
                // give the two column declarations followed by CONSTRAINT PK_T PRIMARY KEY on ID.
                try 
                {
                    string sql = CadenaVacia();
                    string sqlclaveprimaria = CadenaVacia();
                    sql = Concatenar("CREATE TABLE ", tabla.Nombre, "(");
                    foreach (Campo2 campo in tabla.Campos) 
                    {
                        sql = Concatenar(sql, campo.Nombre, " ");
                        //INTEGER
                        if (campo.TipoDato == Campo2.Tipo.ENTERO) 
                        {
                            sql = Concatenar(sql, " INTEGER");
                            if (campo.Indice)	//SI ES CLAVE PRIMARIA
                            {
                                sql = Concatenar(sql, " NOT NULL,");
                                sqlclaveprimaria = Concatenar("CONSTRAINT \"PK_", tabla.Nombre, "\"  PRIMARY KEY (\"", campo.Nombre, "\")");
                            }
                            else 
                            {
                                sql = Concatenar(sql, ",");
                            }
                        }

                        //IMAGEN
                        if (campo.TipoDato == Campo2.Tipo.IMAGEN) 
                        {
                            sql = Concatenar(sql, " BLOB,");
                        }

                        //TEXTO
                        if (campo.TipoDato == Campo2.Tipo.TEXTO) 
                        {
                            sql = Concatenar(sql, " VARCHAR(", Convert.ToString(campo.Tamano), "),");
                        }

                        //MEMO
                        if (campo.TipoDato == Campo2.Tipo.MEMO) 
                        {
                            sql = Concatenar(sql, " TEXT,");
                        }

                        //CARACTER
                        if (campo.TipoDato == Campo2.Tipo.CARACTER) 
                        {
                            sql = Concatenar(sql, " CHAR(1),");
                        }

                        //FECHA
                        if (campo.TipoDato == Campo2.Tipo.FECHA) 
                        {
                            sql = Concatenar(sql, " DATE,");
                        }
                        if (campo.TipoDato == Campo2.Tipo.REAL) 
                        {
                            sql = Concatenar(sql, " DECIMAL(15,2),");
                        }
                    }
                    //AÑADIMOS LA CLAVE PRIMARIA
                    sql = Concatenar(sql, " ", sqlclaveprimaria, ")");
                    EjecutaProceso(sql);

                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Datos.CreacionTabla", e.Message);
                }
            }


            /// <summary>
            /// Crea una base de datos vacía en la ruta indicada
            /// </summary>
            /// <param name="Directorio"></param>
            /// <returns></returns>
            public static bool CrearBaseDatos(string Directorio) 
            {
                // Creates an empty SQLite database file. The argument is a full file path despite
                // its name. Failures are both shown to the user and logged.
                try 
                {
                    SQLiteConnection.CreateFile(Directorio);
                    return true;
                }
                catch (Exception e) 
                {
                    Funciones.Pantalla.MuestraMensaje(e.Message);
                    Funciones.Log.InsertarError("Datos.CrearBaseDatos", e.Message);
                    return false;
                }
            }

            /// <summary>
            /// Crea la cadena de conexión para la base de datos local
            /// </summary>
            /// <param name="EsLocal"></param>
            /// <param name="archivo"></param>
            /// <param name="ip"></param>
            /// <returns></returns>
            public static string DevuelveCadenaConexionDinamica(bool EsLocal, string archivo, string ip) 
            {
                // Builds the System.Data.SQLite connection string for a database file. Backslashes
                // become the platform separator, Version=3 selects the SQLite 3 format, New=False
                // opens an existing file, and Pooling=True reuses connections across the many
                // open-per-call helpers. A null file name throws here and gives an empty string
                // after logging.
                try 
                {
                    return Concatenar("Data Source=", archivo.Replace('\\', System.IO.Path.DirectorySeparatorChar), ";Version=3;New=False;Compress=True;Pooling=True;");
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Datos.DevuelveCadenaConexionDinamica", e.Message);
                    return CadenaVacia();
                }
            }

            /// <summary>
            /// Runs a statement that returns no rows on a new connection. Any error, including bad
            /// SQL or a locked database, is logged and not rethrown, so callers cannot tell success
            /// from failure.
            /// </summary>
            public static void EjecutaProceso(string sql) 
            {
                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {
                    try 
                    {
                        SQLiteCommand command;
                        command = new SQLiteCommand();
                        command.Connection = conexion;
                        command.CommandText = sql;
                        conexion.Open();
                        command.ExecuteNonQuery();
                        conexion.Close();
                    }
                    catch (Exception e) 
                    {
                        Funciones.Log.InsertarError("Datos.EjecutaProceso", e.Message);
                        if (conexion.State == ConnectionState.Open)
                        {
                            conexion.Clone();
                        }
                    }
                }
            }

            /// <summary>
            /// Single-parameter variant used by most of the insert and update helpers. Errors are
            /// logged and not rethrown, the same as in the overload above.
            /// </summary>
            public static void EjecutaProceso(string sql, SQLiteParameter parametro) 
            {
                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {
                    try 
                    {
                        SQLiteCommand command;
                        command = new SQLiteCommand();
                        command.Connection = conexion;
                        command.CommandText = sql;
                        command.Parameters.Add(parametro);
                        conexion.Open();
                        command.ExecuteNonQuery();
                        conexion.Close();
                    }
                    catch (Exception e) 
                    {
                        Funciones.Log.InsertarError("Error en Datos.EjecutaProceso", e.Message);
                    }
                }

            }

            /// <summary>
            /// Inserts a default catalogue entry with a literal numeric ID and the name as a
            /// parameter. When Bloqueado is '*', the BLO column is also set to '*'; the other
            /// branch does not set it.
            /// </summary>
            public static void InsercionDatos(DatoDefecto objeto) 
            {
                try 
                {
                    string sql = CadenaVacia();
                    if (objeto.Bloqueado == "*") 
                    {
                        sql = Concatenar("INSERT INTO ", objeto.Tabla, "(ID,NOMBRE,BLO) VALUES(", Convert.ToString(objeto.Codigo), ",@NOMBRE,'*')");
                    }
                    else 
                    {
                        sql = Concatenar("INSERT INTO ", objeto.Tabla, "(ID,NOMBRE) VALUES(", Convert.ToString(objeto.Codigo), ",@NOMBRE)");
                    }
                    EjecutaProceso(sql, new SQLiteParameter("NOMBRE", objeto.Nombre));
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Error en Datos.InsercionDatos", e.Message);
                }
            }

            /// <summary>
            /// Creates the initial user row with ID 1 and the administrator flag '*'. The password
            /// column holds the salted hash from Encriptacion.EncriptaContrasena, so logins must be
            /// checked with ComparaContrasena rather than by comparing text.
            /// </summary>
            public static void InsertaValidacionDefecto() 
            {
                try 
                {
                    string sql = "INSERT INTO USUARIOS(ID,USUARIO,CONTRASENA,ADMINISTRADOR) VALUES(1,'invitado',@CONTRASENA,'*')";
                    EjecutaProceso(sql, new SQLiteParameter("CONTRASENA", Encriptacion.EncriptaContrasena("invitado")));
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Error en Datos.InsertaValidacionDefecto", e.Message);
                }
            }


            /// <summary>
            /// Devuelve el siguiente indice disponible con tabla incluida
            /// </summary>
            /// <param name="tabla"></param>
            /// <returns></returns>
            public static string UltimoIndice(string tabla) 
            {
                // Computes the next free ID. The query sorts IDs in descending order and
                // ValorConsulta keeps the first row, which is the highest ID. An empty table, a
                // NULL or an unreadable value gives 0, which becomes 1; otherwise the result is
                // the highest ID plus one. Example: a highest ID of 41 returns '42'. The result is
                // text so it can be placed into SQL.
                string sql;
                int temp;
                sql = Concatenar("SELECT ", tabla, ".ID FROM ", tabla, " ORDER BY ", tabla, ".ID DESC");
                temp = Funciones.Valoraciones.Valorar(ValorConsulta(sql));

                if (temp == 0) 
                {
                    temp = 1;
                }
                else 
                {
                    temp++;
                }
                return Convert.ToString(temp);
            }

            /// <summary>
            /// Reads one column of the row with the given ID through ValorConsulta. The code is
            /// placed into the SQL as text. A missing row, a NULL cell or an error all come back as
            /// an empty string.
            /// </summary>
            public static string ValorCampo(string tabla, string codigo, string campo) 
            {
                string Final = CadenaVacia();
                try 
                {
                    string sql;
                    sql = Concatenar("SELECT ", tabla, ".", campo, " FROM ", tabla, " WHERE ", tabla, ".ID=", codigo);
                    Final = ValorConsulta(sql);
                    return Final;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Datos.ValorCampo", e.Message);
                    return Final;
                }
            }

            /// <summary>
            /// Same lookup by any key column. The key value is inserted as raw text, so text keys
            /// must carry their own quotes.
            /// </summary>
            public static string ValorCampo(string tabla, string campocodigo, string valorcodigo, string campo) 
            {
                string sql;
                sql = Concatenar("SELECT ", tabla, ".", campo, " FROM ", tabla, " WHERE ", tabla, ".", campocodigo, "=", valorcodigo);
                return ValorConsulta(sql);

            }


            /// <summary>
            /// Ejecuta una consulta SQL y devuelve el valor de la primera columna de la primera fila del recordset de la consulta
            /// </summary>
            /// <param name="consulta"></param>
            /// <returns></returns>
            public static string ValorConsulta(string consulta) 
            {
                // Returns the first column of the first row as text. Convert.ToString turns a NULL
                // cell (DBNull) into an empty string, so no rows, a NULL value and a logged error
                // all return ''.
                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {

                    string devuelve = CadenaVacia();
                    try 
                    {
                        SQLiteCommand command = new SQLiteCommand(consulta, conexion);
                        conexion.Open();
                        SQLiteDataReader reader = command.ExecuteReader();
                        if (reader.Read()) 
                        {
                            devuelve = Convert.ToString(reader[0]);
                        }
                        conexion.Close();

                        return devuelve;
                    }
                    catch (Exception e) 
                    {
                        Funciones.Log.InsertarError("Datos.ValorConsulta", e.Message);
                        return devuelve;
                    }
                    finally 
                    {
                        conexion.Close();
                    }
                }
            }



            /// <summary>
            /// Asigna valores a varios campos (cada elemento es campo, separador y valor)
            /// </summary>
            /// <param name="tabla"></param>
            /// <param name="valorclave"></param>
            /// <param name="camposyvalores"></param>
            public static void AsignarCampos(string tabla, string valorclave, params string[] camposyvalores) 
            {
                // Updates several columns of one row. Each argument is a field name, VSep and a
                // value; the field name serves as both the column and the parameter name. Example:
                // 'NOMBRE'+VSep+'X' and 'EDAD'+VSep+'3' with key 7 give 'UPDATE T SET
                // NOMBRE=@NOMBRE,EDAD=@EDAD WHERE ID=7', with both values passed as strings.
                // Errors are shown to the user and logged.
                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {
                    try 
                    {
                        string campos = CadenaVacia();
                        foreach (string campoyvalor in camposyvalores) 
                        {
                            int posicion = campoyvalor.IndexOf(Funciones.VSep, 0);
                            string campo = campoyvalor.Substring(0, posicion);
                            campos = campos + campo + "=@" + campo + ",";
                        }

                        // Removes the trailing comma left by the loop. With no arguments, campos
                        // is empty, this Substring throws and the catch reports it.
                        campos = campos.Substring(0, campos.Length - 1);

                        string sql;
                        sql = Concatenar("UPDATE ", tabla, " SET ", campos, " WHERE ID=", valorclave);
                        SQLiteCommand sqlitecom = new SQLiteCommand(sql, conexion);

                        foreach (string campoyvalor in camposyvalores) 
                        {
                            int posicion = campoyvalor.IndexOf(Funciones.VSep, 0);
                            string campo = campoyvalor.Substring(0, posicion);
                            // The value starts one character after the separator, which assumes
                            // VSep is exactly one character long.
                            string valor = campoyvalor.Substring(posicion + 1, campoyvalor.Length - posicion - 1);
                            sqlitecom.Parameters.Add(new SQLiteParameter(campo, valor));
                        }
                        conexion.Open();
                        sqlitecom.ExecuteNonQuery();
                        conexion.Close();

                    }
                    catch (Exception e) 
                    {
                        Funciones.Pantalla.MuestraMensaje("Error: " + e.Message);
                        Funciones.Log.InsertarError("Datos.AsignarCampos", e.Message);
                    }
                    finally 
                    {
                        conexion.Close();
                    }
                }
            }

            /// <summary>
            /// Loads the listed columns of every row that matches the optional filtro into the
            /// shared VariablesGlobales.LecturaTemporal list, which is replaced first. Pairs are
            /// added row by row in column order, so with several rows the same field name appears
            /// several times. filtro is raw SQL placed after WHERE. ValorTemporal reads the values
            /// back.
            /// </summary>
            public static void LecturaTemporal(string tabla, string filtro, params string[] campos) 
            {
                VariablesGlobales.LecturaTemporal = new List<Objetos.oLecturaTemporal>();

                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {

                    try 
                    {
                        string sql = "SELECT ";
                        foreach (string campo in campos) 
                        {
                            sql = Concatenar(sql, campo, ",");
                        }

                        // Drops the comma after the last column name.
                        sql = sql.Substring(0, sql.Length - 1);
                        sql = Concatenar(sql, " FROM ", tabla);

                        if (filtro != CadenaVacia()) 
                        {
                            sql = Concatenar(sql, " WHERE ", filtro);
                        }

                        SQLiteCommand sqlitecom = new SQLiteCommand(sql, conexion);
                        conexion.Open();
                        SQLiteDataReader reader = sqlitecom.ExecuteReader();

                        while (reader.Read()) 
                        {
                            foreach (string campo in campos) 
                            {
                                // reader[campo] looks the column up by name, so each requested
                                // name must appear as a column of the result.
                                VariablesGlobales.LecturaTemporal.Add(new Objetos.oLecturaTemporal(campo, Convert.ToString(reader[campo])));
                            }
                        }

                        conexion.Close();
                    }
                    catch (Exception e) 
                    {
                        Funciones.Log.InsertarError("Datos.LecturaTemporal", e.Message);
                    }
                    finally 
                    {
                        conexion.Close();
                    }
                }
            }

            /// <summary>
            /// Looks a field up in the pairs loaded by LecturaTemporal, ignoring case. The break
            /// returns the first occurrence, so with several rows only the first row's value can be
            /// reached. An unknown field gives an empty string. LecturaTemporal must have created
            /// the list beforehand.
            /// </summary>
            public static string ValorTemporal(string campo) 
            {
                string Valor = CadenaVacia();
                foreach (Controles.Objetos.oLecturaTemporal lect in VariablesGlobales.LecturaTemporal) 
                {
                    if (Funciones.AMayusculas(lect.NombreCampo) == Funciones.AMayusculas(campo)) 
                    {
                        Valor = lect.ValorCampo;
                        break;
                    }
                }
                return Valor;
            }



            /// <summary>
            /// Ejecuta una consulta SQL y devuelve el valor de la primera columna del recordset de la consulta
            /// </summary>
            /// <param name="consulta"></param>
            /// <returns></returns>
            public static List<string> ValoresConsulta(string consulta) 
            {
                // Collects the first column of every row as text, in reader order. On error it
                // logs and returns the rows read before the failure.
                List<string> lista = new List<string>();


                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {
                    SQLiteCommand command = new SQLiteCommand(consulta, conexion);
                    try 
                    {
                        conexion.Open();
                        SQLiteDataReader reader = command.ExecuteReader();
                        while (reader.Read()) 
                        {
                            lista.Add(Convert.ToString(reader[0]));
                        }
                        conexion.Close();
                        return lista;
                    }
                    catch (Exception e) 
                    {
                        Funciones.Log.InsertarError("Datos.ValoresConsulta", e.Message);
                        return lista;
                    }
                    finally 
                    {
                        conexion.Close();
                    }
                }
            }

            /// <summary>
            /// True when a row with that ID exists; the code is placed into the SQL as text. An
            /// error gives false after logging, the same result as a missing row.
            /// </summary>
            public static bool ExisteRegistro(string tabla, string codigo) 
            {
                bool devuelve = false;
                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {
                    try 
                    {
                        SQLiteCommand command = new SQLiteCommand("SELECT " + tabla + ".ID FROM " + tabla + " WHERE " + tabla + ".ID=" + codigo, conexion);
                        conexion.Open();
                        SQLiteDataReader reader = command.ExecuteReader();
                        if (reader.Read()) 
                        {
                            devuelve = true;
                        }
                        conexion.Close();

                        return devuelve;
                    }
                    catch (Exception e) 
                    {
                        Funciones.Log.InsertarError("Datos.ExisteRegistro", e.Message);
                        return devuelve;
                    }
                    finally 
                    {
                        conexion.Close();
                    }
                }
            }



        }//FIN DE DATOS




        /// <summary>
        /// Font helpers.
        /// </summary>
        public class Fuentes 
        {
            /// <summary>
            /// Lists the family names of all fonts installed on the machine, in the order
            /// InstalledFontCollection reports them.
            /// </summary>
            public static List<string> ListaFuentesInstaladas() 
            {
                List<string> listafuentes = new List<string>();
                FontFamily[] fontFamilies;
                InstalledFontCollection installedFontCollection = new InstalledFontCollection();
                fontFamilies = installedFontCollection.Families;
                int count = fontFamilies.Length;
                for (int j = 0; j < count; j++) 
                {
                    listafuentes.Add(fontFamilies[j].Name);
                }
                return listafuentes;
            }


        }//FIN DE FUENTES

        /// <summary>
        /// Date helpers for three forms: day/month/year text, 'AAAA-MM-DD' text for SQLite and
        /// AAAAMMDD integers. Conversions through Convert.ToDateTime or DateTime.ToString depend on
        /// the current culture.
        /// </summary>
        public static class Fechas 
        {
            /// <summary>
            /// Whole days between two dates parsed with the current culture, computed as FechaFinal
            /// minus FechaInicial. The result is negative when the final date is earlier, unless
            /// ValorAbsoluto is set. TimeSpan.Days drops the fractional part. Text that cannot be
            /// parsed throws to the caller.
            /// </summary>
            public static int DiferenciaDias(string FechaInicial, string FechaFinal, bool ValorAbsoluto) 
            {
                int Dif = 0;
                DateTime Fecha1 = Convert.ToDateTime(FechaInicial);
                DateTime Fecha2 = Convert.ToDateTime(FechaFinal);
                Dif = (Fecha2 - Fecha1).Days;
                if (ValorAbsoluto) 
                {
                    Dif = Math.Abs(Dif);
                }
                return Dif;
            }

            /// <summary>
            /// Devuelve año actual
            /// </summary>
            /// <returns></returns>
            public static int AnoActual() 
            {
                // Current local year from the system clock.
                return DateTime.Now.Year;
            }


            //FechaASqlite
            /// <summary>
            /// Recibe un texto en un formato de fecha y devuelve la fecha en formato de fecha para sqlite
            /// </summary>
            /// <param name="Fecha"></param>
            /// <returns></returns>
            public static string FechaASqlite(object Fecha) 
            {
                // Converts display or compact date text to SQLite's 'AAAA-MM-DD' order. The input
                // is first cut to ten characters, which drops a time part. Eight characters are
                // read as AAAAMMDD and ten as DD/MM/AAAA, both by fixed positions, so day and
                // month need two digits. Any other length gives an empty string.
                string devuelve, Texto;
                try 
                {
                    devuelve = CadenaVacia();
                    Texto = Convert.ToString(Fecha);
                    if (Texto.Length > 10) 
                    {
                        Texto = Texto.Substring(0, 10);
                    }


                    //CUANDO VIENE UNA FECHA tipo "20121010"
                    if (Texto.Length == 8) 
                    {
                        devuelve = Concatenar(Texto.Substring(0, 4), "-", Texto.Substring(4, 2), "-", Texto.Substring(6, 2));
                    }

                    //CUANDO VIENE UNA FECHA tipo "10/10/2012"
                    if (Texto.Length == 10) 
                    {
                        // In DD/MM/AAAA, positions 6-9 hold the year, 3-4 the month and 0-1 the
                        // day.
                        devuelve = Concatenar(Texto.Substring(6, 4), "-", Texto.Substring(3, 2), "-", Texto.Substring(0, 2));
                    }

                    return devuelve;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Fechas.FechaASqlite", e.Message);
                    return CadenaVacia();
                }
            }

            /// <summary>
            /// Convierte una fecha en texto en un entero con formato AAAAMMDD
            /// </summary>
            /// <param name="Fecha"></param>
            /// <returns></returns>
            public static int FormatoFecha(string Fecha) 
            {
                // Converts 'DD/MM/AAAA' text to an AAAAMMDD integer through DesglosarFechaTexto:
                // year*10000 + month*100 + day, so day 5 of month 3 in year Y gives Y*10000 + 305.
                // Text without a slash leaves all three parts at 0 and returns 0. A parse error
                // also returns 0, after logging.
                int Dia = 0;
                int Mes = 0;
                int Ano = 0;
                try 
                {
                    Funciones.DesglosarFechaTexto(Fecha, ref Dia, ref Mes, ref Ano);
                    return (Ano * 10000) + (Mes * 100) + (Dia);
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Fechas.FormatoFecha", e.Message);
                    return 0;
                }
            }

            /// <summary>
            /// Formatea una fecha recibida en entero y devuelve una cadena de texto
            /// </summary>
            /// <param name="Fecha"></param>
            /// <returns></returns>
            public static string FormatoFecha(int Fecha) 
            {
                // Reverses the integer form by division: the year is the quotient by 10000, the
                // month is the next two digits and the day the last two, each padded with zeros.
                // Example: Y*10000 + 305 gives '05/03/' followed by Y padded to four digits, and 0
                // gives '00/00/0000'.
                int dia, mes, ano;
                ano = Fecha / 10000;
                mes = (Fecha - (ano * 10000)) / 100;
                dia = Fecha - (ano * 10000) - (mes * 100);
                return Concatenar(Funciones.FormatoEntero(dia, 2), "/", FormatoEntero(mes, 2), "/", FormatoEntero(ano, 4));
            }

            /// <summary>
            /// Recibe una fecha de sqlite y devuelve sus diez primeros caracteres
            /// </summary>
            /// <param name="Fecha"></param>
            /// <returns></returns>
            public static string FechaDeSqlite(object Fecha) 
            {
                // Cuts a value read from SQLite to its first ten characters, which removes a time
                // part. Convert.ToString turns null into an empty string.
                try 
                {
                    string Texto = Convert.ToString(Fecha);
                    if (Texto.Length > 10) 
                    {
                        Texto = Texto.Substring(0, 10);
                    }

                    return Texto;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Fechas.FechaDeSqlite", e.Message);
                    return CadenaVacia();
                }
            }

            /// <summary>
            /// Devuelve la fecha actual en formato texto
            /// </summary>
            /// <returns></returns>
            public static string FechaHoy() 
            {
                // Today's date as the first ten characters of DateTime.Now.ToString(). That is the
                // date part only when the culture's short date is ten characters long, as with
                // dd/MM/yyyy. FechaASqlite and Log depend on that layout.
                return Convert.ToString(DateTime.Now).Substring(0, 10);
            }

            /// <summary>
            /// Devuelve la fecha actual en formato entero, incluido el año, mes y día
            /// </summary>
            /// <returns></returns>
            public static int FechaHoyEntero() 
            {
                // Today as an AAAAMMDD integer: year*10000 + month*100 + day.
                DateTime Fecha = DateTime.Now;
                return Fecha.Year * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day;
            }

            /// <summary>
            /// Spanish month name for 1 to 12, optionally upper-cased through AMayusculas. Any
            /// other number gives an empty string.
            /// </summary>
            public static string NombreMes(int Mes, bool Mayusculas) 
            {
                string Final = CadenaVacia();
                switch (Mes) 
                {
                    case 1:
                        Final = "Enero";
                        break;
                    case 2:
                        Final = "Febrero";
                        break;
                    case 3:
                        Final = "Marzo";
                        break;
                    case 4:
                        Final = "Abril";
                        break;
                    case 5:
                        Final = "Mayo";
                        break;
                    case 6:
                        Final = "Junio";
                        break;
                    case 7:
                        Final = "Julio";
                        break;
                    case 8:
                        Final = "Agosto";
                        break;
                    case 9:
                        Final = "Septiembre";
                        break;
                    case 10:
                        Final = "Octubre";
                        break;
                    case 11:
                        Final = "Noviembre";
                        break;
                    case 12:
                        Final = "Diciembre";
                        break;
                }

                if (Mayusculas) 
                {
                    Final = AMayusculas(Final);
                }
                return Final;
            }


            /// <summary>
            /// Devuelve dias del mes
            /// </summary>
            /// <param name="Mes"></param>
            /// <param name="Ano"></param>
            /// <returns></returns>
            public static int DiasMes(int Mes, int Ano) 
            {
                // DateTime.DaysInMonth accounts for leap years, so month 2 gives 28 or 29. A month
                // outside 1-12 or a year outside 1-9999 throws ArgumentOutOfRangeException.
                return DateTime.DaysInMonth(Ano, Mes);
            }

            /// <summary>
            /// Devuelve mes actual
            /// </summary>
            /// <returns></returns>
            public static int MesActual() 
            {
                // Current local month number, 1 to 12.
                return DateTime.Now.Month;
            }

            ///DevuelveUltimosNMeses
            /// <summary>
            /// Devuelve los últimos N meses (fechas formato español)
            /// </summary>
            /// <param name="numeromeses"></param>
            /// <param name="primerdia"></param>
            /// <returns></returns>
            public static List<string> DevuelveUltimosNMeses(int numeromeses, bool primerdia) 
            {
                // Builds either the first or the last day of the current month and of each earlier
                // month. primerdia false uses DiasMes to get the last day. Each step moves the
                // month back by one and rolls from January to December of the previous year. The
                // values go into lista newest first. The second loop copies indexes numeromeses-1
                // down to 0 into lista2, so the result runs from oldest to current. Any exception
                // returns null.
                List<string> lista = new List<string>();
                List<string> lista2 = new List<string>();
                try 
                {
                    int actualmes = MesActual();
                    int actualano = AnoActual();
                    int actualdia;
                    actualdia = 1;
                    if (!primerdia) 
                    {
                        actualdia = DiasMes(actualmes, actualano);
                    }
                    // The current month's entry is added first, before stepping back.
                    lista.Add(FormatoEntero(actualdia, 2) + "/" + FormatoEntero(actualmes, 2) + "/" + FormatoEntero(actualano, 4));

                    for (int c = 0; c < numeromeses; c++) 
                    {
                        actualmes--;
                        if (actualmes == 0) 
                        {
                            actualmes = 12;
                            actualano--;
                        }

                        actualdia = 1;
                        if (!primerdia) 
                        {
                            actualdia = DiasMes(actualmes, actualano);
                        }
                        lista.Add(FormatoEntero(actualdia, 2) + "/" + FormatoEntero(actualmes, 2) + "/" + FormatoEntero(actualano, 4));
                    }

                    // Example: numeromeses 3 in month 2 fills lista with months 2, 1, 12 and 11;
                    // this loop returns months 12 (previous year), 1 and 2.
                    for (int c = (numeromeses - 1); c >= 0; c--) 
                    {
                        lista2.Add(lista[(c)]);
                    }


                    return lista2;
                }
                catch 
                {
                    return null;
                }

            }
        }//FIN DE FECHAS


        /// <summary>
        /// Funciones de número
        /// </summary>
        public static class Valoraciones 
        {
            /// <summary>
            /// Redondea un importe a dos decimales
            /// </summary>
            /// <param name="Importe"></param>
            /// <returns></returns>
            public static double RedondearImporte(double Importe) 
            {
                // Rounds half away from zero to two decimals: multiply by 100, add or subtract
                // 0.5, truncate, then divide by 100. On the positive side, the extra 0.0001 pushes
                // values that land just under a .5 boundary after the multiplication over it.
                // Example: 0.125 becomes 12.5 + 0.5 + 0.0001, which truncates to 13 and gives
                // 0.13; -0.125 becomes -13, giving -0.13.
                double Redondeado = 0;
                if (Importe < 0) 
                {
                    Redondeado = Importe * 100 - 0.5;
                    Redondeado = Math.Truncate(Redondeado);
                    Redondeado = Redondeado / 100;
                }
                else 
                {
                    Redondeado = Importe * 100 + 0.5;
                    Redondeado = Redondeado + 0.0001;
                    Redondeado = Math.Truncate(Redondeado);
                    Redondeado = Redondeado / 100;
                }

                return Redondeado;
            }

            /// <summary>
            /// Recibe un numero, y el maximo de caracteres a convertir. Ejemplo (1,5) => 00001 Ejemplo (12,5) => 00012
            /// </summary>
            /// <param name="Numero"></param>
            /// <param name="Caracteres"></param>
            /// <returns></returns>
            public static string FormatoEntero(int Numero, int Caracteres) 
            {
                // Same zero padding as Funciones.FormatoEntero, plus a logging catch: (5, 2) gives
                // '05' and (123, 2) gives '123'.
                string cad1 = CadenaVacia();
                try 
                {
                    string Texto = Convert.ToString(Numero);
                    string Cadena = CadenaVacia();
                    for (int c = Texto.Length; c < Caracteres; c++) 
                    {
                        Cadena = Funciones.Concatenar(Cadena, "0");
                    }
                    cad1 = Cadena + Texto;
                    return cad1;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Valoraciones.FormatoEntero", e.Message);
                    return cad1;
                }
            }

            /// <summary>
            /// Recibe un string y devuelve el entero
            /// </summary>
            /// <param name="Cadena"></param>
            /// <returns></returns>
            public static int Valorar(object Cadena) 
            {
                //CASO ESPECIAL DE COMPARACIÓN VACÍA
                try 
                {
                    // Converts any object to int. Null, DBNull and blank text give 0. Otherwise
                    // Int32.Parse uses the current culture, so decimals, thousands separators or
                    // values outside the int range fail; the failure is logged with the offending
                    // text and 0 is returned. A returned 0 can therefore mean either 'missing' or
                    // a real zero.
                    if (Convert.ToString(Cadena).Trim() == CadenaVacia()) 
                    {
                        return 0;
                    }
                    else 
                    {
                        return Int32.Parse(Convert.ToString(Cadena));
                    }
                }
                catch (Exception e) 
                {
                    if (Cadena != null) 
                    {
                        Funciones.Log.InsertarError("Valoraciones.Valorar(" + Convert.ToString(Cadena) + ")", e.Message);
                    }
                    else 
                    {
                        Funciones.Log.InsertarError("Valoraciones.Valorar", e.Message);
                    }
                    return 0;
                }
            }


            /// <summary>
            /// Formatea una fecha recibida en entero y devuelve una cadena de texto
            /// </summary>
            /// <param name="Fecha"></param>
            /// <returns></returns>
            public static string FormatoFecha(int Fecha) 
            {
                // Same conversion as Fechas.FormatoFecha(int): AAAAMMDD is split by division into
                // day, month and year and formatted as DD/MM/AAAA.
                int dia, mes, ano;
                ano = Fecha / 10000;
                mes = (Fecha - (ano * 10000)) / 100;
                dia = Fecha - (ano * 10000) - (mes * 100);
                return Funciones.Concatenar(Funciones.Valoraciones.FormatoEntero(dia, 2), "/", FormatoEntero(mes, 2), "/", FormatoEntero(ano, 4));
            }

            /// <summary>
            /// Formats an amount with a comma decimal part of at least two digits and, optionally,
            /// dots between thousands. It splits Convert.ToString(Importe) at the comma, so it
            /// expects a culture whose decimal separator is a comma. Example with Millares:
            /// 1234567,5 gives integer part '1234567' and decimals ',5', padded to ',50'. The loop
            /// moves three digits at a time into '.567', then '.234.567', leaving '1', so the
            /// result is '1.234.567,50'. A whole amount gets ',00'.
            /// </summary>
            public static string FormatoImporte(double Importe, bool Millares) 
            {
                bool negativo = false;
                if (Importe < 0) 
                {
                    negativo = true;
                }
                string Temp = Convert.ToString(Importe);
                string Entera = CadenaVacia();
                string Decimales = CadenaVacia();

                if (Funciones.Posicion(",", Temp) != 0) 
                {
                    Entera = Funciones.CarLeft(Temp, Funciones.Posicion(",", Temp) - 1);
                    Decimales = Funciones.CarMid(Temp, Funciones.Posicion(",", Temp) + 1, 0);
                    Entera.Replace(",", Funciones.CadenaVacia());
                    Decimales.Replace(",", Funciones.CadenaVacia());
                    Decimales = "," + Decimales;
                }
                else 
                {
                    Entera = Temp;
                }
                int DecNum = Decimales.Length;
                if (DecNum == 0) 
                {
                    Decimales = ",00";
                }
                else if (DecNum == 2) 
                {
                    // Decimales includes the comma, so a length of 2 means one digit, and
                    // FormatoEntero(0, 1) appends a single '0'. Three or more digits are left as
                    // they are.
                    Decimales = Decimales + FormatoEntero(0, 1);
                }
                string devuelve = Funciones.CadenaVacia();
                if (Millares) 
                {
                    // The minus sign is removed inside the loop so it never counts as a digit.
                    // CarMid starts at Length-2 (1-based), which takes the last three digits.
                    while (Entera.Replace("-", "").Length > 3) 
                    {
                        devuelve = Funciones.Concatenar(".", Funciones.CarMid(Entera.Replace("-", ""), Entera.Replace("-", "").Length - 2, 3), devuelve);
                        Entera = Funciones.CarLeft(Entera.Replace("-", ""), Entera.Replace("-", "").Length - 3);
                    }
                }

                devuelve = Funciones.Concatenar(Entera, devuelve, Decimales);
                if (negativo) 
                {
                    // A sign that was not removed, because no grouping happened, already starts
                    // the text, so the sign is added only when the loop removed it.
                    if (devuelve.Substring(0, 1) != "-") 
                    {
                        devuelve = "-" + devuelve;
                    }
                }
                return devuelve;
            }

            /// <summary>
            /// Parses a number using the current culture. When the text has a comma after its first
            /// character, the value is rounded to the number of digits after the comma, Length - p
            /// - 1, so '12,345' keeps 3 decimals. Blank text gives 0, and parse errors give 0 after
            /// logging.
            /// </summary>
            public static double ValorarReal(object Numero) 
            {
                double Devuelve = 0;
                string Texto = Convert.ToString(Numero);
                try 
                {
                    if (Texto == Funciones.CadenaVacia()) 
                    {
                        Devuelve = 0;
                    }
                    else 
                    {
                        int p = Texto.IndexOf(",", 0);
                        if (p > 0) 
                        {
                            Devuelve = Convert.ToDouble(Math.Round(Convert.ToDecimal(Numero), Texto.Length - p - 1));
                        }
                        else 
                        {
                            Devuelve = Convert.ToDouble(Numero);
                        }
                    }
                    return Devuelve;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Valoraciones.ValorarReal", e.Message);
                    return 0;
                }
            }

            /// <summary>
            /// Writes a double with a dot as the decimal separator, for numeric literals in SQL
            /// text when the current culture uses a comma: 12,5 becomes '12.5'. Under a culture
            /// that already uses a dot, the text is unchanged.
            /// </summary>
            public static string RealATexto(double Numero) 
            {
                string devuelve = CadenaVacia();
                try 
                {
                    devuelve = Convert.ToString(Numero).Replace(",", ".");
                    return devuelve;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Valoraciones.RealATexto", e.Message);
                    return devuelve;
                }
            }



        }

        /// <summary>
        /// Funciones de validación
        /// </summary>
        public static class Validacion 
        {
            /// <summary>
            /// Comprueba si el campo pasado como parámetro es numérico
            /// </summary>
            /// <param name="Expresion"></param>
            /// <returns></returns>
            public static bool EsNumerico(object Expresion) 
            {
                // Parses with the invariant culture and NumberStyles.Any, so currency symbols,
                // exponents, parentheses and thousands commas are accepted. The comma is read as a
                // group separator rather than a decimal point, so '1,5' is accepted as 15. Null
                // becomes an empty string and gives false.
                double retNum;

                return Double.TryParse(Convert.ToString(Expresion), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            }
            /// <summary>
            /// Formatea una fecha para que tenga un formato de fecha real (no simple texto).
            /// Ejemplo (1202=>12/02/actual, 12/02=>12/02/actual, 121212=>12/12/2012, 12122012=>12/12/2012). Devuelve cadena vacía si la fecha no es posible (ejemplo 35 de enero)
            /// </summary>
            /// <param name="Fecha"></param>
            /// <returns></returns>
            public static string ValidaFecha(string Fecha) 
            {
                // Turns typed dates into the current culture's short date. Dots and dashes first
                // become slashes, then the length chooses a layout: 8 characters as DDMMAAAA, 6 as
                // DDMMAA with '20' prefixed to the year, and 4 as DDMM or 5 as DD/MM, both with
                // the current year. The result is parsed with Convert.ToDateTime, so an impossible
                // day or month throws, and the method returns an empty string after logging.
                string Final, Fech;
                try 
                {
                    Final = CadenaVacia();
                    Fecha = Fecha.Trim().Replace(".", "/");
                    Fecha = Fecha.Trim().Replace("-", "/");
                    if (Fecha.Length == 8) 
                    {
                        Final = Concatenar(Fecha.Substring(0, 2), "/", Fecha.Substring(2, 2), "/", Fecha.Substring(4, 4));
                    }
                    if (Fecha.Length == 6) 
                    {
                        Final = Concatenar(Fecha.Substring(0, 2), "/", Fecha.Substring(2, 2), "/20", Fecha.Substring(4, 2));
                    }

                    if (Fecha.Length == 4) 
                    {
                        Final = Concatenar(Fecha.Substring(0, 2), "/", Fecha.Substring(2, 2), "/", Convert.ToString(DateTime.Now.Year));
                    }

                    if (Fecha.Length == 5) 
                    {
                        Final = Concatenar(Fecha.Substring(0, 2), "/", Fecha.Substring(3, 2), "/", Convert.ToString(DateTime.Now.Year));
                    }

                    Fech = Convert.ToDateTime(Final.Trim()).ToShortDateString();
                    // Some cultures write short dates with dots; this replacement keeps the result
                    // in slash form.
                    Fech = Fech.Replace(".", "/");
                    Final = Fech;
                    return Final;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Validacion.ValidaFecha", e.Message);
                    return CadenaVacia();
                }
            }

            /// <summary>
            /// Checks the text against a loose word-character pattern, then requires that removing
            /// every match leaves nothing, so matches must cover the whole string rather than just
            /// part of it. Trailing text after a valid-looking address therefore fails. A null
            /// argument throws from Regex.IsMatch.
            /// </summary>
            public static bool EsMail(string correo) 
            {
                string expresion = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
                if (Regex.IsMatch(correo, expresion)) 
                {
                    if (Regex.Replace(correo, expresion, CadenaVacia()).Length == 0) 
                    {
                        return true;
                    }
                    else 
                    {
                        return false;
                    }
                }
                else 
                {
                    return false;
                }
            }
        }




        //FUNCIONES DE ENCRIPTACIÓN
        public static class Encriptacion 
        {


            ///ComparaContrasena
            /// <summary>
            /// Comprueba si el texto plano es una contraseña encriptada
            /// </summary>
            /// <param name="textoPlano"></param>
            /// <param name="textoEncriptado"></param>
            /// <returns></returns>
            public static bool ComparaContrasena(string textoPlano, string textoEncriptado) 
            {
                // Checks a plain text against a stored Base64 value made of hash bytes followed by
                // salt bytes. The algorithm is fixed to MD5, so the switch takes the default
                // branch and the hash part is 128 bits, or 16 bytes. The bytes after those 16 are
                // the salt; the plain text is hashed again with that salt by EncriptaContrasena
                // and the two Base64 strings are compared. Invalid Base64 is logged and gives
                // false, and a value shorter than 16 bytes gives false directly.
                string hashName = "MD5";
                try 
                {
                    byte[] hashBytes = Convert.FromBase64String(textoEncriptado);
                    int hashSize;
                    if (hashName == null) 
                    {
                        hashName = "";
                    }
                    switch (Funciones.AMayusculas(hashName)) 
                    {
                        case "SHA1":
                            hashSize = 160;
                            break;
                        case "SHA256":
                            hashSize = 256;
                            break;
                        case "SHA384":
                            hashSize = 384;
                            break;
                        case "SHA512":
                            hashSize = 512;
                            break;
                        default:		//MD5
                            hashSize = 128;
                            break;
                    }
                    int hashSizeInBytes = hashSize / 8;
                    if (hashBytes.Length < hashSizeInBytes) 
                    {
                        return false;
                    }

                    // The salt is whatever follows the hash; salts of 4 to 7 bytes make the
                    // decoded value 20 to 23 bytes long.
                    byte[] saltBytes = new byte[hashBytes.Length - hashSizeInBytes];
                    for (int i = 0; i < saltBytes.Length; i++)
                    {
                        saltBytes[i] = hashBytes[hashSizeInBytes + i];
                    }


                    string expectedHashString = Encriptacion.EncriptaContrasena(textoPlano, saltBytes);
                    return (textoEncriptado == expectedHashString);
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Encriptacion.ComparaContrasena", e.Message);
                    return false;
                }

            }

            /// <summary>
            /// Devuelve una contraseña encriptada con un salt aleatorio
            /// </summary>
            /// <param name="textoPlano"></param>
            /// <returns></returns>
            public static string EncriptaContrasena(string textoPlano) 
            {
                // The two-argument overload makes a new random salt when given null, so hashing
                // the same text twice gives different strings. Stored values must be checked with
                // ComparaContrasena, not with string equality.
                return Encriptacion.EncriptaContrasena(textoPlano, null);
            }

            /// <summary>
            /// Devuelve una contraseña encriptada con el salt que venga en la variable
            /// </summary>
            /// <param name="textoPlano"></param>
            /// <param name="saltBytes"></param>
            /// <returns></returns>
            public static string EncriptaContrasena(string textoPlano, byte[] saltBytes) 
            {
                //HASH_ALGORITHM indica el algoritmo utilizado
                string HASH_ALGORITHM = "MD5";
                // Hashes the UTF-8 bytes of the text followed by the salt, and returns Base64 of
                // the hash followed by the salt, the layout ComparaContrasena splits apart. With
                // no salt given, Random.Next(4, 8) picks a length of 4 to 7 bytes (the upper bound
                // is exclusive), and RNGCryptoServiceProvider fills it with non-zero random bytes.
                // Example: a 5-byte salt plus the 16-byte MD5 hash is 21 bytes, which Base64
                // encodes as 28 characters.
                int saltMinSize = 4, saltMaxSize = 8;
                int saltSize;
                //SI NO HUBIERA SALT, LO AÑADO
                if (saltBytes == null) 
                {
                    Random random = new Random();
                    saltSize = random.Next(saltMinSize, saltMaxSize);
                    saltBytes = new byte[saltSize];  //Salt de bytes aleatorio
                    RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                    rng.GetNonZeroBytes(saltBytes);
                }

                byte[] textoBytes = System.Text.Encoding.UTF8.GetBytes(textoPlano);
                byte[] textoSaltBytes = new byte[textoBytes.Length + saltBytes.Length];

                //GUARDO EL TEXTO PLANO
                for (int i = 0; i < textoBytes.Length; i++)
                {
                    textoSaltBytes[i] = textoBytes[i];
                }

                //AHORA GUARDO EL SALT
                for (int i = 0; i < saltBytes.Length; i++)
                {
                    textoSaltBytes[(textoBytes.Length + i)] = saltBytes[i];//GUARDO EL SALT A CONTINUACIÓN DEL TEXTO
                }

                if (HASH_ALGORITHM == null)
                    HASH_ALGORITHM = "";
                HashAlgorithm hash;
                switch (Funciones.AMayusculas(HASH_ALGORITHM)) 
                {
                    case "SHA1":
                        hash = new SHA1Managed();
                        break;
                    case "SHA256":
                        hash = new SHA256Managed();
                        break;
                    case "SHA384":
                        hash = new SHA384Managed();
                        break;
                    case "SHA512":
                        hash = new SHA512Managed();
                        break;
                    default:
                        hash = new MD5CryptoServiceProvider();
                        break;
                }

                // The hash covers text and salt together, so the same text with a different salt
                // gives a different hash.
                byte[] hashBytes = hash.ComputeHash(textoSaltBytes);
                byte[] textoSaltEncryptBytes = new byte[hashBytes.Length + saltBytes.Length];

                for (int i = 0; i < hashBytes.Length; i++)
                    textoSaltEncryptBytes[i] = hashBytes[i];
                for (int i = 0; i < saltBytes.Length; i++)
                    textoSaltEncryptBytes[hashBytes.Length + i] = saltBytes[i];

                string textoEncriptado = Convert.ToBase64String(textoSaltEncryptBytes);
                return textoEncriptado;
            }
        }




        /// <summary>
        /// Funciones de LOG de la base de datos
        /// </summary>
        public static class Log 
        {
            /// <summary>
            /// Indica que InsertarError está en curso en este hilo: un error que surja mientras tanto no vuelve a entrar
            /// </summary>
            [ThreadStatic]
            private static bool insertandoError;

            /// <summary>
            /// Este procedimiento guarda en el log de operaciones lo que se le pasa como texto. Acepta lo siguiente:
            /// Usuario, Tabla aplicada, IP, Operación.
            /// </summary>
            /// <param name="Producto"></param>
            public static void Inserta(string usuario, string tabla, string ip, string operacion) 
            {
                // Adds one row to the LOG table. The ID from UltimoIndice, the HH:MM time taken
                // from TimeOfDay and the machine address from Red.ObtenerIp are placed into the
                // SQL text; user, date, table and operation are passed as parameters. The SQL is
                // built before the try, so exceptions from those calls reach the caller. Errors
                // during the insert go to InsertarError.
                string sql;
                sql = Concatenar("INSERT INTO LOG(ID,USUARIO,FECHA,HORA,TABLA,IP,OPERACION) VALUES(",
                                    Funciones.Datos.UltimoIndice("LOG"), ",@usuario,@fechahoy,'",
                                    Convert.ToString(DateTime.Now.TimeOfDay).Substring(0, 5), "',@tabla,'",
                                    Red.ObtenerIp(), "',@operacion)");

                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {
                    try 
                    {
                        SQLiteCommand sqlitecom = new SQLiteCommand(sql, conexion);
                        sqlitecom.Parameters.Add(new SQLiteParameter("usuario", usuario));
                        sqlitecom.Parameters.Add(new SQLiteParameter("fechahoy", Funciones.Fechas.FechaASqlite(Funciones.Fechas.FechaHoy())));
                        sqlitecom.Parameters.Add(new SQLiteParameter("tabla", tabla));
                        sqlitecom.Parameters.Add(new SQLiteParameter("operacion", operacion));
                        conexion.Open();
                        sqlitecom.ExecuteNonQuery();
                        conexion.Close();
                    }
                    catch (Exception e) 
                    {
                        InsertarError("Log.Inserta", e.Message);
                    }
                }
            }

            /// <summary>
            /// Lee el contenido de la tabla log con las acciones realizadas en la base de datos.
            /// </summary>
            public static void Visualiza() 
            {
                // Shows the operation log, newest first, in the list message dialog, with date,
                // time, user, table and operation on each line. Nothing happens while no
                // connection string is set. A read error is logged, and the dialog still opens
                // with the rows read up to that point.
                if (VariablesGlobales.CadenaConexion != Funciones.CadenaVacia()) 
                {
                    List<Objetos._oLog> lista = new List<Objetos._oLog>();
                    using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                    {
                        SQLiteCommand command = new SQLiteCommand("SELECT ID,USUARIO,FECHA,HORA,TABLA,IP,OPERACION FROM LOG ORDER BY ID DESC", conexion);
                        SQLiteDataReader reader;

                        Objetos._oLog registro = null;
                        try 
                        {
                            conexion.Open();
                            reader = command.ExecuteReader();
                            while (reader.Read()) 
                            {
                                registro = new Objetos._oLog();
                                registro.Fecha = Convert.ToString(reader["FECHA"]);
                                registro.Hora = Convert.ToString(reader["HORA"]);
                                registro.Operacion = Convert.ToString(reader["OPERACION"]);
                                registro.Tabla = Convert.ToString(reader["TABLA"]);
                                registro.Usuario = Convert.ToString(reader["USUARIO"]);
                                lista.Add(registro);
                            }
                            conexion.Close();
                        }
                        catch (Exception e) 
                        {
                            InsertarError("Log.Visualiza", e.Message);
                        }
                        finally 
                        {
                            conexion.Close();
                        }

                    }
                    Funciones.Pantalla.MuestraMensajeLista("Registro de operaciones", lista.ConvertAll(r => Concatenar(Fechas.FechaDeSqlite(r.Fecha), " ", r.Hora, " ", r.Usuario, " ", r.Tabla, " ", r.Operacion)));
                }
            }

            /// <summary>
            /// Realiza un borrado de todos los registros de la tabla de LOG
            /// </summary>
            /// <returns></returns>
            public static bool VaciaLog() 
            {
                // Deletes every LOG row with a positive ID and checks the result by counting
                // again. It returns true only when COUNT gives '0'. EjecutaProceso does not
                // rethrow, so this recount is what shows whether the delete worked.
                bool devuelve = false;
                string sql = "DELETE FROM LOG WHERE ID>0";
                Funciones.Datos.EjecutaProceso(sql);
                devuelve = Funciones.Datos.ValorConsulta("SELECT COUNT(ID) FROM LOG") == "0";
                return devuelve;
            }


            /// <summary>
            /// Devuelve el número de registros de la tabla de log
            /// </summary>
            /// <returns></returns>
            public static int NumeroRegistros() 
            {
                // Number of rows in LOG. A read error also gives 0, through ValorConsulta and
                // Valorar.
                string sql = "SELECT COUNT(ID) FROM LOG";
                return Funciones.Valoraciones.Valorar(Funciones.Datos.ValorConsulta(sql));
            }

            /// <summary>
            /// Guarda en la tabla de errores el asunto y el mensaje recibidos, con la fecha y la hora actuales.
            /// </summary>
            /// <param name="Asunto"></param>
            /// <param name="Mensaje"></param>
            public static void InsertarError(string Asunto, string Mensaje) 
            {
                // Writes an error row with the subject, the message, today's date in SQLite form
                // and the HH:MM time. The thread-static flag makes any InsertarError call on the
                // same thread return at once while this one runs, including calls from
                // UltimoIndice's query or from this method's own catch. This keeps a broken
                // database from causing endless recursion. The flag is reset in finally, so the
                // next separate error is logged again.
                if (insertandoError) 
                {
                    return;
                }
                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {
                    try 
                    {
                        insertandoError = true;
                        string sql;
                        sql = "INSERT INTO ERRORES(ID,FECHA,HORA,ASUNTO,MENSAJE) VALUES(@ID,@FECHA,@HORA,@ASUNTO,@MENSAJE)";
                        SQLiteCommand sqlitecom = new SQLiteCommand(sql, conexion);
                        conexion.Open();



                        // UltimoIndice opens its own connection while this one is open; SQLite
                        // allows several connections to the same file.
                        sqlitecom.Parameters.Add(new SQLiteParameter("ID", Funciones.Datos.UltimoIndice("ERRORES")));
                        sqlitecom.Parameters.Add(new SQLiteParameter("FECHA", Funciones.Fechas.FechaASqlite(Fechas.FechaHoy())));
                        sqlitecom.Parameters.Add(new SQLiteParameter("HORA", Convert.ToString(DateTime.Now.TimeOfDay).Substring(0, 5)));
                        sqlitecom.Parameters.Add(new SQLiteParameter("ASUNTO", Asunto));
                        sqlitecom.Parameters.Add(new SQLiteParameter("MENSAJE", Mensaje));

                        sqlitecom.ExecuteNonQuery();
                        conexion.Close();
                    }
                    catch (Exception e) 
                    {
                        // This call returns at once because the flag is still set. The user then
                        // sees the raw message, the only trace left when the ERRORES table itself
                        // cannot be written.
                        Funciones.Log.InsertarError("Log.InsertarError", e.Message);
                        Funciones.Pantalla.MuestraMensaje(e.Message);
                    }
                    finally 
                    {
                        insertandoError = false;
                        conexion.Close();
                    }
                }
            }


        }



        /// <summary>
        /// Reads .xls workbooks through the Jet 4.0 OLE DB provider, which has to be installed and
        /// runs only in 32-bit processes.
        /// </summary>
        public static class Office 
        {
            /// <summary>
            /// Returns every cell of the named sheet as text, row by row and left to right, one
            /// cell per line. Line breaks inside a cell are replaced by '|' so each cell stays on
            /// one line. The sheet is addressed as [Hoja$]. With no HDR setting, Jet takes the
            /// first row as column headers, so those values are not included. Any failure returns
            /// an empty string after logging.
            /// </summary>
            public static string LeerExcel(string Fichero, string Hoja) 
            {
                string Datos = Funciones.CadenaVacia();
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Fichero + ";Extended Properties=Excel 8.0");

                try 
                {
                    conexion.Open();
                    DataSet datosexcel = new DataSet();
                    OleDbDataAdapter consulta = new OleDbDataAdapter("SELECT * FROM [" + Hoja + "$]", conexion);
                    consulta.Fill(datosexcel);
                    conexion.Close();

                    foreach (DataRow filaexcel in datosexcel.Tables[0].Rows) 
                    {
                        foreach (object objexcel in filaexcel.ItemArray) 
                        {
                            string valor = Convert.ToString(objexcel);
                            // Only '\n' is replaced; a '\r' inside a cell stays in the text.
                            valor = valor.Replace("\n", "|");
                            Datos += valor + System.Environment.NewLine;
                        }
                    }
                    return Datos;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Office.LeerExcel", e.Message);
                    return Funciones.CadenaVacia();
                }
                finally 
                {
                    conexion.Close();
                }
            }


            /// <summary>
            /// Devuelve el archivo excel en una lista de cadenas (una por celda), sustituyendo los saltos de línea por |
            /// </summary>
            /// <param name="Fichero"></param>
            /// <param name="Hoja"></param>
            /// <returns></returns>
            public static List<string> LeerExcelEnLista(string Fichero, string Hoja) 
            {
                // Same read as LeerExcel, but each cell becomes one list element. A failure gives
                // null rather than an empty list, so callers must check for it.
                List<string> Lista = new List<string>();


                //CONEXIÓN EXCEL
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Fichero + ";Extended Properties=Excel 8.0");

                try 
                {
                    conexion.Open();
                    DataSet datosexcel = new DataSet();
                    OleDbDataAdapter consulta = new OleDbDataAdapter("SELECT * FROM [" + Hoja + "$]", conexion);
                    consulta.Fill(datosexcel);
                    conexion.Close();

                    foreach (DataRow filaexcel in datosexcel.Tables[0].Rows) 
                    {
                        foreach (object objexcel in filaexcel.ItemArray) 
                        {
                            string valor = Convert.ToString(objexcel);
                            valor = valor.Replace("\n", "|");
                            Lista.Add(valor);
                        }
                    }

                    return Lista;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Office.LeerExcelEnLista", e.Message);
                    return null;
                }
                finally 
                {
                    conexion.Close();
                }
            }

        }//FIN DE OFFICE



        /// <summary>
        /// Funciones de aplicacion
        /// </summary>
        public static class Aplicacion 
        {


            //SistemaOperativo
            /// <summary>
            /// Devuelve el nombre de la versión de Windows (desde Windows 3.1 hasta Windows 8.1)
            /// </summary>
            /// <returns></returns>
            public static string SistemaOperativo()
            {
                // Names the Windows release from Environment.OSVersion. Platform separates the 9x
                // family from NT, then the major and minor version numbers select the name: for
                // example, NT 6.1 gives 'Windows 7' and 6.3 gives 'Windows 8.1'. Combinations the
                // switches do not list leave the switch and return an empty string.
                string S = Funciones.CadenaVacia();
                try 
                {
                    switch (Environment.OSVersion.Platform) 
                    {
                        case PlatformID.Win32S:
                            return "Windows 3.1";
                        case PlatformID.Win32Windows:
                            switch (Environment.OSVersion.Version.Minor) 
                            {
                                case 0:
                                    return "Windows 95";
                                case 10:
                                    if (Environment.OSVersion.Version.Revision.ToString() == "2222A")
                                    {
                                        return "Windows 98SE";
                                    }
                                    return "Windows 98";
                                case 90:
                                    return "Windows ME";
                            }
                            break;
                        case PlatformID.Win32NT:
                            switch (Environment.OSVersion.Version.Major) 
                            {
                                case 3:
                                    return "Windows NT 3.51";
                                case 4:
                                    return "Windows NT 4.0";
                                case 5:
                                    switch (Environment.OSVersion.Version.Minor) 
                                    {
                                        case 0:
                                            return "Windows 2000";
                                        case 1:
                                            return "Windows XP";
                                        case 2:
                                            return "Windows 2003";
                                    }
                                    break;
                                case 6: //WINDOWS Vista
                                    switch (Environment.OSVersion.Version.Minor) 
                                    {
                                        case 0:
                                            return "Windows Vista";
                                        case 1:
                                            return "Windows 7";
                                        case 2:
                                            return "Windows 8";
                                        case 3:
                                            return "Windows 8.1";
                                    }
                                    break;
                            }
                            break;
                        case PlatformID.WinCE:
                            return "Windows CE";
                        case PlatformID.Unix:
                            return "Unix";
                    }
                    if (S != Funciones.CadenaVacia())
                    {
                        S = Funciones.Concatenar(S, Funciones.Aplicacion.Arquitectura());
                    }

                    return S;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.SistemaOperativo", e.Message);
                    return Funciones.CadenaVacia();
                }
            }

            /// <summary>
            /// Returns ' 64' when pointers are 8 bytes, meaning the process runs as 64-bit, and an
            /// empty string otherwise. A 32-bit process on 64-bit Windows therefore returns
            /// nothing.
            /// </summary>
            public static string Arquitectura() 
            {
                string devuelve = Funciones.CadenaVacia();
                try 
                {						// Checks if the system is 32bit or 64bit
                    int PointerSize = IntPtr.Size;
                    if (PointerSize == 8)
                    {
                        devuelve = " 64";
                    }
                    return devuelve;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.Arquitectura", e.Message);
                    return devuelve;
                }

            }



            /// <summary>
            /// Registra el número de usos en la base de datos y lo envía a la Web
            /// </summary>
            public static void RegistraNumeroUsosWeb() 
            {
                // Counts program starts in row 1 of PARAMETROS. If the row exists, its USOS value
                // is read and incremented; otherwise the row is created and the count starts at 1.
                // The count is written back and then sent to the web service with the stored mail
                // on the 2nd use, the 5th use and every multiple of 10, unless a marker file
                // exists at a fixed path. Example: use 20 is sent and use 21 is not.
                string valorparametro = Funciones.Datos.ValorCampo("PARAMETROS", "1", "ID");
                int usos = 1;
                // ValorCampo reads the ID column itself, so '1' means row 1 exists and an empty
                // string means it does not.
                if (valorparametro == "1") 
                {
                    usos = Funciones.Valoraciones.Valorar(Funciones.Datos.ValorCampo("PARAMETROS", "1", "USOS"));
                    usos++;
                }
                else 
                {
                    Funciones.Datos.InsertarRegistro("PARAMETROS", "1");
                }

                Funciones.Datos.AsignarCampo("PARAMETROS", "1", "USOS", Convert.ToString(usos));
                bool EsconsultorTecnologico = false;
                string mailusuario = Funciones.Datos.ValorCampo("PARAMETROS", "1", "MAIL");
                if (!EsconsultorTecnologico) 
                {
                    if (usos == 2 || usos == 5 || usos % 10 == 0) 
                    {
                        //Si no existe un archivo que permite evitar el aviso de uso
                        if (!Archivos.ExisteArchivo("C:\\CLAVEMAESTRA.TXT")) 
                        {
                            Funciones.InsertaUsos(mailusuario, usos, NumeroVersion(), VariablesGlobales.CodigoPrograma);
                        }
                    }
                }
            }


            /// <summary>
            /// Devuelve una lista con el nombre de tablas, y el numero de registros de cada tabla de la base de datos
            /// </summary>
            /// <returns></returns>
            public static List<Tabla> ObtieneInfo() 
            {
                // Builds a new list of Tabla objects that hold only the name and row count of each
                // table in the schema. A missing table counts 0, because ValorConsulta logs the
                // error and returns an empty string.
                List<Tabla> Lista = new List<Tabla>();

                foreach (Tabla tablaactual in Controles.VariablesGlobales.Estructura.Tablas) 
                {
                    string nombretabla = tablaactual.Nombre;
                    int nreg = Funciones.Valoraciones.Valorar(Funciones.Datos.ValorConsulta("SELECT COUNT(ID) FROM " + tablaactual.Nombre));
                    Tabla objeto = new Tabla();
                    objeto.Nombre = nombretabla;
                    objeto.NumeroRegistros = nreg;
                    Lista.Add(objeto);
                }

                return Lista;
            }


            /// <summary>
            /// Método para descargar el manual de la Web.
            /// </summary>
            /// <param name="AbreviaturaAplicacion">Se pasa la abreviatura aplicación de 5 letras. Ejemplo PSDAT</param>
            public static void DescargaManual(string AbreviaturaAplicacion) 
            {
                // Opens the manual's web address for the given abbreviation in the default browser
                // through the shell. It does not check that the file exists.
                System.Diagnostics.Process.Start("http://www.fenvevan.com/manuales/" + AbreviaturaAplicacion + ".PDF");
            }

            /// <summary>
            /// Counts the *.DAT files in the DATOS folder under the application directory. A
            /// missing folder throws inside the try and gives 0. A three-letter extension pattern
            /// in GetFiles also matches longer extensions that begin with DAT.
            /// </summary>
            public static int NumeroBaseDatos() 
            {
                try 
                {
                    System.IO.FileInfo[] fi = new System.IO.DirectoryInfo(Funciones.Archivos.DirectorioAplicacion() + "DATOS").GetFiles("*.DAT");
                    return fi.Length;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.NumeroBaseDatos", e.Message);
                    return 0;
                }
            }

            /// <summary>
            /// Returns the name of the first *.DAT file without its extension. Replace is
            /// case-sensitive, so a lower-case '.dat' stays in the name. An empty folder throws on
            /// fi[0] and gives an empty string after logging.
            /// </summary>
            public static string UnicaBaseDatos() 
            {
                try 
                {
                    System.IO.FileInfo[] fi = new System.IO.DirectoryInfo(Funciones.Archivos.DirectorioAplicacion() + "DATOS").GetFiles("*.DAT");
                    return fi[0].Name.Replace(".DAT", Funciones.CadenaVacia());
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.UnicaBaseDatos", e.Message);
                    return Funciones.CadenaVacia();
                }
            }



            /// <summary>
            /// Devuelve de qué Web se descargó el programa, leyendo la primera línea del archivo PORTAL.CFG. Si no existe, devuelve cadena vacía.
            /// </summary>
            public static string DeQuePortalSeDescargo() 
            {
                // Reads PORTAL.CFG through LeeFicheroTexto, which gives an empty list for a
                // missing file, and returns its first line. The file is read twice: once for the
                // count and once for the value.
                string PortalDondeSeDescargo = Funciones.CadenaVacia();
                if (Funciones.Archivos.LeeFicheroTexto(Funciones.Archivos.DirectorioAplicacion() + "PORTAL.CFG").Count > 0)
                {
                    PortalDondeSeDescargo = Funciones.Archivos.LeeFicheroTexto(Funciones.Archivos.DirectorioAplicacion() + "PORTAL.CFG")[0];
                }
                return PortalDondeSeDescargo;
            }

            /// <summary>
            /// Decides whether the application runs as a demo. Without the marker file at a fixed
            /// path, the CLAVEACTIVACION value in row 1 of PARAMETROS is checked with
            /// ComparaContrasena against the short application name. Any mismatch, including an
            /// empty or invalid stored value, means demo. With the marker file, or after an
            /// exception, it returns false.
            /// </summary>
            public static bool EsDemo() 
            {
                try 
                {
                    bool Final = false;
                    bool existeclavemaestra = Archivos.ExisteArchivo("C:\\CLAVEMAESTRA.TXT");
                    //////COMPRUEBO SI ES VERSION DEMO
                    if (!existeclavemaestra)
                    {
                        string clave = Funciones.Datos.ValorCampo("PARAMETROS", "1", "CLAVEACTIVACION");
                        if (!Encriptacion.ComparaContrasena(NombreCortoAplicacion(), clave))
                        {
                            Final = true;
                        }
                    }
                    else//TIENE LA CLAVE MAESTRA
                    {
                        Final = false;
                    }
                    return Final;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.EsDemo", e.Message);
                    return false;
                }
            }



            /// <summary>
            /// Comprueba si es la primera vez que se usa el programa. Si es así muestra una ventana para que el usuario
            /// introduzca sus datos
            /// </summary>
            public static void ComprobarPrimerUso() 
            {
                // Opens the first-use form modally when row 1 of PARAMETROS has no stored mail. A
                // value made only of spaces counts as missing.
                try 
                {

                    string mail = Funciones.Datos.ValorCampo("PARAMETROS", "1", "MAIL");
                    bool Guardada = false;
                    if (mail.Trim() != Funciones.CadenaVacia()) 
                    {
                        Guardada = true;
                    }
                    if (!Guardada) 
                    {
                        Controles.PrimerUso.frmPrimerUso primeruso = new Controles.PrimerUso.frmPrimerUso();
                        primeruso.ShowDialog();
                    }
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.ComprobarPrimerUso", e.Message);
                }
            }

            /// <summary>
            /// Shows the report-engine message form modally; a failure to open it is only logged.
            /// </summary>
            public static void MuestraMensajeMotorInformes() 
            {
                try 
                {
                    Mensaje.frmMensajeReports mostrar = new Mensaje.frmMensajeReports();
                    mostrar.ShowDialog();
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.MuestraMensajeMotorInformes", e.Message);
                }
            }

            /// <summary>
            /// Same check as ComprobarPrimerUso with no user interface: true when no mail is
            /// stored, meaning this is the first use. An error returns false, which callers read as
            /// 'not first use'.
            /// </summary>
            public static bool ComprobarPrimerUsoSinMostrarPantalla() 
            {
                try 
                {
                    string mail = Funciones.Datos.ValorCampo("PARAMETROS", "1", "MAIL");

                    bool Guardada = false;
                    if (mail.Trim() != Funciones.CadenaVacia()) 
                    {
                        Guardada = true;
                    }
                    return !Guardada;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.ComprobarPrimerUsoSinMostrarPantalla", e.Message);
                    return false;
                }
            }

            /// <summary>
            /// Permite arrancar el sistema, realizando todas las operaciones necesarias (creación de base de datos, etc.)
            /// </summary>
            /// <param name="tieneValidacionUsuarios"></param>
            /// <param name="tieneControlBasesDatos"></param>
            /// <returns></returns>
            public static string ArrancaSistema(bool tieneValidacionUsuarios, bool tieneControlBasesDatos) 
            {
                // Startup sequence, which must run before any database access. It sets the
                // EnDesarrollo flag from a marker file, makes sure the DATOS folder exists and
                // counts its *.DAT files, then chooses the database. DATOS.DAT is used when there
                // are no files or database control is off. With control on, one file is used
                // directly, or the user picks one when there are several. It then stores the
                // connection string and file path globally, shows the splash form, and returns the
                // chosen base name. Errors return an empty string.
                try 
                {
                    string Final = Funciones.CadenaVacia();
                    string Directorio = Funciones.Archivos.DirectorioAplicacion() + "DATOS";
                    VariablesGlobales.EnDesarrollo = false;
                    if (Controles.Funciones.Archivos.ExisteArchivo("C:\\ENDESARROLLO.TXT")) 
                    {
                        VariablesGlobales.EnDesarrollo = true;
                    }


                    ///COMPRUEBO SI EXISTE DIRECTORIO DONDE TIENE QUE ESTAR LA BASE DE DATOS
                    int numerobases = 0;
                    if (!Controles.Funciones.Archivos.ExisteDirectorio(Directorio)) 
                    {
                        Controles.Funciones.Archivos.CrearDirectorio(Directorio);
                    }
                    else 
                    {
                        numerobases = NumeroBaseDatos();
                    }

                    //COMPRUEBO SI EXISTE FICHERO DONDE TIENE QUE ESTAR LA BASE DE DATOS
                    string nombrebase = Funciones.CadenaVacia();
                    string archivodatos = Funciones.CadenaVacia();
                    string rutaarchivos = Funciones.CadenaVacia();
                    // A new or empty DATOS folder leaves numerobases at 0, so DATOS.DAT is chosen
                    // even when database control is on.
                    if (numerobases == 0) 
                    {
                        archivodatos = Funciones.Archivos.DirectorioAplicacion() + "DATOS\\DATOS.DAT";
                        rutaarchivos = "DATOS";
                    }

                    if (tieneControlBasesDatos) 
                    {
                        if (numerobases == 1) 
                        {
                            nombrebase = Funciones.AMayusculas(UnicaBaseDatos());
                            archivodatos = Funciones.Archivos.DirectorioAplicacion() + "DATOS\\" + nombrebase + ".DAT";
                            rutaarchivos = nombrebase;
                        }

                        if (numerobases > 1) 
                        {
                            Controles.SeleccionBD.frmSeleccionBD sbasedatos = new Controles.SeleccionBD.frmSeleccionBD();
                            sbasedatos.ShowDialog();
                            // The file name from the selection form is upper-cased and '.DAT' is
                            // appended below, so it must come without the extension.
                            nombrebase = Funciones.AMayusculas(sbasedatos.nombrefichero);
                            archivodatos = Funciones.Archivos.DirectorioAplicacion() + "DATOS\\" + nombrebase + ".DAT";
                            rutaarchivos = nombrebase;
                        }
                    }
                    else 
                    {
                        archivodatos = Funciones.Archivos.DirectorioAplicacion() + "DATOS\\DATOS.DAT";
                        rutaarchivos = "DATOS";
                    }


                    VariablesGlobales.DatosAplicacion();
                    Final = rutaarchivos;
                    // From this point every Datos and Log helper uses this file; the splash form
                    // below receives the same path.
                    VariablesGlobales.CadenaConexion = Funciones.Datos.DevuelveCadenaConexionDinamica(true, archivodatos, Funciones.CadenaVacia());
                    VariablesGlobales.ArchivoBaseDatos = archivodatos;


                    // The splash form is shown modally with the version, the name and the data
                    // file, and is hidden once it returns.
                    Controles.Splash.frmSplash splash = new Controles.Splash.frmSplash();
                    splash.aplicacion1._VersionAplicacion = Funciones.Aplicacion.NumeroVersion();
                    splash.aplicacion1._NombreAplicacion = Funciones.Aplicacion.NombreAplicacion();
                    splash.aplicacion1._ArchivoDatos = archivodatos;
                    splash.ShowDialog();
                    splash.Visible = false;

                    return Final;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.ArrancaSistema", e.Message);
                    return Funciones.CadenaVacia();
                }
            }

            /// <summary>
            /// Devuelve el nombre de la aplicación.
            /// </summary>
            /// <returns></returns>
            public static string NombreAplicacion() 
            {
                // Application.ProductName is read from the assembly's product information.
                try 
                {
                    return Application.ProductName;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.NombreAplicacion", e.Message);
                    return Funciones.CadenaVacia();
                }
            }

            /// <summary>
            /// Devuelve el nombre de la aplicación, quitándole los guiones y dejándolo en mayusculas a 5 caracteres
            /// </summary>
            /// <returns></returns>
            public static string NombreCortoAplicacion() 
            {
                // Removes hyphens and keeps the first five characters, upper-cased. A name shorter
                // than five characters is returned whole and is not upper-cased. EsDemo uses this
                // value as the text that an activation key has to match.
                try 
                {
                    string nombre;
                    nombre = Application.ProductName.Replace("-", "");
                    if (nombre.Length >= 5) 
                    {
                        nombre = Funciones.AMayusculas(nombre.Substring(0, 5));
                    }
                    return nombre;
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.NombreCortoAplicacion", e.Message);
                    return Funciones.CadenaVacia();
                }
            }

            /// <summary>
            /// Devuelve el número de versión de la aplicación (mayor y menor, ejemplo 4.51)
            /// </summary>
            /// <returns></returns>
            public static string NumeroVersion() 
            {
                try 
                {
                    string Numero = Application.ProductVersion;
                    int Pos1 = Numero.IndexOf(".", 0);
                    int Pos2 = Numero.IndexOf(".", Pos1 + 1);
                    return Numero.Substring(0, Pos2);
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("Aplicacion.NumeroVersion", e.Message);
                    return Funciones.CadenaVacia();
                }
            }



        }//FIN FUNCIONES APLICACION


        /// <summary>
        /// Funciones de envío de recetas a la Web
        /// </summary>
        public static class CSRecetas 
        {
            /// <summary>
            /// Starts an asynchronous upload of a recipe and its image bytes. Only errors raised
            /// while starting the call are caught and logged.
            /// </summary>
            public static void InsertaReceta(string descripcion, string autor, int codigointerno, byte[] imagen) 
            {
                try 
                {
                    ServicioWebFenveVan servicio = new ServicioWebFenveVan();
                    servicio.InsertaRecetaAsync(descripcion, autor, codigointerno, imagen);
                }
                catch (Exception e) 
                {
                    Funciones.Log.InsertarError("CSRecetas.InsertaReceta", e.Message);
                }
            }
        }


        /// <summary>
        /// Procesos comunes del menú de ayuda
        /// </summary>
        public static class Procesos 
        {
            /// <summary>
            /// Runs the help-menu action for a process code; the codes match the strings used in
            /// DevuelveUltimoMenu. Codes 1001-1004, 1007, 1009 and 1012 open forms without waiting,
            /// as MDI children when a parent is given. 1000, 1010 and 1011 open web pages through
            /// the shell. 1005 shows the log, 1006 the purchase dialog, 1008 closes all MDI
            /// children, 1013 the error viewer, and 1014 empties ERRORES after a yes/no
            /// confirmation. Unknown codes do nothing.
            /// </summary>
            public static void RealizaProceso(int proceso, Form formulariopadre) 
            {
                switch (proceso) 
                {
                    case 1000:
                        System.Diagnostics.Process.Start("http://www.fenvevan.com/manuales/" + VariablesGlobales.AbreviaturaAplicacion + ".PDF");
                        break;
                    case 1001:
                        Controles.Envios.frmEnvioBaseDatos envioBaseDatos = new Controles.Envios.frmEnvioBaseDatos();
                        envioBaseDatos.Fichero = VariablesGlobales.ArchivoBaseDatos;
                        envioBaseDatos.NombreAplicacion = VariablesGlobales.NombreAplicacion;
                        if (formulariopadre != null) 
                        {
                            envioBaseDatos.MdiParent = formulariopadre;
                        }
                        envioBaseDatos.Show();
                        break;
                    case 1002:
                        Controles.Envios.frmEnvioConsulta envioConsulta = new Controles.Envios.frmEnvioConsulta();
                        if (formulariopadre != null) 
                        {
                            envioConsulta.MdiParent = formulariopadre;
                        }
                        envioConsulta.Show();
                        break;
                    case 1003:
                        Controles.CopiasSeguridad.frmCopiasSeguridad copias = new Controles.CopiasSeguridad.frmCopiasSeguridad();
                        if (formulariopadre != null) 
                        {
                            copias.MdiParent = formulariopadre;
                        }
                        copias.Show();
                        break;
                    case 1004:
                        Controles.CopiasSeguridad.frmRestauracionCopias restauracion = new Controles.CopiasSeguridad.frmRestauracionCopias();
                        if (formulariopadre != null) 
                        {
                            restauracion.MdiParent = formulariopadre;
                        }
                        restauracion.Show();
                        break;
                    case 1005:
                        Funciones.Log.Visualiza();
                        break;
                    case 1006:
                        Funciones.Pantalla.AbrePantallaCompra("La compra del programa (a través del sitio seguro Paypal), le permitirá disfrutar indefinidamente de todas las características de este programa.");
                        break;
                    case 1007:
                        Controles.Activaciones.frmActivacion activacion = new Controles.Activaciones.frmActivacion();
                        activacion.nombrecortoaplicacion = VariablesGlobales.AbreviaturaAplicacion;
                        if (formulariopadre != null) 
                        {
                            activacion.MdiParent = formulariopadre;
                        }
                        activacion.Show();
                        break;
                    case 1008:
                        Funciones.Pantalla.CerrarVentanas(formulariopadre);
                        break;
                    case 1009:
                        Controles.AcercaDe.frmAcercaDe acercade = new Controles.AcercaDe.frmAcercaDe();
                        if (formulariopadre != null) 
                        {
                            acercade.MdiParent = formulariopadre;
                        }
                        acercade.Show();
                        break;
                    case 1010:
                        System.Diagnostics.Process.Start("http://www.fenvevan.com");
                        break;
                    case 1011:
                        System.Diagnostics.Process.Start("http://www.twitter.com/ejemplo_usuario");
                        break;
                    case 1012:
                        Controles.Informacion.frmInformacionBD informacion = new Controles.Informacion.frmInformacionBD();
                        if (formulariopadre != null) 
                        {
                            informacion.MdiParent = formulariopadre;
                        }
                        informacion.Show();
                        break;
                    case 1013:
                        Controles.Pantallas.frmErrores errores = new Controles.Pantallas.frmErrores();
                        errores.Show();
                        break;
                    case 1014:
                        if (Funciones.Pantalla.MuestraMensajeSiNo("¿Está seguro de que desea eliminar todos los registros de error?")) 
                        {
                            Funciones.Datos.EjecutaProceso("DELETE FROM ERRORES WHERE ID>0");
                        }
                        break;
                }
            }

            /// <summary>
            /// Builds the help menu as a list of NodoMenu entries under root node 101. The fourth
            /// argument is the process code that RealizaProceso handles. The PDF manual entry is
            /// added only when TieneManualPDF is set, purchase and activation only in demo mode,
            /// and the error-table entries only when the marker file exists.
            /// </summary>
            public static List<NodoMenu> DevuelveUltimoMenu() 
            {
                List<NodoMenu> lista = new List<NodoMenu>();
                lista.Add(new NodoMenu(101, 0, "AYUDA", "AYUDA", "AYUDA", true, 221));
                lista.Add(new NodoMenu(104, 101, "ENVÍO DE LA BASE DE DATOS", "1001", "Proceso", true, 310, "Acceso al envío de bases de datos al Departamento Técnico"));
                lista.Add(new NodoMenu(105, 101, "ENVÍO DE CONSULTAS", "1002", "Proceso", true, 631, "Acceso al envío de consultas"));
                lista.Add(new NodoMenu(106, 101, "-", "-", "-", true, 1));
                lista.Add(new NodoMenu(108, 101, "INFORMACIÓN DE LA BASE DE DATOS", "1012", "Proceso", true, 309, "ACCESO A LA PANTALLA DE INFORMACIÓN DE LA BASE DE DATOS"));
                lista.Add(new NodoMenu(108, 101, "REALIZACIÓN DE COPIAS DE SEGURIDAD", "1003", "Proceso", true, 302, "Acceso a la realización de copia de seguridad de la base de datos"));
                lista.Add(new NodoMenu(109, 101, "RESTAURACIÓN DE COPIAS DE SEGURIDAD", "1004", "Proceso", true, 305, "Acceso a la restauración de copias de seguridad desde la base de datos"));
                lista.Add(new NodoMenu(110, 101, "-", "-", "-", true, 1));
                if (VariablesGlobales.TieneManualPDF) 
                {
                    lista.Add(new NodoMenu(111, 101, "DESCARGAR MANUAL PDF", "1000", "Proceso", true, 649, "Acceso a la descarga de internet del manual de la aplicación"));
                    lista.Add(new NodoMenu(112, 101, "-", "-", "-", true, 1));
                }
                lista.Add(new NodoMenu(114, 101, "CERRAR TODAS LAS VENTANAS ABIERTAS", "1008", "Proceso", true, 1126, "Cerramos todos las ventanas abiertas en la aplicación "));
                if (VariablesGlobales.EsDemo) 
                {
                    lista.Add(new NodoMenu(115, 101, "-", "-", "-", true, 1));
                    lista.Add(new NodoMenu(116, 101, "COMPRAR AHORA", "1006", "Proceso", true, 250, "Acceso a la página web para comprar ahora el producto"));
                    lista.Add(new NodoMenu(117, 101, "ACTIVACIÓN DE LA APLICACIÓN", "1007", "Proceso", true, 663, "Acceso a la activación de la aplicación mediante clave"));
                }
                lista.Add(new NodoMenu(118, 101, "PÁGINA WEB WWW.FENVEVAN.COM", "1010", "Proceso", true, 411, "Acceso a la web de fenvevan.com"));
                lista.Add(new NodoMenu(119, 101, "SÍGUENOS EN TWITTER !!!", "1011", "Proceso", true, 1151, "Síguenos en Twitter!!!"));
                lista.Add(new NodoMenu(120, 101, "ACERCA DE", "1009", "Proceso", true, 1065, "Acceso a la pantalla de acerca de..."));
                bool existeclavemaestra = Funciones.Archivos.ExisteArchivo("C:\\CLAVEMAESTRA.TXT");
                if (existeclavemaestra) 
                {
                    lista.Add(new NodoMenu(121, 101, "-", "-", "-", true, 1));
                    lista.Add(new NodoMenu(122, 101, "VER TABLA DE ERRORES", "1013", "Proceso", true, 888, "Acceso a la pantalla de errores"));
                    lista.Add(new NodoMenu(123, 101, "VACIAR TABLA DE ERRORES", "1014", "Proceso", true, 890, "Eliminar todos los errores de la tabla"));
                }
                return lista;
            }
        }//FIN DE PROCESOS

        /// <summary>
        /// Report helpers built on ReportViewer local reports (.rdlc). A report is found by looking
        /// up a listing code in VariablesGlobales.Listados, and its file must exist in the Listados
        /// folder of the application directory. The listing's NombreClase is used as the name of
        /// the data source the report expects.
        /// </summary>
        public class Informes 
        {
            /// <summary>
            /// Abre un informe de MS sin parámetros, para los informes más simples (cuando solo tienen texto y no hay imágenes o no hay parámetros)
            /// </summary>
            /// <param name="Datos"></param>
            /// <param name="codigoListado"></param>
            public static void AbreInformeMSSinParametros(System.Collections.IEnumerable Datos, int codigoListado) 
            {
                // Shows a listing that has no parameters. Every listing with the code whose .rdlc
                // file exists is shown in turn in a modal viewer. If none was shown, because the
                // code is unknown or the file is missing, the user sees a not-found message. Null
                // data stops before the lookup.
                bool mostrado = false;
                if (Datos == null) 
                {
                    Funciones.Pantalla.MuestraMensaje("No hay datos disponibles para mostrar");
                    return;
                }

                foreach (Controles.Objetos.oListado listadoacompra in VariablesGlobales.Listados) 
                {
                    if (listadoacompra.Codigo == codigoListado) 
                    {
                        //SI EL INFORME EXISTE EN LA CARPETA DE LISTADOS, LO MUESTRO
                        string Reporte = Archivos.DirectorioAplicacion() + "\\Listados\\" + listadoacompra.NombreArchivo + ".rdlc";
                        if (Archivos.ExisteArchivo(Reporte)) 
                        {
                            mostrado = true;
                            Pantallas.frmInformeReportViewer frx = new Pantallas.frmInformeReportViewer();
                            frx.CargaSinParametros(Datos, listadoacompra.NombreClase, Reporte, CadenaVacia(), null);
                            frx.ShowDialog();
                        }
                    }
                }
                if (!mostrado) 
                {
                    Funciones.Pantalla.MuestraMensaje("Informe/Listado no encontrado");
                }


            }



            /// <summary>
            /// Abre un informe sencillo de Microsoft, con un método muy simple, llamando a un listado técnico genérico
            /// </summary>
            /// <param name="Tabla"></param>
            /// <param name="Titulo"></param>
            public static void AbreInformeMSGenerico(string Tabla, string Titulo) 
            {
                // Lists the ID and NOMBRE of every row in the table, ordered by ID, using the
                // generic listing file rptListadoGenerico.rdlc. The data source name is the
                // application abbreviation followed by '_Objetos_oGenerico', which must match the
                // dataset name inside that report. IDs go through Valorar, so a non-numeric ID
                // shows as 0. Any error is logged and nothing is shown.
                using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
                {
                    try 
                    {

                        //RECORREMOS TODOS LOS DATOS
                        string sql = "SELECT " + Tabla + ".ID," + Tabla + ".NOMBRE FROM " + Tabla + " ORDER BY " + Tabla + ".ID";
                        conexion.Open();
                        SQLiteCommand command = new SQLiteCommand(sql, conexion);
                        SQLiteDataReader reader = command.ExecuteReader();
                        List<Controles.Objetos.oGenerico> lista = new List<Controles.Objetos.oGenerico>();
                        int codigocadena = 0;
                        string nombrecadena = Funciones.CadenaVacia();
                        Controles.Objetos.oGenerico obj = null;

                        while (reader.Read()) 
                        {
                            codigocadena = Funciones.Valoraciones.Valorar(Convert.ToString(reader["ID"]));
                            nombrecadena = Convert.ToString(reader["NOMBRE"]);
                            obj = new Controles.Objetos.oGenerico();
                            obj.Id = codigocadena;
                            obj.Nombre = nombrecadena;
                            lista.Add(obj);
                        }

                        if (lista == null) 
                        {
                            Funciones.Pantalla.MuestraMensaje("No hay datos disponibles para mostrar");
                            return;
                        }

                        bool mostrado = false;
                        Pantallas.frmInformeReportViewer frx = new Pantallas.frmInformeReportViewer();


                        //SI EL INFORME EXISTE EN LA CARPETA DE LISTADOS, LO MUESTRO
                        string Reporte = Archivos.DirectorioAplicacion() + "\\Listados\\rptListadoGenerico.rdlc";
                        if (Archivos.ExisteArchivo(Reporte)) 
                        {
                            mostrado = true;
                            frx.Carga(lista, VariablesGlobales.AbreviaturaAplicacion + "_Objetos_oGenerico", Reporte, Titulo, new Dictionary<string, string>());
                            frx.ShowDialog();
                        }
                        if (!mostrado) 
                        {
                            Funciones.Pantalla.MuestraMensaje("Informe/Listado no encontrado");
                        }
                    }
                    catch (Exception e) 
                    {
                        Funciones.Log.InsertarError("Informes.AbreInformeMSGenerico", e.Message);
                    }
                    finally 
                    {
                        conexion.Close();
                    }
                }

            }



            /// <summary>
            /// Abre el informe que viene en la variable de datos, siempre simple (solo texto)
            /// </summary>
            /// <param name="Datos">Datos a mostrar en el formato WinForms</param>
            /// <param name="codigolistado">Es el código del listado</param>
            public static void AbreInformeMS(System.Collections.IEnumerable Datos, int codigolistado, string TituloInforme, Dictionary<string, string> listaParametros, string Exportacion) 
            {
                // Main entry point for reports. An empty TituloInforme falls back to the listing's
                // own title. When Exportacion is not empty, the data goes to the viewer form's
                // Exporta method and no window is shown; otherwise the report is loaded with the
                // parameters and shown modally. Null data or an unknown listing produce a message
                // instead.
                bool mostrado = false;
                if (Datos == null) 
                {
                    Funciones.Pantalla.MuestraMensaje("No hay datos disponibles para mostrar");
                    return;
                }

                foreach (Controles.Objetos.oListado listadoacompra in VariablesGlobales.Listados) 
                {
                    if (listadoacompra.Codigo == codigolistado) 
                    {
                        //SI EL INFORME EXISTE EN LA CARPETA DE LISTADOS, LO MUESTRO
                        string Reporte = Archivos.DirectorioAplicacion() + "\\Listados\\" + listadoacompra.NombreArchivo + ".rdlc";
                        if (Archivos.ExisteArchivo(Reporte)) 
                        {
                            mostrado = true;
                            Pantallas.frmInformeReportViewer frx = new Pantallas.frmInformeReportViewer();
                            if (TituloInforme == Funciones.CadenaVacia()) 
                            {
                                TituloInforme = listadoacompra.Titulo;
                            }
                            if (Exportacion != Funciones.CadenaVacia()) 
                            {
                                frx.Exporta(Datos, listadoacompra.NombreClase, Reporte, TituloInforme, listaParametros);
                            }
                            else 
                            {
                                frx.Carga(Datos, listadoacompra.NombreClase, Reporte, TituloInforme, listaParametros);
                                frx.ShowDialog();
                            }
                        }
                    }
                }
                if (!mostrado) 
                {
                    Funciones.Pantalla.MuestraMensaje("Informe/Listado no encontrado");
                }
            }

            /// <summary>
            /// Always shows the report on screen, by passing an empty export marker.
            /// </summary>
            public static void AbreInformeMS(System.Collections.IEnumerable Datos, int codigolistado, string TituloInforme, Dictionary<string, string> listaParametros) 
            {
                AbreInformeMS(Datos, codigolistado, TituloInforme, listaParametros, Funciones.CadenaVacia());
            }


            /// <summary>
            /// Exporta a Excel el informe que viene en la variable de datos
            /// </summary>
            /// <param name="Datos">Datos a mostrar en el formato WinForms</param>
            /// <param name="codigolistado">Es el código del listado</param>
            public static void ExportaInformeMS(System.Collections.IEnumerable Datos, int codigolistado) 
            {
                // Renders a listing straight to an Excel file without showing it. The report
                // receives four parameters: the listing title, SUBTITULO and PIEINFORME from row 1
                // of PARAMETROS, and today's date. In demo mode without SePermiteInformes, the
                // export is refused and the purchase dialog opens. Otherwise a save dialog asks
                // for the file; cancelling leaves FileName empty and nothing is written.
                bool mostrado = false;
                if (Datos == null) 
                {
                    Funciones.Pantalla.MuestraMensaje("No hay datos disponibles para mostrar");
                    return;
                }

                foreach (Controles.Objetos.oListado listadoacompra in VariablesGlobales.Listados) 
                {
                    if (listadoacompra.Codigo == codigolistado) 
                    {
                        //SI EL INFORME EXISTE EN LA CARPETA DE LISTADOS, LO EXPORTO
                        string Reporte = Archivos.DirectorioAplicacion() + "\\Listados\\" + listadoacompra.NombreArchivo + ".rdlc";
                        if (Archivos.ExisteArchivo(Reporte)) 
                        {
                            mostrado = true;

                            //CARGAMOS LA FUENTE DE DATOS
                            ReportDataSource DatosSource = new ReportDataSource();
                            DatosSource.Name = listadoacompra.NombreClase;
                            DatosSource.Value = Datos;

                            //CARGAMOS EL INFORME
                            ReportViewer Reportinforme = new ReportViewer();
                            // This viewer is created only for rendering and is never shown; its
                            // LocalReport does the work.
                            Reportinforme.Reset();
                            Reportinforme.LocalReport.DataSources.Clear();
                            Reportinforme.LocalReport.DataSources.Add(DatosSource);
                            Reportinforme.LocalReport.ReportPath = Reporte;

                            //OBTENEMOS LOS PARÁMETROS NECESARIOS PARA CUALQUIER INFORME
                            string Subtitulo = Funciones.Datos.ValorCampo("PARAMETROS", "1", "SUBTITULO");
                            string PieInforme = Funciones.Datos.ValorCampo("PARAMETROS", "1", "PIEINFORME");
                            string FechaInforme = Fechas.FechaHoy();

                            //PONEMOS LOS PARÁMETROS EN EL INFORME
                            ReportParameter parametro1 = new ReportParameter("Parametro_Titulo", listadoacompra.Titulo);
                            ReportParameter parametro2 = new ReportParameter("Parametro_SubTitulo", Subtitulo);
                            ReportParameter parametro3 = new ReportParameter("Parametro_Pie", PieInforme);
                            ReportParameter parametro4 = new ReportParameter("Parametro_Fecha", FechaInforme);

                            List<ReportParameter> parametros = new List<ReportParameter>();
                            parametros.Add(parametro1);
                            parametros.Add(parametro2);
                            parametros.Add(parametro3);
                            parametros.Add(parametro4);


                            // SetParameters throws when the .rdlc does not declare a parameter
                            // with one of these four names.
                            Reportinforme.LocalReport.SetParameters(parametros);
                            Reportinforme.RefreshReport();

                            if (VariablesGlobales.EsDemo && !VariablesGlobales.SePermiteInformes) 
                            {
                                Funciones.Pantalla.MuestraMensaje("SU APLICACIÓN ES DEMO. NO TIENE ACCESO A EXPORTACIÓN (FORMATOS PDF,DOC,XLS,RTF,ETC.)");
                                Funciones.Pantalla.AbrePantallaCompra("Su aplicación es DEMO, tanto la impresión como la exportación de listados/informes está deshabilitada.");
                            }
                            else 
                            {
                                //EXPORTAMOS A EXCEL
                                string tipodocumento = Funciones.CadenaVacia();
                                string titulo = Funciones.CadenaVacia();
                                SaveFileDialog filedialog = new SaveFileDialog();
                                string Tipo = Funciones.CadenaVacia();

                                Tipo = "Excel";
                                tipodocumento = "Documento de excel|*.xls";
                                titulo = "Guardar como documento de Ms-Excel";
                                filedialog.Filter = tipodocumento;
                                filedialog.Title = titulo;
                                filedialog.ShowDialog();

                                if (filedialog.FileName != Funciones.CadenaVacia()) 
                                {
                                    string mimeType, encoding, extension;
                                    string[] streamids;
                                    Warning[] warnings;
                                    // Render returns the whole document as one byte array in the
                                    // format named by Tipo; the out parameters are required by its
                                    // signature.
                                    byte[] bytes = Reportinforme.LocalReport.Render(Tipo, null, out mimeType, out encoding, out extension, out streamids, out warnings);
                                    // FileName from SaveFileDialog is an absolute path, and
                                    // Path.Combine returns a rooted second path unchanged, so the
                                    // file is written where the user chose, not in the temp
                                    // folder.
                                    string nombrearchivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), filedialog.FileName);
                                    using (var stream = new FileStream(nombrearchivo, FileMode.Create))
                                    {
                                        stream.Write(bytes, 0, bytes.Length);
                                    }
                                    if (Funciones.Pantalla.MuestraMensajeSiNo("Proceso finalizado correctamente. ¿Desea abrir el archivo ahora?")) 
                                    {
                                        try 
                                        {
                                            // Opens the saved file with its associated program; if
                                            // no program is registered, Process.Start throws and
                                            // the user is told.
                                            System.Diagnostics.Process.Start(nombrearchivo);
                                        }
                                        catch (Exception e) 
                                        {
                                            Funciones.Log.InsertarError("Informes.ExportaInformeMS", e.Message);
                                            Funciones.Pantalla.MuestraMensaje("No tiene ninguna aplicación asociada con ese tipo de archivos");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (!mostrado) 
                {
                    Funciones.Pantalla.MuestraMensaje("Informe/Listado no encontrado");
                }
            }


            /// <summary>
            /// Exporta un informe SIN PARÁMETROS directamente a PDF
            /// </summary>
            public static void ExportaInformeMSAPdfSinParametros(System.Collections.IEnumerable Datos, int codigolistado) 
            {
                // Same flow as ExportaInformeMS, but it renders to PDF and sets no report
                // parameters, so the .rdlc must not require any parameter that lacks a default.
                bool mostrado = false;
                if (Datos == null) 
                {
                    Funciones.Pantalla.MuestraMensaje("No hay datos disponibles para mostrar");
                    return;
                }

                foreach (Controles.Objetos.oListado listadoacompra in VariablesGlobales.Listados) 
                {
                    if (listadoacompra.Codigo == codigolistado) 
                    {
                        //SI EL INFORME EXISTE EN LA CARPETA DE LISTADOS, LO EXPORTO
                        string Reporte = Archivos.DirectorioAplicacion() + "\\Listados\\" + listadoacompra.NombreArchivo + ".rdlc";
                        if (Archivos.ExisteArchivo(Reporte)) 
                        {
                            mostrado = true;

                            //CARGAMOS LA FUENTE DE DATOS
                            ReportDataSource DatosSource = new ReportDataSource();
                            DatosSource.Name = listadoacompra.NombreClase;
                            DatosSource.Value = Datos;

                            //CARGAMOS EL INFORME
                            ReportViewer Reportinforme = new ReportViewer();
                            Reportinforme.Reset();
                            Reportinforme.LocalReport.DataSources.Clear();
                            Reportinforme.LocalReport.DataSources.Add(DatosSource);
                            Reportinforme.LocalReport.ReportPath = Reporte;

                            Reportinforme.RefreshReport();

                            if (VariablesGlobales.EsDemo && !VariablesGlobales.SePermiteInformes) 
                            {
                                Funciones.Pantalla.MuestraMensaje("SU APLICACIÓN ES DEMO. NO TIENE ACCESO A EXPORTACIÓN (FORMATOS PDF,DOC,XLS,RTF,ETC.)");
                                Funciones.Pantalla.AbrePantallaCompra("Su aplicación es DEMO, tanto la impresión como la exportación de listados/informes está deshabilitada.");
                            }
                            else 
                            {
                                //EXPORTAMOS A PDF
                                string tipodocumento = Funciones.CadenaVacia();
                                string titulo = Funciones.CadenaVacia();
                                SaveFileDialog filedialog = new SaveFileDialog();
                                string Tipo = Funciones.CadenaVacia();

                                Tipo = "PDF";
                                tipodocumento = "Documento PDF|*.pdf";
                                titulo = "Guardar como documento PDF";
                                filedialog.Filter = tipodocumento;
                                filedialog.Title = titulo;
                                filedialog.ShowDialog();

                                if (filedialog.FileName != Funciones.CadenaVacia()) 
                                {
                                    string mimeType, encoding, extension;
                                    string[] streamids;
                                    Warning[] warnings;
                                    byte[] bytes = Reportinforme.LocalReport.Render(Tipo, null, out mimeType, out encoding, out extension, out streamids, out warnings);
                                    string nombrearchivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), filedialog.FileName);
                                    using (var stream = new FileStream(nombrearchivo, FileMode.Create))
                                    {
                                        stream.Write(bytes, 0, bytes.Length);
                                    }
                                    if (Funciones.Pantalla.MuestraMensajeSiNo("Proceso finalizado correctamente. ¿Desea abrir el archivo ahora?")) 
                                    {
                                        try 
                                        {
                                            System.Diagnostics.Process.Start(nombrearchivo);
                                        }
                                        catch (Exception e) 
                                        {
                                            Funciones.Log.InsertarError("Informes.ExportaInformeMSAPdfSinParametros", e.Message);
                                            Funciones.Pantalla.MuestraMensaje("No tiene ninguna aplicación asociada con ese tipo de archivos");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (!mostrado) 
                {
                    Funciones.Pantalla.MuestraMensaje("Informe/Listado no encontrado");
                }
            }


            /// <summary>
            /// Shows a listing with its own title and no extra parameters.
            /// </summary>
            public static void AbreInformeMS(System.Collections.IEnumerable Datos, int codigolistado) 
            {
                AbreInformeMS(Datos, codigolistado, Funciones.CadenaVacia(), new Dictionary<string, string>());
            }


            /// <summary>
            /// Shows a listing with the given title, or with the listing's own title when the given
            /// one is empty, and no extra parameters.
            /// </summary>
            public static void AbreInformeMS(System.Collections.IEnumerable Datos, int codigolistado, string Titulo) 
            {
                AbreInformeMS(Datos, codigolistado, Titulo, new Dictionary<string, string>());
            }





        }//FIN DE INFORMES


    }
}
