/*
 * A Windows Forms user control that pairs a title label with a text box holding a file path and a
 * "..." button that fills the box. Clicking the button, or pressing F12 in the box, shows an open
 * or save dialog chosen by _TipoApertura and filtered by _ExtensionTipo and _ExtensionDescripcion.
 * The chosen path is written into the box, and the box text is the control's value. Some
 * properties keep plain fields; others forward straight to the child controls and hold no state of
 * their own. redibuja keeps the layout: a fixed height, with the box filling the width beside the
 * button.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;

// Funciones
using static Controles.Funciones;
namespace Controles
{
    [Designer(typeof(EntradaArchivo.ControlDesigner))]
    public partial class EntradaArchivo : UserControl
    {
        #region EVENTOS

        //Definición del evento antes de abrir el diálogo
        public event EventHandler __AntesDeAbrir;

        //Definición del evento después de cerrar el diálogo
        public event EventHandler __DespuesDeAbrir;

        //Definición del evento para Cancelar
        public event EventHandler __DespuesDeCancelar;

        //Definición del evento para cuando entramos en la caja de texto
        public event EventHandler __AlEntrar;

        //Definición del evento para cuando salimos de la caja de texto
        public event EventHandler __AlSalir;

        #endregion

        #region PROPIEDADES

        private int indiceBarraDetalle;

        // Propiedad para el manejo del control con bases de datos
        [Category("_FenveVan")]
        public int _IndiceBarraDetalle
        {
            get { return indiceBarraDetalle; }
            set { indiceBarraDetalle = value; }
        }


        // Propiedad para el manejo del control con bases de datos
        [
            Category("_FenveVan"),
            Description("Obtiene o establece la columna a la que está enlazada el control"),
            DefaultValue("")
        ]
        private string columna;
        public string _Columna
        {
            get { return columna; }
            set { columna = value; }
        }


        // Extensión del tipo de archivo a abrir
        [
            Category("_FenveVan"),
            Description("Obtiene o establece el tipo de archivos de la apertura"),
            DefaultValue("*")
        ]
        private string extensionTipo = "*";
        public string _ExtensionTipo
        {
            get { return extensionTipo; }
            set { extensionTipo = value; }
        }

        //
        // TABLA VISIBLE
        //
        private bool tablaVisible;
        [Category("_FenveVan")]
        public bool _TablaVisible
        {
            get { return tablaVisible; }
            set { tablaVisible = value; }
        }

        //
        // TABLA ANCHO
        //
        private int tablaAncho;
        [Category("_FenveVan")]
        public int _TablaAncho
        {
            get { return tablaAncho; }
            set { tablaAncho = value; }
        }

        // Descripción del tipo de archivo a abrir
        [
            Category("_FenveVan"),
            Description("Obtiene o establece la descripción de archivos de la apertura"),
            DefaultValue("Todos los archivos")
        ]
        private string extensionDescripcion = "Todos los archivos";
        public string _ExtensionDescripcion
        {
            get { return extensionDescripcion; }
            set { extensionDescripcion = value; }
        }

        // Ayuda contextual del control
        [
            Category("_FenveVan"),
            Description("Obtiene o establece la ayuda contextual del control"),
            DefaultValue("")
        ]
        private string ayudaContextual;
        public string _AyudaContextual
        {

            get { return ayudaContextual; }
            set
            {
                ayudaContextual = value;
                // The same text is passed once for each child control, so the box, the button and
                // the label all receive it; the field is stored first so the getter returns the
                // new value.
                Pantalla.AsociaAyudaContextual(Caja, ayudaContextual);
                Pantalla.AsociaAyudaContextual(boton, ayudaContextual);
                Pantalla.AsociaAyudaContextual(etiqueta, ayudaContextual);

            }
        }

        // Tipo de conexion
        public enum Tipo
        {
            MAESTRO,
            DETALLE
        }
        [
            Category("_FenveVan"),
            Description("Obtiene o establece el tipo de conexión a datos (MAESTRO o DETALLE)"),
            DefaultValue(Tipo.MAESTRO)
        ]
        private Tipo tipo = new Tipo();
        /// <summary>
        /// The field starts as new Tipo(), which is the enum's zero value, MAESTRO, matching the
        /// declared default.
        /// </summary>
        public Tipo _Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }


        // Tipo de apertura del diálogo
        public enum TipoApertura
        {
            ABRIR,
            GUARDAR
        }
        [
            Category("_FenveVan"),
            Description("Obtiene o establece el tipo de apertura"),
            DefaultValue(TipoApertura.ABRIR)
        ]
        private TipoApertura tipoApertura = new TipoApertura();
        /// <summary>
        /// boton_Click shows the open dialog only for ABRIR; any other value takes the save branch.
        /// </summary>
        public TipoApertura _TipoApertura
        {
            get { return tipoApertura; }
            set { tipoApertura = value; }
        }


        // Propiedad para habilitar o deshabilitar el control
        [
            Category("_FenveVan"),
            Description("Obtiene o establece la disponibilidad de la caja de texto"),
            DefaultValue(true)
        ]
        public bool _Enabled
        {
            // There is no backing field: only the text box is enabled or disabled, and the button
            // keeps its own state, so the dialog can still be opened from it.
            get { return Caja.Enabled; }
            set { Caja.Enabled = value; }
        }


        // Propiedad para establecer el ancho de la caja de entrada en pixel
        [
            Category("_FenveVan"),
            Description("Obtiene o establece el ancho en pixels del campo"),
            DefaultValue(0)
        ]
        public int _AnchoEntrada
        {
            get { return Caja.Width; }
            // redibuja recomputes Caja.Width from the control's width, so the value set here does
            // not stick: with Width 130, setting 60 is overwritten by 130 - 30 = 100.
            set { Caja.Width = value; redibuja(); }
        }


        // Texto etiqueta
        [
            Category("_FenveVan"),
            Description("Obtiene o establece el texto de la etiqueta superior"),
            DefaultValue("")
        ]
        public string _Titulo
        {
            get { return etiqueta.Text; }
            set { etiqueta.Text = value; }
        }


        // Letras mayúsculas
        private bool mayusculas;
        [Category("_FenveVan"),
        Description("Para hacer que las letras sean mayusculas"),
        DefaultValue(false)]
        public bool _Mayusculas
        {
            get { return mayusculas; }
            set
            {
                mayusculas = value;
                // Setting it to false returns upper-case casing to normal; of _Mayusculas and
                // _Minusculas whichever is set to true last wins.
                if (mayusculas)
                {
                    Caja.CharacterCasing = CharacterCasing.Upper;
                }
                else if (Caja.CharacterCasing == CharacterCasing.Upper)
                {
                    Caja.CharacterCasing = CharacterCasing.Normal;
                }
            }
        }


        // Letras minúsculas
        private bool minusculas;
        [Category("_FenveVan"),
        Description("Para hacer que las letras sean minusculas"),
        DefaultValue(false)]
        public bool _Minusculas
        {
            get { return minusculas; }
            set
            {
                // Setting false leaves CharacterCasing as it is, so lower-case stays in force
                // until _Mayusculas is set to true.
                minusculas = value;
                if (minusculas)
                {
                    Caja.CharacterCasing = CharacterCasing.Lower;
                }
            }
        }


        // Texto de la caja de texto
        [Category("_FenveVan"),
        Description("Obtiene o establece el valor de la caja de texto"),
        DefaultValue("")]
        public string _Valor
        {
            // The value lives only in the text box, so it is whatever the user typed or the last
            // path a dialog returned.
            get { return Caja.Text; }
            set { Caja.Text = value; }
        }

        [Description("Método para comprobar que existe el archivo")]
        public bool _ExisteArchivo()
        {
            // File.Exists returns false for null, empty or malformed paths and for directories,
            // rather than throwing.
            return System.IO.File.Exists(_Valor);
        }
        #endregion


        #region FUNCIONES

        // Es utilizado en el constructor y en el evento resize
        // Se encarga de establecer el tamaño del control y de sus componentes
        void redibuja()
        {
            // Height is pinned at 37, so a taller or shorter resize is undone here; this
            // assignment raises Resize again, which re-enters redibuja with the height already
            // correct.
            if (Height != 37)
            {
                Height = 37;
            }
            // The box takes all the width left of the 30-pixel button: a control 130 wide gives a
            // box 100 wide, and the second branch does the same for any width from 30 up.
            if (Width >= Caja.Width + boton.Width)
            {
                Caja.Width = Width - boton.Width;
            }
            else if (Width >= 30)
            {
                Caja.Width = Width - boton.Width;
            }
            else
            {
                // Below 30 pixels the control is widened to 30; that raises Resize, and the
                // re-entered redibuja then takes the middle branch and sets the box width to 0.
                Width = 30;
            }
            if (Caja.Width != 40)
            {
                // The button is placed at the box's right edge, 15 pixels down; this is skipped
                // when the box is exactly 40 pixels wide.
                boton.Location = new System.Drawing.Point(Caja.Width, 15);
            }
            etiqueta.Width = Width;
        }
        #endregion


        #region CONSTRUCTOR

        public EntradaArchivo()
        {
            // InitializeComponent must run before any property is used, since most of them
            // dereference Caja, boton or etiqueta, which it creates.
            InitializeComponent();
        }

        private void boton_Click(object sender, EventArgs e)
        {
            // Handlers on __AntesDeAbrir run before the dialog is set up, so they can still change
            // _ExtensionTipo, _ExtensionDescripcion or _TipoApertura for this opening.
            LanzaAntesDeAbrir(e);
            if (_TipoApertura == TipoApertura.ABRIR)
            {
                openFileDialog1.FileName = Funciones.Concatenar(new string[] { "*.", _ExtensionTipo });
                openFileDialog1.Filter = Funciones.Concatenar(new string[] { _ExtensionDescripcion, "(*.", _ExtensionTipo, ")|*.", _ExtensionTipo });
                // FileName is reset just before the dialog is shown, so if it still equals
                // Funciones.CadenaVacia() afterwards, no file was chosen; the result of ShowDialog
                // itself is not checked.
                openFileDialog1.FileName = Funciones.CadenaVacia();
                openFileDialog1.ShowDialog();
                // A chosen path replaces the box text; on cancel the box keeps its previous value
                // and __DespuesDeCancelar fires instead.
                if (openFileDialog1.FileName != Funciones.CadenaVacia())
                    _Valor = openFileDialog1.FileName;
                else
                    LanzaDespuesDeCancelar(e);
            }
            else
            {
                saveFileDialog1.FileName = "*." + _ExtensionTipo;
                saveFileDialog1.Filter = _ExtensionDescripcion + "(*." + _ExtensionTipo + ")|*." + _ExtensionTipo;
                saveFileDialog1.FileName = Funciones.CadenaVacia();
                saveFileDialog1.ShowDialog();
                if (saveFileDialog1.FileName != Funciones.CadenaVacia())
                    _Valor = saveFileDialog1.FileName;
                else
                    LanzaDespuesDeCancelar(e);
            }
            // This fires on both outcomes, after __DespuesDeCancelar when the dialog was
            // cancelled, so handlers that care must compare _Valor themselves.
            LanzaDespuesDeAbrir(e);
        }


        private void EntradaArchivo_Resize(object sender, EventArgs e)
        {
            // Each resize, including those from the designer and from redibuja's own width and
            // height changes, re-runs the layout.
            redibuja();
        }
        #endregion


        #region LANZADORES DE EVENTOS
        [Description("Evento antes de abrir el diálogo")]
        protected virtual void LanzaAntesDeAbrir(EventArgs e)
        {
            // The event field is null when no handler is attached, so the check avoids a
            // NullReferenceException; the same pattern is used by each of these Lanza methods.
            if (__AntesDeAbrir != null)
                __AntesDeAbrir(this, e);
        }


        [Description("Evento después de cerrar el diálogo")]
        protected virtual void LanzaDespuesDeAbrir(EventArgs e)
        {
            if (__DespuesDeAbrir != null)
                __DespuesDeAbrir(this, e);
        }


        [Description("Evento después de cancelar y antes de pasar por __DespuesDeAbrir")]
        protected virtual void LanzaDespuesDeCancelar(EventArgs e)
        {
            if (__DespuesDeCancelar != null)
                __DespuesDeCancelar(this, e);
        }


        [Description("Evento al entrar a la caja de texto")]
        protected virtual void LanzaAlEntrar(EventArgs e)
        {
            if (__AlEntrar != null)
                __AlEntrar(this, e);
        }


        [Description("Evento al salir de la caja de texto")]
        protected virtual void LanzaAlSalir(EventArgs e)
        {
            if (__AlSalir != null)
                __AlSalir(this, e);
        }

        private void Caja_Enter(object sender, EventArgs e)
        {
            // Focus entering the inner text box is what raises __AlEntrar; the UserControl's own
            // Enter event is not used.
            LanzaAlEntrar(e);
        }

        private void Caja_Leave(object sender, EventArgs e)
        {
            LanzaAlSalir(e);
        }


        private void EntradaArchivo_KeyPress(object sender, KeyPressEventArgs e)
        {


        }

        private void Caja_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Zeroing KeyChar and marking the press handled keeps the Enter character out of
                // the box; sending TAB then moves focus to the next control in tab order, so Enter
                // behaves like Tab.
                e.KeyChar = Convert.ToChar(0);
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void Caja_KeyUp(object sender, KeyEventArgs e)
        {
            // F12 is matched exactly, so modifier combinations such as Shift+F12 do nothing; the
            // text box becomes the sender and the KeyEventArgs is passed on as EventArgs to the
            // dialog events.
            if (e.KeyData == Keys.F12)
                boton_Click(sender, e);
        }
        #endregion
    }
}
