/*
 * Provides a toolbar user control that drives record navigation and editing on a form, either by
 * calling a bound Datos component or, when none is set, by raising events for the host form to
 * handle. Each toolbar click checks _Datos first. For navigation it then uses _Tipo to choose
 * between the plain call and the Detalle variant. The Nuevo button's caption doubles as the
 * insert-mode flag that both the Nuevo and Guardar handlers read, and the public NoGuardar flag
 * lets a before-handler veto the next update or delete. Before saving, RecorreFormulario walks the
 * tab pages of the host form to cycle focus through its entry controls. Nested designer classes
 * add a smart-tag panel for setting _Datos and _Tipo at design time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Text;
using System.Data.SQLite;



namespace Controles 
{
/// <summary>
/// ToolboxBitmap reuses the BindingSource toolbox icon, and the Designer attribute attaches the
/// nested ControlDesigner that builds the smart-tag panel defined at the end of this class.
/// </summary>
[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.BindingSource))]
[System.ComponentModel.Designer(typeof(NavegadorDatos.ControlDesigner))]
	public class NavegadorDatos : System.Windows.Forms.UserControl
    {
        #region variables
        /// <summary>
        /// A handler of __AntesDeActualizarMaestro or __AntesDeBorrarMaestro can set this to true
        /// to skip the following _Actualizar or _Borrar call. The click handler resets it to false
        /// after that one skip, so it covers a single operation, and the insert path never reads
        /// it.
        /// </summary>
        public bool NoGuardar;
        /// <summary>
        /// When this is null, every toolbar button falls back to raising its event for the host
        /// instead of acting on data.
        /// </summary>
        Datos datos;
        string titulo = Funciones.CadenaVacia();
        string textoAyuda;
        bool visibleListadoAvanzado;
        bool visibleBuscar;
        bool visibleFiltrar;
        bool visiblePrimero;
        bool visibleAnterior;
        bool visibleSiguiente;
        bool visibleUltimo;
        bool visibleActualizar;
        Listado listado;
        /// <summary>
        /// Holds NORMAL, the first enum member, until _Tipo is assigned.
        /// </summary>
        Tipo tipo;
        #endregion
        public NavegadorDatos()
        {
            InitializeComponent();
            _Listado = new Listado();
            // These captions repeat the designer values. tlsNuevo must start as "Nuevo" because
            // tlsNuevo_Click and tlsGuardar_Click compare its text to decide whether an insert is
            // pending.
            tlsPrimero.Text = "Primero";
            tlsAnterior.Text = "Anterior";
            tlsSiguiente.Text = "Siguiente";
            tlsUltimo.Text = "Último";
            tlsActualizar.Text = "Refrescar";
            tlsNuevo.Text = "Nuevo";
            tlsGuardar.Text = "Guardar";
            tlsBorrar.Text = "Borrar";

            // The backing field still holds its default false at this point, so the listing button
            // starts hidden.
            toolStripListado.Visible = _VisibleListadoAvanzado;
            
        }

        #region propiedades
        /// <summary>
        /// A plain assignment with no event wiring. The click handlers read it on every click, so
        /// replacing it at runtime takes effect on the next click.
        /// </summary>
        public Datos _Datos
        {
            get {
                return datos;
            }
            set{
                datos=value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public string _Titulo
        {
            get
            {
                return titulo;
            }
            set
            {
                titulo = value;
                
            }
        }

 /// <summary>
 /// Shown in a message box by toolStripButton2_Click. That help button starts hidden in the
 /// designer settings.
 /// </summary>
 public string _TextoAyuda
        {
            get
            {
                return textoAyuda;
            }
            set
            {
                textoAyuda = value;
                
            }
        }

        [DefaultValue(false)]
        public bool _VisibleListadoAvanzado
        {
            get { 
                return visibleListadoAvanzado;
            }
            set
            {
                visibleListadoAvanzado = value;
                Avanzado.Visible = false;
            }
        }
[DefaultValue(false)]
public bool _VisibleBuscar
{
    get
    {
        return visibleBuscar;
    }
    set
    {
        visibleBuscar = value;
        Buscar.Visible = false;
    }
}

/// <summary>
/// Walks the controls of datos._Formulario, or of the navigator's own form when no data component is
/// attached. For each Solapa, it visits only the
/// pages whose name is exactly 8 characters and contains "tabPage" (for example "tabPage1" but not
/// "tabPage10"). It focuses every Entrada and EntradaConsulta on those pages and then refocuses the
/// Entrada marked _EsFoco.
/// </summary>
private bool RecorreFormulario()
{
    // Becomes true when any visited Entrada is marked as a key field and its _Valor differs from
    // Funciones.CadenaVacia().
    bool tieneClave = false;
    Control ctlFocus = new Control();
    // When datos is null the controls come from FindForm(), so the navigator must be hosted on a
    // form. Only direct children of that control collection are examined, so a Solapa nested
    // inside a panel is not visited.
    foreach (Control ctl in (datos != null ? datos._Formulario : FindForm()).Controls)
    {
        if (ctl.GetType() == typeof(Solapa))
        {
            // Solapas
            Solapa sol = new Solapa();
            if (ctl.GetType() == typeof(Solapa))
            {
                sol = (Solapa)ctl;
                foreach (TabPage myTabPage in sol.TabPages)
                {
                    bool esCorrecto = false;
                    // Comprueba que sea tabPage
                    if (myTabPage.Name.Length == 8)
                    {
                        if (myTabPage.Name.IndexOf("tabPage", 0) > -1)
                        {
                            esCorrecto = true;
                        }
                    }

                    if (esCorrecto)
                    {
                        // Recorre los controles de cada página y comprueba el tipo
                        foreach (Control subctl in myTabPage.Controls)
                        {
                            bool esEntrada = false;
                            // The comparison is on the exact type, so subclasses of Entrada or
                            // EntradaConsulta are not matched.
                            if (subctl.GetType() == typeof(Entrada))
                            {
                                esEntrada = true;
                                Entrada txt = (Entrada)subctl;
                                // Moving focus through each entry in turn makes focus leave the
                                // previous control, so each control's focus-change handling runs
                                // before the caller saves.
                                txt.Focus();
                                // Si es foco ...
                                if (txt._EsFoco)
                                {
                                    // If several entries have _EsFoco set, the last one visited is
                                    // the one refocused at the end.
                                    ctlFocus = txt;
                                }

                                if (txt._CampoClave == true && txt._Valor != Funciones.CadenaVacia())
                                {
                                    tieneClave = true;
                                }
                            }

                            if (!esEntrada)
                            {
                                if (subctl.GetType() == typeof(EntradaConsulta))
                                {
                                    EntradaConsulta txt = (EntradaConsulta)subctl;
                                    txt.Focus();
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    if (ctlFocus != null)
    {
        ctlFocus.Focus();
    }

    return tieneClave;
}

        [DefaultValue(false)]
        public bool _VisibleFiltrar
        {
            get
            {
                return visibleFiltrar;
            }
            set
            {
                visibleFiltrar = value;
                Filtrar.Visible = false;
            }
        }

        /// <summary>
        /// The setter shows or hides tlsPrimero directly. The Anterior, Siguiente, Ultimo and
        /// Actualizar toggles below follow the same pattern.
        /// </summary>
        [DefaultValue(false)]
        public bool _VisiblePrimero
        {
            get { 
                return visiblePrimero;
            }
            set
            {
                visiblePrimero = value;
                tlsPrimero.Visible = value;
            }
        }

[DefaultValue(false)]
        public bool _VisibleAnterior
        {
            get
            {
                return visibleAnterior;
            }
            set
            {
                visibleAnterior = value;
                tlsAnterior.Visible = value;
            }
        }

[DefaultValue(false)]
        public bool _VisibleSiguiente
        {
            get
            {
                return visibleSiguiente;
            }
            set
            {
                visibleSiguiente = value;
                tlsSiguiente.Visible = value;
            }
        }

[DefaultValue(false)]
        public bool _VisibleUltimo
        {
            get
            {
                return visibleUltimo;
            }
            set
            {
                visibleUltimo = value;
                tlsUltimo.Visible = value;
            }
        }

/// <summary>
/// _Tipo also writes tlsActualizar.Visible, so whichever of the two setters runs last decides
/// whether the refresh button is shown.
/// </summary>
[DefaultValue(false)]
public bool _VisibleActualizar
{
    get
    {
        return visibleActualizar;
    }
    set
    {
        visibleActualizar = value;
        tlsActualizar.Visible = value;
    }
}

        /// <summary>
        /// The constructor assigns a fresh Listado, so this is non-null unless a caller sets it to
        /// null.
        /// </summary>
        public Listado _Listado { 
            get {
                return listado;
            }
            set
            {
                listado = value;
            }
        }

 /// <summary>
 /// Setting DETALLE hides the refresh button and any other value shows it. The same value selects
 /// between the plain and Detalle calls in the navigation handlers.
 /// </summary>
 public Tipo _Tipo
 {
     get { return tipo;
     }
     set
     {
         tipo = value;
         if (tipo == Tipo.DETALLE)
         {
             tlsActualizar.Visible = false;
         }
         else
         {
             tlsActualizar.Visible = true;
         }
     }
 }
        #endregion

        #region Propios del control
        /// <summary>
        /// All four navigation buttons route the same way. With a Datos attached, NORMAL calls the
        /// plain method and DETALLE the Detalle variant; with no Datos attached, the host receives
        /// the matching __Evento... event instead.
        /// </summary>
        public void tlsPrimero_Click(object sender, EventArgs e)
        {
            if (_Datos != null)
            {
                if (tipo == Tipo.NORMAL)
                {
                    _Datos._Primero();
                }else
                {
                    _Datos._PrimeroDetalle();
                }
            }
            else
            {
                LanzaPrimero(e);
            }
        }

        public void tlsAnterior_Click(object sender, EventArgs e)
        {
            if (_Datos != null)
            {
                // Comprueba tipo
                if (tipo == Tipo.NORMAL)
                {
                    _Datos._Anterior();
                }else
                {
                    _Datos._AnteriorDetalle();
                }
            }
            else
            {
                LanzaAnterior(e);
            }
        }

        public void tlsSiguiente_Click(object sender, EventArgs e)
        {
            if (_Datos != null)
            {
                // Comprueba tipo
                if (tipo == Tipo.NORMAL)
                {
                    _Datos._Siguiente();
                }
                else
                {
                    _Datos._SiguienteDetalle();
                }
            }
            else
            {
                LanzaSiguiente(e);
            }
        }

        public void tlsUltimo_Click(object sender, EventArgs e)
        {
            if (_Datos != null)
            {
                if (tipo == Tipo.NORMAL)
                {
                    _Datos._Ultimo();
                }else
                {
                    _Datos._UltimoDetalle();
                }
            }
            else
            {
                LanzaUltimo(e);
            }
        }

        /// <summary>
        /// Refresh reloads through _cargadatos for both NORMAL and DETALLE, since there is no
        /// detail variant of the reload.
        /// </summary>
        public void tlsActualizar_Click(object sender, EventArgs e)
        {
            if (_Datos != null)
            {
                _Datos._cargadatos();
            }
            else
            {
                LanzaRefrescar(e);
            }
        }

        public void tlsBorrar_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms. The prompt also appears when no Datos is
            // attached, so __EventoBorrar is raised only after confirmation.
            if (Funciones.Pantalla.MuestraMensajeSiNo("¿Está seguro de que desea eliminar este registro?"))
            {
                if (_Datos != null)
                {
                    if (tipo == Tipo.NORMAL)
                    {
                        // Handlers of this event may set NoGuardar to veto the delete.
                        // __DespuesDeBorrarMaestro fires whether or not _Borrar ran.
                        LanzaAntesDeBorrarMaestro(e);
                        if (NoGuardar == false)
                        {
                            _Datos._Borrar();
                        }
                        else
                        {
                            NoGuardar = false;
                        }
                        LanzaDespuesDeBorrarMaestro(e);
                    }
                }else
                {
                    LanzaBorrar(e);
                }
            }
        }
/// <summary>
/// Lets code trigger a save without a click. The handler then receives null for both sender and
/// EventArgs, and the before and after events pass that null EventArgs on to their subscribers.
/// </summary>
public void Guardar()
{
    tlsGuardar_Click(null, null);
}
        public void tlsGuardar_Click(object sender, EventArgs e)
        {
            if (_Datos != null)
            {
                // Recorre y comprueba campos de tipo fecha para formatearlos correctamente
                this.RecorreFormulario();
// The caption "Nuevo" means no insert is pending, so the current record is saved as an update.
// "Cancelar", set by tlsNuevo_Click, means a new record is being entered and must be inserted.
if (tlsNuevo.Text == "Nuevo")
{
    // Edita
    // Comprueba tipo
    if (_Tipo == Tipo.NORMAL)
    {
        LanzaAntesDeActualizarMaestro(e);
        // If a before-handler set NoGuardar, _Actualizar is skipped once and the flag is cleared,
        // but the after-update event still fires.
        if (NoGuardar == false)
        {
            _Datos._Actualizar();
        }
        else
        {
            NoGuardar = false;
        }

        LanzaDespuesDeActualizarMaestro(e);
    }
}else
{
    // Inserta
    bool correcto = true;
    // correcto starts true, so in DETALLE mode, where no insert is attempted, the toolbar still
    // returns to browse mode below.
    if (_Tipo == Tipo.NORMAL)
    {

        LanzaAntesDeInsertarMaestro(e);
        // Unlike update and delete, insertion does not consult NoGuardar. The after-insert event
        // fires whether _Insertar succeeded or failed.
        correcto = _Datos._Insertar();
        LanzaDespuesDeInsertarMaestro(e);

    }

    // When the insert fails, the toolbar stays in insert mode with navigation disabled, so the
    // user can correct the fields and save again or press Cancelar.
    if (correcto)
    {
        tlsNuevo.Text = "Nuevo";
        tlsSiguiente.Enabled = true;
        tlsAnterior.Enabled = true;
        tlsUltimo.Enabled = true;
        tlsPrimero.Enabled = true;
        tlsActualizar.Enabled = true;
        tlsBorrar.Enabled = true;
        _Datos._cargadatos();
    }
}

            }
            else
            {
                // Without a Datos component the form is still walked, so focus handling runs
                // before __EventoGuardar fires.
                RecorreFormulario();
                LanzaGuardar(e);
            }
        }

        public event EventHandler __AntesDeNuevo;
        protected virtual void Lanza__AntesDeNuevo(EventArgs e)
        {
            if (__AntesDeNuevo != null) __AntesDeNuevo(this, e);
        }
        public event EventHandler __DespuesDeNuevo;
        protected virtual void Lanza__DespuesDeNuevo(EventArgs e)
        {
            if (__DespuesDeNuevo != null) __DespuesDeNuevo(this, e);
        }
        public void tlsNuevo_Click(object sender, EventArgs e)
        {
            // Raised with null EventArgs before either branch, whether the click starts or cancels
            // a new record, and even when no Datos is attached.
            Lanza__AntesDeNuevo(null);
            if (_Datos != null)
            {
                // The caption works as a two-state toggle. "Nuevo" enters insert mode and relabels
                // the button "Cancelar", then disables every button except Nuevo and Guardar so
                // the user cannot navigate away during entry.
                if (tlsNuevo.Text == "Nuevo")
                {
                    tlsNuevo.Text = "Cancelar";
                    tlsSiguiente.Enabled = false;
                    tlsAnterior.Enabled = false;
                    tlsUltimo.Enabled = false;
                    tlsPrimero.Enabled = false;
                    tlsActualizar.Enabled = false;
                    tlsBorrar.Enabled = false;
                    // Comprueba tipo
                    if (_Tipo == Tipo.NORMAL)
                    {
                        // Only NORMAL prepares a blank record through _nuevo and raises
                        // __EventoNuevo. In DETALLE mode the buttons change but no Datos call is
                        // made.
                        _Datos._nuevo();
                        LanzaNuevo(e);
                    }
        }
                else
                {
                    // The cancel path restores the browse toolbar and raises __AntesDeAbrir. It
                    // then clears the fields and reloads the data, which discards whatever was
                    // typed.
                    tlsNuevo.Text = "Nuevo";
                    tlsSiguiente.Enabled = true;
                    tlsAnterior.Enabled = true;
                    tlsUltimo.Enabled = true;
                    tlsPrimero.Enabled = true;
                    tlsActualizar.Enabled = true;
                    tlsBorrar.Enabled = true;
                    LanzaAntesDeAbrir(e);
                    _Datos._LimpiarCampos();
                    _Datos._cargadatos();
                }
            }
            else
            {
                // Without a Datos component the caption does not toggle, and the host only
                // receives __EventoNuevo.
                LanzaNuevo(e);
            }
            Lanza__DespuesDeNuevo(null);
        }

        private void NavegadorDatos_Resize(object sender, EventArgs e)
        {
            // Keeps the inner toolbar as wide as the control and pins the control's height at 48,
            // the toolbar's designed height.
            toolStrip1.Width = this.Width;
            this.Height = 48;
        }
         /// <summary>
         /// Each Lanza... method follows the same pattern: it raises its event with this control as
         /// the sender only when at least one handler is subscribed, so an event with no handlers
         /// is skipped without error.
         /// </summary>
         public event EventHandler __AntesDeAbrir;
        [Description("Evento antes de abrir el diálogo")]
        protected virtual void LanzaAntesDeAbrir(EventArgs e)
        {
            if (__AntesDeAbrir != null) __AntesDeAbrir(this, e);
        }

        public event EventHandler __EventoGuardar;
        [Description("Evento al guardar")]
        protected virtual void LanzaGuardar(EventArgs e)
        {
            if (__EventoGuardar != null) __EventoGuardar(this, e);
        }


        public event EventHandler __EventoAnterior;
        [Description("Evento anterior")]
        protected virtual void LanzaAnterior(EventArgs e)
        {
            if (__EventoAnterior != null) __EventoAnterior(this, e);
        }
        public event EventHandler __EventoPrimero;
        [Description("Evento primero")]
        protected virtual void LanzaPrimero(EventArgs e)
        {
            if (__EventoPrimero != null) __EventoPrimero(this, e);
        }
        public event EventHandler __EventoUltimo;
        [Description("Evento último")]
        protected virtual void LanzaUltimo(EventArgs e)
        {
            if (__EventoUltimo != null) __EventoUltimo(this, e);
        }

        public event EventHandler __EventoSiguiente;
              [Description("Evento siguiente")]
        protected virtual void LanzaSiguiente(EventArgs e)
        {
            if (__EventoSiguiente != null) __EventoSiguiente(this, e);
        }
        public event EventHandler __EventoRefrescar;
        [Description("Evento refrescar")]
        protected virtual void LanzaRefrescar(EventArgs e)
        {
            if (__EventoRefrescar != null) __EventoRefrescar(this, e);
        }

        public event EventHandler __EventoNuevo;
        [Description("Evento nuevo")]
        protected virtual void LanzaNuevo(EventArgs e)
        {
            if (__EventoNuevo != null) __EventoNuevo(this, e);
        }
        public event EventHandler __EventoBorrar;
        [Description("Evento borrar")]
        protected virtual void LanzaBorrar(EventArgs e)
        {
            if (__EventoBorrar != null) __EventoBorrar(this, e);
        }
        public event EventHandler __AntesDeBorrarMaestro;
        [Description("Evento antes de borrar")]
        protected virtual void LanzaAntesDeBorrarMaestro(EventArgs e)
        {
            if (__AntesDeBorrarMaestro != null) __AntesDeBorrarMaestro(this, e);
        }
        public event EventHandler __DespuesDeBorrarMaestro;
        [Description("Evento después de borrar")]
        protected virtual void LanzaDespuesDeBorrarMaestro(EventArgs e)
        {
            if (__DespuesDeBorrarMaestro != null) __DespuesDeBorrarMaestro(this, e);
        }
        public event EventHandler __AntesDeBorrarDetalle;
        [Description("Evento antes de borrar detalle")]
        protected virtual void LanzaAntesDeBorrarDetalle(EventArgs e)
        {
            if (__AntesDeBorrarDetalle != null) __AntesDeBorrarDetalle(this, e);
        }
        public event EventHandler __DespuesDeBorrarDetalle;
        [Description("Evento después de borrar detalle")]
        protected virtual void LanzaDespuesDeBorrarDetalle(EventArgs e)
        {
            if (__DespuesDeBorrarDetalle != null) __DespuesDeBorrarDetalle(this, e);
        }
        public event EventHandler __AntesDeActualizarMaestro;
        [Description("Evento antes de actualizar")]
        protected virtual void LanzaAntesDeActualizarMaestro(EventArgs e)
        {
            if (__AntesDeActualizarMaestro != null) __AntesDeActualizarMaestro(this, e);
        }
        public event EventHandler __DespuesDeActualizarMaestro;
        [Description("Evento después de actualizar")]
        protected virtual void LanzaDespuesDeActualizarMaestro(EventArgs e)
        {
            if (__DespuesDeActualizarMaestro != null) __DespuesDeActualizarMaestro(this, e);
        }
        public event EventHandler __AntesDeActualizarDetalle;
        [Description("Evento antes de actualizar detalle")]
        protected virtual void LanzaAntesDeActualizarDetalle(EventArgs e)
        {
            if (__AntesDeActualizarDetalle != null) __AntesDeActualizarDetalle(this, e);
        }
        public event EventHandler __DespuesDeActualizarDetalle;
        [Description("Evento después de actualizar detalle")]
        protected virtual void LanzaDespuesDeActualizarDetalle(EventArgs e)
        {
            if (__DespuesDeActualizarDetalle != null) __DespuesDeActualizarDetalle(this, e);
        }
        public event EventHandler __AntesDeInsertarMaestro;
        [Description("Evento antes de insertar")]
        protected virtual void LanzaAntesDeInsertarMaestro(EventArgs e)
        {
            if (__AntesDeInsertarMaestro != null) __AntesDeInsertarMaestro(this, e);
        }
        public event EventHandler __DespuesDeInsertarMaestro;
        [Description("Evento después de insertar")]
        protected virtual void LanzaDespuesDeInsertarMaestro(EventArgs e)
        {
            if (__DespuesDeInsertarMaestro != null) __DespuesDeInsertarMaestro(this, e);
        }
        public event EventHandler __AntesDeInsertarDetalle;
        [Description("Evento antes de insertar detalle")]
        protected virtual void LanzaAntesDeInsertarDetalle(EventArgs e)
        {
            if (__AntesDeInsertarDetalle != null) __AntesDeInsertarDetalle(this, e);
        }
        public event EventHandler __DespuesDeInsertarDetalle;
        [Description("Evento después de insertar")]
        protected virtual void LanzaDespuesDeInsertarDetalle(EventArgs e)
        {
            if (__DespuesDeInsertarDetalle != null) __DespuesDeInsertarDetalle(this, e);
        }
        public event EventHandler __EventoListado;
        [Description("Evento listado")]
        protected virtual void LanzaListado(EventArgs e)
        {
            if (__EventoListado != null) __EventoListado(this, e);
        }
        #endregion

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Funciones.Pantalla.MuestraMensaje(_TextoAyuda);
        }

        private void toolStripListado_Click(object sender, EventArgs e)
        {
            Funciones.Pantalla.MuestraMensaje("Entró por el listado rápido");
        }

        #region Diseñador de códigos

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// components is the container bindingSource1 was created with, so disposing it
			// releases that binding source. base.Dispose then handles the child controls.
			if( disposing )
			{
				if(components != null)
				{
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}
		#region Código generado por el Diseñador de Windows Forms
        private System.ComponentModel.IContainer components;
        private ToolStripButton toolStripListado;
        private ToolStripButton Avanzado;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// The navigation and editing buttons are public, so host forms can read or change them.
        /// The click handlers above also toggle their Enabled flags when entering and leaving
        /// insert mode.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tlsPrimero;
        public System.Windows.Forms.ToolStripButton tlsSiguiente;
        public System.Windows.Forms.ToolStripButton tlsAnterior;
        public System.Windows.Forms.ToolStripButton tlsUltimo;
        public System.Windows.Forms.ToolStripButton tlsActualizar;
        public System.Windows.Forms.ToolStripButton tlsNuevo;
        public System.Windows.Forms.ToolStripButton tlsGuardar;
        public System.Windows.Forms.ToolStripButton tlsBorrar;
        private System.Windows.Forms.ToolStripButton Buscar;
        private System.Windows.Forms.ToolStripButton Filtrar;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        public System.Windows.Forms.BindingSource bindingSource1;
     
        /// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.tlsPrimero = new System.Windows.Forms.ToolStripButton();
            this.tlsSiguiente = new System.Windows.Forms.ToolStripButton();
            this.tlsAnterior = new System.Windows.Forms.ToolStripButton();
            this.tlsUltimo = new System.Windows.Forms.ToolStripButton();
            this.tlsActualizar = new System.Windows.Forms.ToolStripButton();
            this.tlsNuevo = new System.Windows.Forms.ToolStripButton();
            this.tlsGuardar = new System.Windows.Forms.ToolStripButton();
            this.tlsBorrar = new System.Windows.Forms.ToolStripButton();
            this.toolStripListado = new System.Windows.Forms.ToolStripButton();
            this.Avanzado = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Buscar = new System.Windows.Forms.ToolStripButton();
            this.Filtrar = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlsPrimero
            // 
            this.tlsPrimero.AutoSize = false;
            this.tlsPrimero.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsPrimero.ForeColor = System.Drawing.Color.White;
            this.tlsPrimero.Image = global::Controles.Properties.Resources.primero;
            this.tlsPrimero.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsPrimero.Name = "tlsPrimero";
            this.tlsPrimero.Size = new System.Drawing.Size(55, 45);
            this.tlsPrimero.Text = "Primero";
            this.tlsPrimero.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlsPrimero.ToolTipText = "Primer registro";
            this.tlsPrimero.Click += new System.EventHandler(this.tlsPrimero_Click);
            // 
            // tlsSiguiente
            // 
            this.tlsSiguiente.AutoSize = false;
            this.tlsSiguiente.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsSiguiente.ForeColor = System.Drawing.Color.White;
            this.tlsSiguiente.Image = global::Controles.Properties.Resources.siguiente;
            this.tlsSiguiente.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsSiguiente.Name = "tlsSiguiente";
            this.tlsSiguiente.Size = new System.Drawing.Size(55, 45);
            this.tlsSiguiente.Text = "Siguiente";
            this.tlsSiguiente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlsSiguiente.ToolTipText = "Registro siguiente";
            this.tlsSiguiente.Click += new System.EventHandler(this.tlsSiguiente_Click);
            // 
            // tlsAnterior
            // 
            this.tlsAnterior.AutoSize = false;
            this.tlsAnterior.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsAnterior.ForeColor = System.Drawing.Color.White;
            this.tlsAnterior.Image = global::Controles.Properties.Resources.anterior;
            this.tlsAnterior.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsAnterior.Name = "tlsAnterior";
            this.tlsAnterior.Size = new System.Drawing.Size(55, 45);
            this.tlsAnterior.Text = "Anterior";
            this.tlsAnterior.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlsAnterior.ToolTipText = "Registro anterior";
            this.tlsAnterior.Click += new System.EventHandler(this.tlsAnterior_Click);
            // 
            // tlsUltimo
            // 
            this.tlsUltimo.AutoSize = false;
            this.tlsUltimo.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsUltimo.ForeColor = System.Drawing.Color.White;
            this.tlsUltimo.Image = global::Controles.Properties.Resources.ultimo;
            this.tlsUltimo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsUltimo.Name = "tlsUltimo";
            this.tlsUltimo.Size = new System.Drawing.Size(55, 45);
            this.tlsUltimo.Text = "Último";
            this.tlsUltimo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlsUltimo.ToolTipText = "Último registro";
            this.tlsUltimo.Click += new System.EventHandler(this.tlsUltimo_Click);
            // 
            // tlsActualizar
            // 
            this.tlsActualizar.AutoSize = false;
            this.tlsActualizar.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsActualizar.ForeColor = System.Drawing.Color.White;
            this.tlsActualizar.Image = global::Controles.Properties.Resources.refrescar;
            this.tlsActualizar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsActualizar.Name = "tlsActualizar";
            this.tlsActualizar.Size = new System.Drawing.Size(55, 45);
            this.tlsActualizar.Text = "Refrescar";
            this.tlsActualizar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlsActualizar.ToolTipText = "Refrescar los datos";
            this.tlsActualizar.Click += new System.EventHandler(this.tlsActualizar_Click);
            // 
            // tlsNuevo
            // 
            this.tlsNuevo.AutoSize = false;
            this.tlsNuevo.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsNuevo.ForeColor = System.Drawing.Color.White;
            this.tlsNuevo.Image = global::Controles.Properties.Resources.nuevo;
            this.tlsNuevo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsNuevo.Name = "tlsNuevo";
            this.tlsNuevo.Size = new System.Drawing.Size(60, 45);
            this.tlsNuevo.Text = "Nuevo";
            this.tlsNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlsNuevo.ToolTipText = "Nuevo registro";
            this.tlsNuevo.Click += new System.EventHandler(this.tlsNuevo_Click);
            // 
            // tlsGuardar
            // 
            this.tlsGuardar.AutoSize = false;
            this.tlsGuardar.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsGuardar.ForeColor = System.Drawing.Color.White;
            this.tlsGuardar.Image = global::Controles.Properties.Resources.guardar;
            this.tlsGuardar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsGuardar.Name = "tlsGuardar";
            this.tlsGuardar.Size = new System.Drawing.Size(67, 45);
            this.tlsGuardar.Text = "Guardar";
            this.tlsGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlsGuardar.ToolTipText = "Guardar registro";
            this.tlsGuardar.Click += new System.EventHandler(this.tlsGuardar_Click);
            // 
            // tlsBorrar
            // 
            this.tlsBorrar.AutoSize = false;
            this.tlsBorrar.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlsBorrar.ForeColor = System.Drawing.Color.White;
            this.tlsBorrar.Image = global::Controles.Properties.Resources.borrar;
            this.tlsBorrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsBorrar.Name = "tlsBorrar";
            this.tlsBorrar.Size = new System.Drawing.Size(55, 45);
            this.tlsBorrar.Text = "Borrar";
            this.tlsBorrar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlsBorrar.ToolTipText = "Borrar registro";
            this.tlsBorrar.Click += new System.EventHandler(this.tlsBorrar_Click);
            // 
            // toolStripListado
            // 
            this.toolStripListado.AutoSize = false;
            this.toolStripListado.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripListado.ForeColor = System.Drawing.Color.White;
            this.toolStripListado.Image = global::Controles.Properties.Resources.listado;
            this.toolStripListado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripListado.Name = "toolStripListado";
            this.toolStripListado.Size = new System.Drawing.Size(55, 45);
            this.toolStripListado.Text = "Listado";
            this.toolStripListado.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripListado.ToolTipText = "Listado avanzado";
            this.toolStripListado.Visible = false;
            this.toolStripListado.Click += new System.EventHandler(this.toolStripListado_Click);
            // 
            // Avanzado
            // 
            this.Avanzado.AutoSize = false;
            this.Avanzado.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Avanzado.ForeColor = System.Drawing.Color.White;
            this.Avanzado.Image = global::Controles.Properties.Resources.listado;
            this.Avanzado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Avanzado.Name = "Avanzado";
            this.Avanzado.Size = new System.Drawing.Size(55, 45);
            this.Avanzado.Text = "Avanzado";
            this.Avanzado.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Avanzado.ToolTipText = "Listado avanzado";
            this.Avanzado.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.DarkGray;
            this.toolStrip1.BackgroundImage = global::Controles.Properties.Resources.BarraFondo;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsPrimero,
            this.tlsAnterior,
            this.tlsSiguiente,
            this.tlsUltimo,
            this.tlsActualizar,
            this.tlsNuevo,
            this.tlsGuardar,
            this.tlsBorrar,
            this.toolStripListado,
            this.Avanzado,
            this.Buscar,
            this.Filtrar,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(891, 48);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Buscar
            // 
            this.Buscar.AutoSize = false;
            this.Buscar.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Buscar.ForeColor = System.Drawing.Color.White;
            this.Buscar.Image = global::Controles.Properties.Resources.Buscar;
            this.Buscar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Buscar.Name = "Buscar";
            this.Buscar.Size = new System.Drawing.Size(55, 45);
            this.Buscar.Text = "Buscar";
            this.Buscar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Buscar.ToolTipText = "Buscar registro";
            this.Buscar.Visible = false;
            // 
            // Filtrar
            // 
            this.Filtrar.AutoSize = false;
            this.Filtrar.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Filtrar.ForeColor = System.Drawing.Color.White;
            this.Filtrar.Image = global::Controles.Properties.Resources.Buscar;
            this.Filtrar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Filtrar.Name = "Filtrar";
            this.Filtrar.Size = new System.Drawing.Size(55, 45);
            this.Filtrar.Text = "Filtrar";
            this.Filtrar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Filtrar.ToolTipText = "Filtrar datos";
            this.Filtrar.Visible = false;
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton2.ForeColor = System.Drawing.Color.White;
            this.toolStripButton2.Image = global::Controles.Properties.Resources.messagebox_info;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(35, 45);
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.ToolTipText = "Ayuda de esta pantalla";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // NavegadorDatos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImage = global::Controles.Properties.Resources.BarraFondo;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.toolStrip1);
            this.Name = "NavegadorDatos";
            this.Size = new System.Drawing.Size(859, 48);
            this.Resize += new System.EventHandler(this.NavegadorDatos_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
        #endregion

        /// <summary>
        /// Demands full trust, and exposes a single ControlActionList as the control's smart-tag
        /// panel.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public class ControlDesigner : System.Windows.Forms.Design.ControlDesigner
        {

            //the ActionList service
            private DesignerActionListCollection actionList;

            //the property from which to get an ActionList service
            public override DesignerActionListCollection ActionLists
            {
                get
                {
                    // The list is built on the first request and cached, so the designer gets the
                    // same list on every later call.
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
        /// Forwards _Datos and _Tipo between the smart-tag panel and the NavegadorDatos being
        /// designed, and lists its location and size for information.
        /// </summary>
        public class ControlActionList : DesignerActionList
        {
            private NavegadorDatos componente;
            private DesignerActionUIService designerActionUISvc;

            public ControlActionList(IComponent component)
                : base(component)
            {
                // The as-cast leaves componente null when the component is not a NavegadorDatos.
                this.componente = component as NavegadorDatos;
                //get a reference to the DesignerActionUIService so that the
                //control can be refreshed if a change is made to a control property

                designerActionUISvc =
                    GetService(typeof(DesignerActionUIService))
                    as DesignerActionUIService;
            }

            public Datos _Datos
            {
                get
                {
                    return componente._Datos;
                }
                // The value goes through the type descriptor rather than straight to
                // componente._Datos, so the change travels through the designer's property
                // machinery like an edit in the Properties window.
                set
                {
                    //look up the property from the type descriptor
                    GetPropertyByName("_Datos").SetValue(componente, value);
                    //refresh the control
                    designerActionUISvc.Refresh(Component);
                }
            }
 /// <summary>
 /// Forwarded the same way as _Datos. Because the component's own setter runs, choosing DETALLE
 /// also hides the refresh button on the design surface.
 /// </summary>
 public Tipo _Tipo
            {
                get
                {
                    return componente._Tipo;
                }
                set
                {
                    //look up the property from the type descriptor
                    GetPropertyByName("_Tipo").SetValue(componente, value);
                    //refresh the control
                    designerActionUISvc.Refresh(Component);
                }
            }

            //helper method to retrieve a control's property
            private PropertyDescriptor GetPropertyByName(String propName)
            {
                PropertyDescriptor prop = TypeDescriptor.GetProperties(componente)[propName];
                // An unknown name throws ArgumentException carrying that name as the parameter
                // name, so a property renamed on NavegadorDatos fails here at design time.
                if (prop == null)
                {
                    throw new ArgumentException("Propiedad del componente no encontrado!", propName);
                }
                return prop;
            }

            //this method is used to get the ActionItems
            public override DesignerActionItemCollection GetSortedActionItems()
            {
                // Headers are added first. Each property item names its header in its third
                // argument ("Enlace", "Datos"), and both text items go under "Información".
                DesignerActionItemCollection col = new DesignerActionItemCollection();
                
                //using the DesignerActionItemCollection class add the headers first
                col.Add(new DesignerActionHeaderItem("Enlace"));
                col.Add(new DesignerActionHeaderItem("Datos"));
                col.Add(new DesignerActionHeaderItem("Información"));

                col.Add(new DesignerActionPropertyItem("_Datos",
                    "Componente datos:", "Enlace",
                    "Componente datos al que está asociado"));


                col.Add(new DesignerActionPropertyItem("_Tipo",
                    "Tipo:", "Datos",
                    "Obtiene o establece si es maestro o detalle"));

                // Location and Size are read when the items are built, so the panel shows the
                // values from the moment it was opened or refreshed.
                StringBuilder sb = new StringBuilder("Posición: ");
                sb.Append(componente.Location);
                StringBuilder sb2 = new StringBuilder("Tamaño: ");
                sb2.Append(componente.Size);
                col.Add(new DesignerActionTextItem(Convert.ToString(sb), "Información"));
                col.Add(new DesignerActionTextItem(Convert.ToString(sb2), "Información"));
                return col;
            }

        }

        /// <summary>
        /// In the click handlers, NORMAL selects the plain Datos navigation calls and permits
        /// insert, update and delete. DETALLE selects the Detalle navigation calls, hides refresh
        /// and skips those three data operations.
        /// </summary>
        public enum Tipo
        {
            NORMAL, DETALLE
        }

    }
}
