/*
 * A WinForms lookup field: the user types a code in entrada and the control shows its description
 * in salida. When _ConectadoDatos is set, the description comes from SQLite through _Consulta;
 * otherwise it comes from the in-memory _DatosManuales list. Leaving entrada, or assigning _Valor,
 * runs recalcula. The button, F12 and the context menu open or clear the choice, and Enter acts as
 * Tab. SuperVariable and valor carry state between focus events, so recalcula knows whether the
 * code was cleared with "0" and whether it changed, which decides if the _AsociadoHijo control is
 * reset. The nested designer classes expose the main properties on a smart-tag panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Globalization;
using System.Security.Permissions;
using System.Windows.Forms.Design;

namespace Controles
{
    [Designer(typeof(EntradaConsulta.ControlDesigner))]
    public partial class EntradaConsulta : UserControl
    {

        #region Campos
        /// <summary>
        /// Holds the committed text of entrada, copied in entrada_Leave. The value "0" marks a
        /// cleared field: while it holds, the _Valor setter leaves entrada untouched and recalcula
        /// queries ID=0 instead of the typed code.
        /// </summary>
        public string SuperVariable = Funciones.CadenaVacia();
        public event EventHandler __DespuesDeCambiar;
        /// <summary>
        /// Backing list for _DatosManuales, the code and name pairs searched when _ConectadoDatos
        /// is false. It starts non-null and the property exposes only a getter, so the designer
        /// adds its items to this same instance.
        /// </summary>
        private List<oObjeto> datosManuales = new List<oObjeto>();
        /// <summary>
        /// Raises __DespuesDeCambiar. entrada_TextChanged calls it with null, so handlers receive a
        /// null EventArgs. It also fires for programmatic text changes, such as those made by
        /// recalcula or the selection button.
        /// </summary>
        protected virtual void LanzaDespuesDeCambiar(EventArgs e)
        {
            if (__DespuesDeCambiar != null)
            {
                __DespuesDeCambiar(this, e);
            }
        }
        #endregion

        #region Metodos Exportados
        /// <summary>
        /// Valor Inicial.
        /// </summary>
        public String _ValorInicial
        {
            // Exposes the text captured in entrada_Enter. Setting it moves the baseline that
            // EntradaConsulta_Leave compares against when it decides whether
            // __DespuesDeSalirConCambio fires.
            get { return valorInicial; }
            set { this.valorInicial = value; }
        }


        /// <summary>
        /// Fuente del campo entrada.
        /// </summary>
        public Font _FuenteEntrada
        {
            get { return entrada.Font; }
            set { this.entrada.Font = value; }
        }
        /// <summary>
        /// Fuente del campo salida.
        /// </summary>
        public Font _FuenteSalida
        {
            get { return salida.Font; }
            set { this.salida.Font = value; }
        }
        /// <summary>
        /// Propiedad del color de fondo del Control
        /// </summary>
        [Category("_FenveVan")]
        public System.Drawing.Color _ColorFondo
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        [Category("_FenveVan")]
        [DefaultValue(false)]
        [Description("Devuelve o establece si el campo es obligatorio en la base de datos")]
        public bool _Obligatorio
        {
            // Setting true paints entrada light yellow at once. Setting false leaves the colour as
            // it is until EntradaConsulta_Leave repaints it white.
            set
            {
                this.obligatorio = value;
                if (value)
                {
                    entrada.BackColor = Color.LightYellow;
                }
            }
            get
            {
                return this.obligatorio;
            }                    
        }

        private bool obligatorio;
        [Category("_FenveVan")]
        public int _IndiceBarraDetalle
        {
            get { return this.indiceBarraDetalle; }
            set { this.indiceBarraDetalle = value; }
        }

        private int indiceBarraDetalle;

        [Category("_FenveVan")]
        [DefaultValue(false)]
        [Description("Para los campos de unión entre maestro y detalle")]
        public bool _EsClaveDetalle
        {
            get { return this.esClaveDetalle; }
            set{this.esClaveDetalle = value;}
        }

        private bool esClaveDetalle;
        public event EventHandler __DespuesDeSalir;
        /// <summary>
        /// Raised by EntradaConsulta_Leave each time the control loses focus, after the change
        /// event when there is one.
        /// </summary>
        protected virtual void LanzaDespuesDeSalir(EventArgs e)
        {
            if (__DespuesDeSalir != null)
            {
                __DespuesDeSalir(this, e);
            }
        }
        public event EventHandler __DespuesDeSalirConCambio;
        /// <summary>
        /// Raised by EntradaConsulta_Leave only when entrada's text differs from valorInicial, and
        /// always before __DespuesDeSalir.
        /// </summary>
        protected virtual void LanzaDespuesDeSalirConCambio(EventArgs e)
        {
            if (__DespuesDeSalirConCambio != null)
            {
                __DespuesDeSalirConCambio(this, e);
            }
        }
        private String valorInicial;
        [Category("_FenveVan")]
        public bool _TablaVisible
        {//solo se usa en modo diseño
            set { this.tablaVisible = value; }
            get { return this.tablaVisible; }
        }
        private bool tablaVisible;
        /// <summary>
        /// Text of entrada at the moment it gained focus; entrada_Leave compares it with the
        /// current text to choose the escambio flag for recalcula.
        /// </summary>
        private String valor;
        public enum Tipo { MAESTRO, DETALLE };
        private Tipo tipo;
        public Tipo _Tipo
        {
            set { this.tipo = value; }
            get { return this.tipo; }
        }

        /// <summary>
        /// The control whose value narrows this one's selection list in boton_Click.
        /// </summary>
        private EntradaConsulta asociadopadre;
        public EntradaConsulta _AsociadoPadre
        {
            set { this.asociadopadre = value; }
            get { return this.asociadopadre; }
        }
        private String campoasociado;
        public String _CampoAsociado
        {
            set { this.campoasociado = value; }
            get { return this.campoasociado; }
        }

        private String campoaVisualizar;
        public String _CampoAVisualizar
        {
            set { this.campoaVisualizar = value; }
            get { return this.campoaVisualizar; }
        }
        private String nombreTablaLectura;
        public String _NombreTablaLectura
        {
            set { this.nombreTablaLectura = value; }
            get { return this.nombreTablaLectura; }
        }

        /// <summary>
        /// The dependent control that this one resets to "0" through the child's _Valor setter
        /// whenever its own selection changes.
        /// </summary>
        private EntradaConsulta asociadohijo;
        public EntradaConsulta _AsociadoHijo
        {
            set { this.asociadohijo = value; }
            get { return this.asociadohijo; }
        }

        private bool campoClave;
        [DefaultValue(false)]
        public bool _CampoClave
        {
            set { this.campoClave = value; }
            get { return this.campoClave; }
        }

        public bool _VisibleSalida
        {//solo se usa en modo diseño
            set { this.salida.Visible = true; }
            get {return true;}
        }
        
        private String columna;
        public String _Columna
        {
            set
            {
                // When no title has been set yet, the column name followed by a colon becomes the
                // title. It goes through the _Titulo setter and so through Funciones.AMayusculas.
                this.columna = value;
                if (_Titulo == Funciones.CadenaVacia())
                {
                    _Titulo = Funciones.Concatenar(columna, ":");
                }
            }
            get { return this.columna; }
        }

        #region Valor por Defecto (ValorPorDefecto)
        [DefaultValue(null)]
        private string valorPorDefecto;
        public string _ValorPorDefecto 
        {
            get { return this.valorPorDefecto; }
            set { this.valorPorDefecto = value; }
        }
        #endregion


        private Datos componenteDatos;
        [Category("_FenveVan")]
        public Datos _ComponenteDatos
        {
            get { return this.componenteDatos; }
            set { this.componenteDatos = value; }
        }

        [Category("_FenveVan")]
        [Description("Ancho en pixels del campo de entrada")]
        [DefaultValue(0)]
        public int _AnchoEntrada
        {
            get { return entrada.Width; }
            set 
            {
                entrada.Width = value;
                // Width changes go through redibuja so the button and salida move to follow
                // entrada.
                redibuja();
            }
        }

        [Category("_FenveVan")]
        [Description("Texto de la cabecera")]
        [DefaultValue("")]
        public String _Titulo
        {
            get
            {
                // Both the getter and the setter pass the text through Funciones.AMayusculas, so a
                // value read back may differ from the one assigned.
                return Funciones.AMayusculas(etiqueta.Text);
            }
            set
            {
                etiqueta.Text = Funciones.AMayusculas(value);
            }
        }

        [Description("Valor del campo entrada")]
        [Category("_FenveVan")]
        [DefaultValue("")]
        public String _Valor
        {
            get
            {
                return entrada.Text;
            }
            set
            {
                // While SuperVariable is "0", an assigned value is not written to entrada.
                // recalcula still runs with escambio false, so salida is refreshed for the current
                // text and the child is not reset.
                if (SuperVariable != "0")
                {
                    entrada.Text = value;
                }
                recalcula(false);
            }
        }

        [Description("Valor del campo salida")]
        [Category("_FenveVan")]
        [DefaultValue("")]
        public String _ValorSalida
        {
            get
            {
                return salida.Text;
            }
            set
            {
                // Writes salida directly without any lookup, so it can show text that does not
                // belong to the code in entrada.
                salida.Text = value;
            }
        }
        private bool mayusculas;
        [Description("Para hacer que las letras sean mayusculas en la salida")]
        [Category("_FenveVan")]
        [DefaultValue(false)]
        public bool _Mayusculas
        {
            get { return this.mayusculas; }
            set
            {
                this.mayusculas = value;
                // Setting false does not restore normal casing. If both _Mayusculas and
                // _Minusculas are set, the last one set to true decides salida's casing.
                if (this.mayusculas)
                {
                    salida.CharacterCasing = CharacterCasing.Upper;
                }
            }
        }
        
        private bool conectadodatos;
        [Category("_FenveVan")]
        [Description("Si lo esta tira de la bd, sino de la lista de objetos")]
        [DefaultValue(false)]
        public bool _ConectadoDatos
        {
            get { return this.conectadodatos; }
            set { this.conectadodatos = value; }
        }

        private bool minusculas;
        [Description("Para hacer que las letras sean minusculas en la salida")]
        [Category("_FenveVan")]
        [DefaultValue(false)]
        public bool _Minusculas
        {
            get { return this.minusculas; }
            set
            {
                this.minusculas = value;
                if (this.minusculas)
                {
                    salida.CharacterCasing = CharacterCasing.Lower;
                }
            }
        }
        
        /// <summary>
        /// The expected query is a SELECT with no WHERE clause, because recalcula and boton_Click
        /// append their own. recalcula reads column 0 as the code and column 1 as the description,
        /// and it filters on ID and NOMBRE columns.
        /// </summary>
        private String consulta;
        [Description("Consulta SQL que se abre en la tabla")]
        [Category("_FenveVan")]
        [DefaultValue("")]
        public String _Consulta
        {
            get { return this.consulta; }
            set { this.consulta = value; }
        }

        private bool numerico;
        [Description("Determina si el campo es de clavenumérico")]
        [DefaultValue(false)]
        [Category("_FenveVan")]
        public bool _Numerico
        {
            get { return numerico; }
            set { numerico = value; }
        }
        [Category("_FenveVan")]
        [DefaultValue("")]
        [Description("Obtiene o establece la ayuda contextual del control")]
        private string ayudaContextual;
        public string _AyudaContextual
        {
            get { return this.ayudaContextual; }
            set
            {
                this.ayudaContextual = value;
                // The same help text is attached to each of the four child controls, not to the
                // UserControl itself.
                Funciones.Pantalla.AsociaAyudaContextual(this.entrada, this.ayudaContextual);
                Funciones.Pantalla.AsociaAyudaContextual(this.etiqueta, this.ayudaContextual);
                Funciones.Pantalla.AsociaAyudaContextual(this.salida, this.ayudaContextual);
                Funciones.Pantalla.AsociaAyudaContextual(this.boton, this.ayudaContextual);
            }

        }
        /// <summary>
        /// Content serialization makes the designer write the list's items into the form's code,
        /// rather than assign a new list.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        public List<oObjeto> _DatosManuales
        {
            get { return this.datosManuales; }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Returns false only when _Numerico is set and Funciones.Validacion.EsNumerico rejects the
        /// text. In that case recalcula skips its whole database branch, leaving entrada and salida
        /// unchanged.
        /// </summary>
        private bool CompruebaNumerico()
        {
            bool r = true;
            //logica
            //a ver si es numerico, sino noooo
            if (this._Numerico && !Funciones.Validacion.EsNumerico(entrada.Text))
            {              
                r = false;
            }
            return r;

        }
        public EntradaConsulta()
        {
                InitializeComponent();
                // Runs after InitializeComponent, because the menu item only exists once that call
                // has created it.
                limpiarElContenidoToolStripMenuItem.Image = Funciones.Pantalla.CargaImagen(328);
        }        
        #endregion

        #region Metodos no exportados
        private void redibuja()
        {
            // Height is pinned at 36. Setting Height or Width here raises Resize, which calls
            // redibuja again; the second pass finds the sizes already settled.
            if (this.Height != 36) this.Height = 36;
            // salida takes whatever width remains: with the designer sizes, 170 - 40 - 30 gives
            // 100. If the control is narrower than entrada plus the button, it is widened to
            // exactly that sum and salida gets width 0.
            if (this.Width >= this.entrada.Width + this.boton.Width)
            {
                this.salida.Width = this.Width - this.entrada.Width - this.boton.Width;
            }
            else
            {
                this.Width = this.entrada.Width + this.boton.Width;
                this.salida.Width = this.Width - this.entrada.Width - this.boton.Width;
            }
            // At the designer width of 40, the button at (40,14) and salida at (70,15) are already
            // in place. Any other width moves them to follow entrada; for example, width 60 puts
            // the button at x 60 and salida at x 90.
            if (this.entrada.Width != 40)
            {
                Point p1 = new Point(this.entrada.Width, 14);
                Point p2 = new Point(this.entrada.Width + this.boton.Width, 15);
                this.boton.Location = p1;
                this.salida.Location = p2;
            }

        }
        private void EntradaConsulta_Resize(object sender, EventArgs e)
        {
            redibuja();

        }
        private void boton_Click(object sender, EventArgs e)
        {            
            // The current texts are saved so they can be put back if the selection screen closes
            // without a choice.
            string valorEntrada = entrada.Text;
            string valorSalida = salida.Text;
            Recursos.frmF12 pantallaSeleccion = new Recursos.frmF12();
            //Cuando esta conectado a datos        
            if (this._ConectadoDatos)
            {
                pantallaSeleccion.aDatos = true;
                if (_AsociadoPadre != null)
                {
                    // A parent with a value narrows the list to rows whose column, named by the
                    // parent's own _CampoAsociado, equals that value. A parent value of 12 appends
                    // a WHERE with =12, and AB appends ='AB'. Otherwise the unfiltered _Consulta
                    // is used.
                    if (_AsociadoPadre._Valor != null && _AsociadoPadre._Valor != Funciones.CadenaVacia())
                    {
                        pantallaSeleccion._CadenaSql = Funciones.Concatenar(_Consulta, " WHERE ", _AsociadoPadre._CampoAsociado, "=", LiteralSql(_AsociadoPadre._Valor));
                    }
                    else
                    {
                        pantallaSeleccion._CadenaSql = _Consulta;
                    }
                }
                else
                {
                    pantallaSeleccion._CadenaSql = _Consulta;
                }

                // Uses the same global connection string that recalcula checks and uses.
                pantallaSeleccion._CadenaConexion = VariablesGlobales.CadenaConexion;
                pantallaSeleccion.ShowDialog();
                // A null columna1 from frmF12 means no row was chosen, so the saved texts are
                // restored.
                if (pantallaSeleccion.columna1 == null)
                {
                    entrada.Text = valorEntrada;
                    salida.Text = valorSalida;
                }
                else
                {
                    entrada.Text = pantallaSeleccion.columna1;
                    salida.Text = pantallaSeleccion.columna2;
                    if (this._AsociadoHijo != null)
                    {
                        // A new pick in this control invalidates the dependent one, so the child
                        // is reset through its _Valor setter.
                        this._AsociadoHijo._Valor = "0";
                    }
                }

            }//fin de la awebadura de conectado a datos

            //cuando NO esta conectado a datos
            if (!this._ConectadoDatos)
            {
                pantallaSeleccion.aDatos = false;
                // In manual mode the selection screen lists _DatosManuales directly, and no child
                // reset is done.
                pantallaSeleccion.Tabla.DataSource = this._DatosManuales;
                pantallaSeleccion.ShowDialog();
                //Ok
                if (pantallaSeleccion.columna1 == null)
                {
                    entrada.Text = valorEntrada;
                    salida.Text = valorSalida;
                }
                else
                {
                    entrada.Text = pantallaSeleccion.columna1;
                    salida.Text = pantallaSeleccion.columna2;
                }
            }//fin de la awebadura de no conectado a datos

            // Sends Tab so focus moves onward, whichever mode was used and whether or not a row
            // was chosen.
            System.Windows.Forms.SendKeys.Send("{TAB}");
        }
        /// <summary>
        /// Turns the parent's value into a SQL literal for boton_Click's filter. Text that parses
        /// as a long, with at most a leading sign, is written back as invariant digits, so +007
        /// becomes 7 and -3 stays -3. Anything else, including text with spaces, decimals or digits
        /// beyond the long range, is quoted with inner single quotes doubled, so ab'c becomes
        /// 'ab''c'.
        /// </summary>
        private static string LiteralSql(string valor)
        {
            long numero;
            if (long.TryParse(valor, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out numero))
            {
                return numero.ToString(CultureInfo.InvariantCulture);
            }
            return Funciones.Concatenar("'", valor.Replace("'", "''"), "'");
        }
        private void entrada_Leave(object sender, EventArgs e)
        {
            // SuperVariable takes the current text. A "0", such as the one written by the Limpiar
            // menu item, is what switches recalcula to its ID=0 path.
            SuperVariable = _Valor;
            if (_Valor == "0") 
            {
                SuperVariable = "0";
            }

            // Only text that differs from the one captured on Enter counts as a change, which is
            // what lets recalcula reset the child.
            if (valor == _Valor)
            {
                recalcula(false);
            }
            else
            {
                recalcula(true);
            }
            //abierto de nuevo tras la búsqueda, para que no se ignoren los valores que lleguen luego (registro cargado por Datos)
            SuperVariable = _Valor;
        }
        /// <summary>
        /// Hace la consulta en la tabla asociada,
        /// Hace la consulta en la tabla del asociado hijo.
        /// </summary>
        /// <param name="escambio">Determina si es un cambio en el valor</param>
        private void recalcula(Boolean escambio)
        {
            //miconexion y micomando
            SQLiteConnection miConexion;
            // In connected mode, recalcula needs a connection string and text that passes
            // CompruebaNumerico. It first looks the text up by ID; non-numeric text is pushed into
            // the catch, which retries by NOMBRE. Afterwards, an empty text, a "0" or a failed
            // lookup all leave entrada empty and salida as three spaces. Manual mode scans
            // _DatosManuales instead and never changes entrada.
            SQLiteDataReader lector;
            SQLiteCommand Comando;
            String stemporal;

            //para saber si existe el registro
            bool encontrado;
            bool loencontre;

            //Cuando esta conectado a datos
            if (this._ConectadoDatos && VariablesGlobales.CadenaConexion != Funciones.CadenaVacia() && this.CompruebaNumerico())
            {
                //a sql con esto
                //armo la conexion
                miConexion = new SQLiteConnection(VariablesGlobales.CadenaConexion);
                //armo el comando
                Comando = new SQLiteCommand();
                Comando.Connection = miConexion;

                // encontrado stays false when _Consulta or the text is empty and no query runs.
                // The final check below then clears entrada even if text was typed.
                encontrado = false;
                //hago la consulta
                if (_Consulta != Funciones.CadenaVacia() && this.entrada.Text != Funciones.CadenaVacia())
                {
                    // The typed text is bound as the @id parameter, so the command text varies
                    // only with _Consulta.
                    Comando.CommandText = Funciones.Concatenar(_Consulta," WHERE ID=@id");
                    Comando.Parameters.AddWithValue("@id", entrada.Text);
                    //PARA vER SI ESTOY TECLEANDO CERO Y NO TIENE QUE BUSCA
                    if (this.SuperVariable == "0")
                    {
                        // After a clear with "0", the parameter is dropped and the literal ID=0 is
                        // queried; the numeric check below is skipped for this case.
                        Comando.Parameters.Clear();
                        Comando.CommandText = Funciones.Concatenar(_Consulta, " WHERE ID=0");
                    }
                    miConexion.Open();
                    try
                    {
                        // Non-numeric text is thrown on purpose so that the catch below runs the
                        // name search; the message is still logged as an error.
                        if (this.SuperVariable != "0" && !Funciones.Validacion.EsNumerico(entrada.Text))
                        {
                            throw new FormatException("El valor introducido no es un código numérico");
                        }
                        lector = Comando.ExecuteReader();
                        stemporal = "   ";
                        // If several rows match, salida ends up with the last row's column 1. With
                        // no rows it gets three spaces.
                        while (lector.Read())
                        {
                            encontrado = true;
                            stemporal = Convert.ToString(lector[1]);
                        }
                        salida.Text = stemporal;
                        miConexion.Close();
                    }
                    catch (Exception ex)
                    {
                        Funciones.Log.InsertarError("EntradaConsulta.recalcula", ex.Message);
                        miConexion.Close();
                        try
                        {
                            //Ahora permite buscar por trecho de nombre, siempre que no sea numerico
                            //ya que numerico se busca por ID.
                            Comando.Parameters.Clear();
                            // A * anywhere asks for an exact name: the asterisks are removed, and
                            // the rest, passed through AMayusculas, must equal NOMBRE. Without
                            // one, the text becomes %text% for LIKE and rows come shortest trimmed
                            // name first, so typing vac picks the shortest name containing it.
                            if(entrada.Text.IndexOf("*",0)>-1)
                            {
                                Comando.CommandText = Funciones.Concatenar(_Consulta , " WHERE NOMBRE=@nombre");
                                Comando.Parameters.AddWithValue("@nombre", Funciones.AMayusculas(entrada.Text).Replace("*",Funciones.CadenaVacia()));
                            }
                            else
                            {
                                Comando.CommandText = Funciones.Concatenar(_Consulta , " WHERE NOMBRE LIKE @nombre ORDER BY LENGTH(TRIM(NOMBRE)) ASC");
                                Comando.Parameters.AddWithValue("@nombre", Funciones.Concatenar("%", Funciones.AMayusculas(entrada.Text), "%"));
                            }                            
                            miConexion.Open();
                            lector = Comando.ExecuteReader();
                            stemporal = "   ";
                            // Only the first row is used, and its column 0 code replaces what was
                            // typed. If nothing matches, entrada keeps the typed text until the
                            // not-found check below clears it.
                            if (lector.Read())
                            {
                                encontrado = true;
                                entrada.Text = Convert.ToString(lector[0]);
                                stemporal = Convert.ToString(lector[1]);
                            }
                            salida.Text = stemporal;
                            miConexion.Close();
                        }
                        catch (Exception ex2)
                        {
                            Funciones.Log.InsertarError("EntradaConsulta.recalcula", ex2.Message);
                            // A failure here is only logged; encontrado stays false and the checks
                            // below clear the field.
                            miConexion.Close();
                        }
                    }

                    //Nos aseguramos que si cambia el valor del padre tambien lo cambie en el hijo
                    if (escambio == true && _AsociadoHijo != null)
                    {
                        // The child is reset only for a real change, after either lookup path has
                        // run; escambio comes from entrada_Leave.
                        _AsociadoHijo._Valor = "0";
                    }
                }
                //nos aseguramos de que si el texto queda vacio siempre devuelve cadena vacia
                if (entrada.Text == Funciones.CadenaVacia())
                {
                    entrada.Text = Funciones.CadenaVacia();
                    // An empty code shows three spaces in salida, the same placeholder used when a
                    // code is not found.
                    salida.Text = "   ";
                }
                //double check para que si metemos un CARNICA 24 y queda 24 ese 0 no se vea
                if (entrada.Text == "0")
                {
                    // A "0", whether typed or left by a clear, never stays visible; found or not,
                    // it ends as an empty entrada.
                    entrada.Text = Funciones.CadenaVacia();
                }

                //se supone que aqui todo ha sido un éxito, Ok
                //Nos aseguramos que si el valor no existe en la tabla no lo devuelve
                if (!encontrado)
                {
                    // A code with no matching row is dropped, so entrada keeps only codes that the
                    // table returned.
                    entrada.Text = Funciones.CadenaVacia();
                    salida.Text = "   ";
                }
            }//fin de la aventura de la consulta                

            //Cuando NO esta conectado a datos (datos Manuales)
            //recorro y encuentro el valor
            if (!this._ConectadoDatos)
            {
                // The first item whose Codigo equals the text wins, and loencontre skips later
                // duplicates. Empty or unmatched text leaves three spaces in salida.
                loencontre = false;
                foreach (oObjeto unobjeto in this._DatosManuales)
                {
                    if (!loencontre)
                    {
                        if (unobjeto.Codigo == entrada.Text)
                        {
                            loencontre = true;
                            salida.Text = unobjeto.Nombre;
                        }
                    }
                }//fin del foreach
                //lo despacho
                if (!loencontre)
                {
                    salida.Text = "   ";
                }
            }//fin de no conectado a datos
            
            
        }
        private void entrada_Enter(object sender, EventArgs e)
        {
            // The change checks in entrada_Leave and EntradaConsulta_Leave both start from the
            // text held at focus. LightGray marks the active field until EntradaConsulta_Leave
            // repaints it.
            this.valor = entrada.Text;
            this.valorInicial = this.valor;
            entrada.BackColor = Color.LightGray;
        }
        private void entrada_TextChanged(object sender, EventArgs e)
        {
            // Clearing entrada clears salida immediately, before any lookup runs.
            if (this.entrada.Text == Funciones.CadenaVacia()) this.salida.Text = Funciones.CadenaVacia();
            LanzaDespuesDeCambiar(null);

        }
        #endregion

        private void EntradaConsulta_Load(object sender, EventArgs e)
        {
            Funciones.Pantalla.AsociaAyudaContextual(boton, "Abre pantalla con los valores seleccionables");
            // The button is resized at load to 30 by 21, replacing the designer's 30 by 22.
            boton.Height = 21;
            boton.Width = 30;
            // Only manual mode resolves the description at load time. In connected mode, salida
            // keeps whatever was set until recalcula first runs.
            if (this._DatosManuales != null && !this._ConectadoDatos)
            {
                bool loencontre = false;
                if (entrada.Text != Funciones.CadenaVacia())
                {
                    foreach (oObjeto unobjeto in this._DatosManuales)
                    {
                        if (!loencontre)
                        {
                            if (unobjeto.Codigo == entrada.Text)
                            {
                                loencontre = true;
                                salida.Text = unobjeto.Nombre;
                            }
                        }

                    }
                    if (!loencontre)
                    {
                        salida.Text = "   ";
                    }
                }
                else
                {
                    entrada.Text = Funciones.CadenaVacia();
                    salida.Text = "   ";
                }
            }
        }

        private void entrada_KeyUp(object sender, KeyEventArgs e)
        {
            // F12 opens the same selection screen as the button.
            if (e.KeyData == Keys.F12)
            {
                this.boton_Click(sender, e);
            }
        }

        private void entrada_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter is swallowed and replaced by a Tab, so pressing it moves to the next
                // field.
                e.KeyChar = Convert.ToChar(0);
                e.Handled = true;
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        private void EntradaConsulta_Leave(object sender, EventArgs e)
        {
            
            // Restores the resting colour that entrada_Enter replaced with LightGray.
            if (_Obligatorio)
            {
                entrada.BackColor = Color.LightYellow;
            }
            else
            {
                entrada.BackColor = Color.White;
            }
            // valorInicial is the text held on entering, unless _ValorInicial was set since then.
            // A difference raises the change event first, and __DespuesDeSalir is raised in both
            // cases.
            if(valorInicial!=_Valor) 
            {
                LanzaDespuesDeSalirConCambio(null);
                LanzaDespuesDeSalir(null);
            }            
            else
            {
                LanzaDespuesDeSalir(null);
            }
            
        }

        private void limpiarElContenidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writing "0" and tabbing out makes entrada_Leave treat the field as cleared.
            // SuperVariable becomes "0", recalcula queries ID=0 and then empties entrada, and,
            // when the field held another code on entry, the child is reset too.
            this.entrada.Text = "0";
            System.Windows.Forms.SendKeys.Send("{TAB}");
        }

        #region Clases Adicionales
        /// <summary>
        /// Smart-tag designer tied to the control through the Designer attribute on
        /// EntradaConsulta.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]

        public class ControlDesigner : System.Windows.Forms.Design.ControlDesigner
        {
            private DesignerActionListCollection actionList;

            public override DesignerActionListCollection ActionLists
            {
                get
                {
                    // The action list is built on first request, and the same collection is
                    // returned afterwards.
                    if (actionList == null)
                    {
                        actionList = new DesignerActionListCollection();
                        actionList.Add(new ControlActionList(this.Component));
                    }
                    return actionList;
                }
            }

        }

        /// <summary>
        /// Smart-tag panel. Each property reads the live component and writes through its
        /// PropertyDescriptor, so the change goes through the designer as a property-grid edit
        /// would, then refreshes the panel to show the new value.
        /// </summary>
        public class ControlActionList : DesignerActionList
        {
            private EntradaConsulta componente;
            private DesignerActionUIService designerActionUISvc;

            public ControlActionList(IComponent component)
                : base(component)
            {
                componente = component as EntradaConsulta;
                // The UI service is fetched once here, and every setter uses it to redraw the
                // panel.
                designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
            }
            //propiedades
            public EntradaConsulta.Tipo _Tipo
            {
                get { return componente._Tipo; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_Tipo").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }
            public EntradaConsulta _AsociadoPadre
            {
                get { return componente._AsociadoPadre; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_AsociadoPadre").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }
            public string _CampoAsociado
            {
                get { return componente._CampoAsociado; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_CampoAsociado").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }

            public EntradaConsulta _AsociadoHijo
            {
                get { return componente._AsociadoHijo; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_AsociadoHijo").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }
            public bool _CampoClave
            {
                get { return componente._CampoClave; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_CampoClave").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }

            public String _Columna
            {
                get { return componente._Columna; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_Columna").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }
            #region Propiedad Valor por Defecto (ValorPorDefecto)
            public string _ValorPorDefecto
            {
                get { return componente._ValorPorDefecto; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_ValorPorDefecto").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }

            #endregion Propiedad Valor por Defecto (ValorPorDefecto)

            public Datos _ComponenteDatos
            {
                get { return componente._ComponenteDatos; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_ComponenteDatos").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }

            public Int32 _AnchoEntrada
            {
                get { return componente._AnchoEntrada; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_AnchoEntrada").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }
            public String _Titulo
            {
                get { return componente._Titulo; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_Titulo").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }
            public String _Valor
            {
                get { return componente._Valor; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_Valor").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }
            public String _ValorSalida
            {
                get { return componente._ValorSalida; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_ValorSalida").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }
            public bool _Mayusculas
            {
                get { return componente._Mayusculas; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_Mayusculas").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }

            public bool _Minusculas
            {
                get { return componente._Minusculas; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_Minusculas").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }

            public bool _ConectadoDatos
            {
                get { return componente._ConectadoDatos; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_ConectadoDatos").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }
            public String _Consulta
            {
                get { return componente._Consulta; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_Consulta").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }

            public bool _Numerico
            {
                get { return componente._Numerico; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_Numerico").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }

            public string _AyudaContextual
            {
                get { return componente._AyudaContextual; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_AyudaContextual").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }
            public List<oObjeto> _DatosManuales
            {
                get { return componente._DatosManuales; }
                //cosa pa que se actualice en tiempo real
                set
                {
                    GetPropertyByName("_DatosManuales").SetValue(componente, value);
                    designerActionUISvc.Refresh(Component);
                }
            }
            //fin de las propiedades

            //metodo
            private PropertyDescriptor GetPropertyByName(String propName)
            {
                PropertyDescriptor prop;
                // Names must match the component's public properties exactly; a wrong name
                // surfaces as an ArgumentException the first time that setter is used.
                prop = TypeDescriptor.GetProperties(componente)[propName];
                if (prop == null)
                {
                    throw new ArgumentException("Propiedad del componente no encontrada", propName);
                }
                return prop;
            }

            //aqui se generan dinamicamente todas las opciones para el menu
            public override DesignerActionItemCollection GetSortedActionItems()
            {
                // Each property item's first argument must name a property of this action list,
                // and its category string must match one of the two headers for it to be grouped
                // there.
                DesignerActionItemCollection items = new DesignerActionItemCollection();
                items.Add(new DesignerActionHeaderItem("Apariencia"));
                items.Add(new DesignerActionHeaderItem("Datos"));
                //propiedades
                //tipo
                items.Add(new DesignerActionPropertyItem("_Tipo", "Tipo:", "Datos", ""));
                items.Add(new DesignerActionPropertyItem("_AsociadoPadre", "Padre:", "Datos", ""));
                items.Add(new DesignerActionPropertyItem("_CampoAsociado", "Campo asociado:", "Datos", ""));
                items.Add(new DesignerActionPropertyItem("_AsociadoHijo", "Hijo:", "Datos", ""));
                items.Add(new DesignerActionPropertyItem("_CampoClave", "Es clave", "Datos", ""));
                items.Add(new DesignerActionPropertyItem("_Columna", "Columna:", "Datos", ""));
                #region Valor por Defecto (ValorPorDefecto)
                items.Add(new DesignerActionPropertyItem("_ValorPorDefecto", "Valor por defecto:", "Datos", ""));
                #endregion
                items.Add(new DesignerActionPropertyItem("_ComponenteDatos", "Componente datos:", "Datos", ""));
                items.Add(new DesignerActionPropertyItem("_AnchoEntrada", "Ancho entrada:", "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_Titulo", "Título:", "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_Valor", "Valor:", "Datos", ""));
                items.Add(new DesignerActionPropertyItem("_ValorSalida", "Valor salida:", "Datos", ""));
                items.Add(new DesignerActionPropertyItem("_Mayusculas", "Mayúsculas", "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_Minusculas", "Minúsculas", "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_ConectadoDatos", "Conectado a datos", "Datos", ""));
                items.Add(new DesignerActionPropertyItem("_Consulta", "Consulta:", "Datos", ""));
                items.Add(new DesignerActionPropertyItem("_Numerico", "Es numérico", "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_AyudaContextual", "Ayuda contextual:", "Apariencia", ""));
                items.Add(new DesignerActionPropertyItem("_DatosManuales", "Datos manuales:", "Datos", ""));

                // Location and size are captured when the items are built, so they show the
                // component as of the last refresh.
                StringBuilder posicion = new StringBuilder("Posición: ");
                posicion.Append(componente.Location);

                StringBuilder size = new StringBuilder("Tamaño: ");
                size.Append(componente.Size);

                items.Add(new DesignerActionTextItem(Convert.ToString(posicion), "Información"));
                items.Add(new DesignerActionTextItem(Convert.ToString(size), "Información"));


                return items;
            }


        }
        #endregion
    }
}
