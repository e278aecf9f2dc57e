/*
 * A vertical toolbar for detail rows that sends New, Save and Delete clicks to the _Datos object
 * of a linked NavegadorDatos, passing _IndiceDetalle with each call. The New button's Tag switches
 * between "Nuevo" and "Cancelar". That Tag decides whether Save updates the current detail or
 * inserts the pending one. Save raises __AntesDeGuardar before the data call and
 * __DespuesDeGuardar after it, and Delete raises __DespuesDeBorrar afterwards. _NavegadorDatos
 * must be set before any button is clicked.
 */
using System;
using System.Windows.Forms;

namespace Controles
{
    public partial class NavegadorDetalle : UserControl
    {
        #region Objetos

        #region Eventos
       
        #region __DespuesDeGuardar
        public event EventHandler __DespuesDeGuardar;
        /// <summary>
        /// Protected virtual so a subclass can intercept the event. The null check skips raising
        /// when nothing has subscribed, and handlers get this control as sender.
        /// </summary>
        protected virtual void Lanza__DespuesDeGuardar(EventArgs e)
        {
            if (__DespuesDeGuardar != null)
                __DespuesDeGuardar(this, e);
        }
        #endregion

        #region __DespuesDeBorrar
        public event EventHandler __DespuesDeBorrar;
        protected virtual void Lanza__DespuesDeBorrar(EventArgs e)
        {
            if (__DespuesDeBorrar != null)
                __DespuesDeBorrar(this, e);
        }
        #endregion

        #region __AntesDeGuardar
        public event EventHandler __AntesDeGuardar;
        protected virtual void Lanza__AntesDeGuardar(EventArgs e)
        {
            if (__AntesDeGuardar != null)
                __AntesDeGuardar(this, e);
        }
        #endregion

        #endregion

        #region Propiedades

        #region _NavegadorDatos
        /// <summary>
        /// Set by the host. Every wired handler dereferences it, so a click while it is null throws
        /// NullReferenceException.
        /// </summary>
        private NavegadorDatos navegadorDatos = null;
        public NavegadorDatos _NavegadorDatos
        {
            get { return navegadorDatos; }
            set { navegadorDatos = value; }
        }
        #endregion

        #region _IndiceDetalle
        /// <summary>
        /// Passed unchanged to each new, insert, update and delete detail call, and 0 by default.
        /// </summary>
        private int indiceDetalle = 0;
        public int _IndiceDetalle
        {
            get { return indiceDetalle; }
            set { indiceDetalle = value; }
        }
        #endregion

        #endregion

        #endregion

        #region Constructor
        public NavegadorDetalle()
        {
            InitializeComponent();

        }
        #endregion               

        #region Botones
        private void tlsPrimero_Click(object sender, EventArgs e)
        {
            _NavegadorDatos._Datos._PrimeroDetalle();
        }

        private void tlsAnterior_Click(object sender, EventArgs e)
        {
            _NavegadorDatos._Datos._AnteriorDetalle();
        }

        private void tlsUltimo_Click(object sender, EventArgs e)
        {
            _NavegadorDatos._Datos._UltimoDetalle();
        }

        private void tlsSiguiente_Click(object sender, EventArgs e)
        {
            _NavegadorDatos._Datos._SiguienteDetalle();
        }

        private void tlsActualizar_Click(object sender, EventArgs e)
        {
            _NavegadorDatos._Datos._AnteriorDetalle();
        }

        /// <summary>
        /// The button's Tag holds the mode: "Nuevo" means idle and "Cancelar" means a new detail is
        /// pending. While it is pending, the main navigator and delete are disabled so the new row
        /// is not left half-built; a second click cancels the pending row.
        /// </summary>
        private void tlsNuevo_Click(object sender, EventArgs e)
        {
            if (Convert.ToString(tlsNuevo.Tag) == "Nuevo")
            {
                _NavegadorDatos.Enabled = false;
                tlsNuevo.Tag = "Cancelar";
                tlsNuevo.Enabled = true;
                tlsBorrar.Enabled = false;
                // The pending row is requested only after the main navigator and delete are
                // locked.
                _NavegadorDatos._Datos._nuevodetalle(_IndiceDetalle);
            }
            else
            {
                tlsNuevo.Tag = "Nuevo";
                tlsNuevo.Enabled = true;
                _NavegadorDatos.Enabled = true;
                tlsBorrar.Enabled = true;
                // The reload drops the pending row and shows the saved ones again.
                _NavegadorDatos._Datos._cargadatos();
            }
        }

        public void tlsGuardar_Click(object sender, EventArgs e)
        {
            // If _Datos is null nothing is saved, but the main navigator is still re-enabled at
            // the end.
            if (_NavegadorDatos._Datos != null)
            {
                // Tag "Nuevo" means no row is pending, so Save updates the current detail.
                // Otherwise it inserts the pending row and returns the button to idle.
                if (Convert.ToString(tlsNuevo.Tag) == "Nuevo")
                {
                    // Handlers receive null EventArgs, so they must not read e.
                    Lanza__AntesDeGuardar(null);
                    _NavegadorDatos._Datos._ActualizarDetalle(_IndiceDetalle);
                    Lanza__DespuesDeGuardar(null);

                }
                else
                {
                    Lanza__AntesDeGuardar(null);
                    _NavegadorDatos._Datos._InsertarDetalle(_IndiceDetalle);
                    Lanza__DespuesDeGuardar(null);

                    // Returns to the same idle state as a cancel, but without reloading the data.
                    tlsNuevo.Tag = "Nuevo";
                    tlsNuevo.Enabled = true;
                    tlsBorrar.Enabled = true;
                }
                
            }
            // This undoes the lock that New set, whether or not anything was saved.
            _NavegadorDatos.Enabled = true;
        }

        private void tlsBorrar_Click(object sender, EventArgs e)
        {
            // There is no confirmation and no before-delete event. __DespuesDeBorrar fires once
            // the data call returns.
            _NavegadorDatos._Datos._BorrarDetalle(_IndiceDetalle);
            Lanza__DespuesDeBorrar(null);
        }
        #endregion

    }
}
