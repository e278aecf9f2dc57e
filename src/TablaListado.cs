using System.Drawing;
using System.Windows.Forms;

namespace Controles
{
    /// <summary>
    /// Rejilla de las pantallas de datos. Datos la enlaza a su origen; con _Datos puesto, cada columna toma de la
    /// entrada de su misma columna la visibilidad, el ancho, la negrita, el color y el título
    /// </summary>
    public partial class TablaListado : DataGridView
    {
        public enum TipoTabla { MAESTRO, DETALLE }
        public Datos _Datos { get; set; }
        public Form _Formulario { get; set; }
        public int _IndiceBarraDetalle { get; set; }
        public TipoTabla _Tipo { get; set; }
        public string _Titulo { get; set; }

        public TablaListado()
        {
            InitializeComponent();
        }

        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            BindingSource origen = DataSource as BindingSource;
            if (origen != null && _Datos != null && _Tipo == TipoTabla.MAESTRO)
                origen.CurrencyManager.CurrentChanged += Maestro_CurrentChanged;
            base.OnDataSourceChanged(e);
        }

        /// <summary>
        /// Al moverse el maestro, cada detalle vuelve a su primera fila antes de rehacer su lista, para que su
        /// rejilla no busque la fila anterior entre las nuevas (en Mono, la posición vieja fuera de la lista nueva
        /// lanzaba ArgumentOutOfRangeException)
        /// </summary>
        private void Maestro_CurrentChanged(object sender, System.EventArgs e)
        {
            foreach (TablaListado detalle in new[] { _Datos._TablaDetalle, _Datos._TablaDetalle2, _Datos._TablaDetalle3, _Datos._TablaDetalle4,
                _Datos._TablaDetalle5, _Datos._TablaDetalle6, _Datos._TablaDetalle7, _Datos._TablaDetalle8 })
            {
                BindingSource origen = detalle == null ? null : detalle.DataSource as BindingSource;
                if (origen != null && origen.Count > 0)
                    origen.Position = 0;
            }
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            if (_Datos != null)
            {
                AplicaColumnas();
            }
        }

        /// <summary>
        /// Aplica a las columnas los ajustes de las entradas del mismo tipo (maestro o detalle de este índice)
        /// </summary>
        private void AplicaColumnas()
        {
            bool detalle = _Tipo == TipoTabla.DETALLE;
            foreach (Control c in _Datos.RecorreFormulario())
            {
                Entrada oEntrada = c as Entrada;
                EntradaConsulta oEntradaConsulta = c as EntradaConsulta;
                EntradaCheck oEntradaCheck = c as EntradaCheck;
                if (oEntrada != null && (oEntrada._Tipo == Entrada.Tipo.DETALLE) == detalle && (!detalle || oEntrada._IndiceBarraDetalle == _IndiceBarraDetalle))
                {
                    DataGridViewColumn columna = Columna(oEntrada._Columna, oEntrada._Titulo, oEntrada._TablaVisible, oEntrada._TablaAncho);
                    if (columna != null)
                    {
                        if (oEntrada._TablaNegrita)
                            columna.DefaultCellStyle.Font = new Font(this.Font, FontStyle.Bold);
                        if (oEntrada._ColorFondoTabla != Color.Empty)
                            columna.DefaultCellStyle.BackColor = oEntrada._ColorFondoTabla;
                    }
                }
                if (oEntradaConsulta != null && (oEntradaConsulta._Tipo == EntradaConsulta.Tipo.DETALLE) == detalle && (!detalle || oEntradaConsulta._IndiceBarraDetalle == _IndiceBarraDetalle))
                {
                    Columna(oEntradaConsulta._Columna, oEntradaConsulta._Titulo, oEntradaConsulta._TablaVisible, 0);
                }
                if (oEntradaCheck != null && (oEntradaCheck._Tipo == EntradaCheck.Tipo.DETALLE) == detalle && (!detalle || oEntradaCheck._IndiceBarraDetalle == _IndiceBarraDetalle))
                {
                    Columna(oEntradaCheck._Columna, oEntradaCheck._Titulo, oEntradaCheck._TablaVisible, oEntradaCheck._TablaAncho);
                }
            }
        }

        private DataGridViewColumn Columna(string nombre, string titulo, bool visible, int ancho)
        {
            if (nombre == null || !Columns.Contains(nombre))
                return null;
            DataGridViewColumn columna = Columns[nombre];
            columna.Visible = visible;
            columna.HeaderText = titulo;
            if (ancho > 0)
                columna.Width = ancho;
            return columna;
        }
    }
}
