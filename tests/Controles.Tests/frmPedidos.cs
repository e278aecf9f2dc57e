/*
 * Builds a test host form that mirrors a real screen: master entries for PEDIDOS on one tab page
 * and detail entries for LINEAS on another, each with a read-only grid. The single Datos component
 * is shared by both grids and all navigators, and it joins the two tables by PEDIDOS.ID and
 * LINEAS.PEDIDO. Tablas supplies the matching schema for both tables, and data is loaded only when
 * the form raises Load, after all the wiring is done.
 */
using System.Windows.Forms;
using Controles.Objetos;

namespace Controles.Tests
{
    /// <summary>
    /// Pantalla anfitriona de pruebas, montada como la monta un programa: maestro PEDIDOS y detalle LINEAS
    /// (enlazado por PEDIDO, una consulta del detalle), con su navegador, el navegador del detalle y la barra de detalle
    /// </summary>
    public class frmPedidos : Form
    {
        /// <summary>
        /// Shared data source: both grids, both data navigators and, through navegadorDatos1, the
        /// detail bar all point at this one instance.
        /// </summary>
        public Datos datos1 = new Datos();
        public NavegadorDatos navegadorDatos1 = new NavegadorDatos();
        public NavegadorDatos navegadorLineas = new NavegadorDatos();
        public NavegadorDetalle navegadorDetalle1 = new NavegadorDetalle();
        public Solapa solapa1 = new Solapa();
        /// <summary>
        /// Both grids are read-only with no new-row line, so rows change only through the entries
        /// and navigators.
        /// </summary>
        public TablaListado tablaPedidos = new TablaListado { AllowUserToAddRows = false, ReadOnly = true };
        public TablaListado tablaLineas = new TablaListado { AllowUserToAddRows = false, ReadOnly = true };
        public Entrada id, nombre, fecha, precio, unidades, bloqueo, idLinea, descripcion, importe;
        public EntradaConsulta pedido;

        /// <summary>
        /// Returns the schema for both tables, with ID indexed in each; LINEAS.PEDIDO is the column
        /// that datos1 matches against PEDIDOS.ID.
        /// </summary>
        public static Tabla[] Tablas()
        {
            Tabla pedidos = new Tabla("PEDIDOS"), lineas = new Tabla("LINEAS");
            pedidos.Campos.AddRange(new[] { Campo("ID", Campo2.Tipo.ENTERO, true), Campo("NOMBRE", Campo2.Tipo.TEXTO), Campo("FECHA", Campo2.Tipo.FECHA),
                Campo("PRECIO", Campo2.Tipo.REAL), Campo("UNIDADES", Campo2.Tipo.ENTERO), Campo("BLOQUEO", Campo2.Tipo.TEXTO) });
            lineas.Campos.AddRange(new[] { Campo("ID", Campo2.Tipo.ENTERO, true), Campo("PEDIDO", Campo2.Tipo.ENTERO), Campo("DESCRIPCION", Campo2.Tipo.TEXTO), Campo("IMPORTE", Campo2.Tipo.REAL) });
            return new[] { pedidos, lineas };
        }

        static Campo2 Campo(string nombre, Campo2.Tipo tipo, bool indice = false)
        {
            // Every field gets size 50 whatever its type.
            return new Campo2 { Nombre = nombre, TipoDato = tipo, Tamano = 50, Indice = indice };
        }

        public frmPedidos()
        {
            TabPage tabPage1 = new TabPage { Name = "tabPage1", Text = "Pedidos" }, tabPage2 = new TabPage { Name = "tabPage2", Text = "Líneas" };
            id = Nueva(tabPage1, 0, "ID", Entrada.TipoDato.ENTERO);
            id._CampoClave = true;
            nombre = Nueva(tabPage1, 1, "NOMBRE", Entrada.TipoDato.TEXTO);
            nombre._Obligatorio = true;
            fecha = Nueva(tabPage1, 2, "FECHA", Entrada.TipoDato.FECHA);
            precio = Nueva(tabPage1, 3, "PRECIO", Entrada.TipoDato.REAL);
            precio._Decimales = 2;
            unidades = Nueva(tabPage1, 4, "UNIDADES", Entrada.TipoDato.ENTERO);
            // UNIDADES stays editable in its entry but gets no grid column.
            unidades._TablaVisible = false;
            bloqueo = Nueva(tabPage1, 5, "BLOQUEO", Entrada.TipoDato.TEXTO);
            // Marks BLOQUEO as the lock field, with "Pedido cerrado" as its lock text.
            bloqueo._EsCampoBloqueo = true;
            bloqueo._TextoBloqueo = "Pedido cerrado";
            idLinea = Nueva(tabPage2, 0, "ID", Entrada.TipoDato.ENTERO, Entrada.Tipo.DETALLE);
            idLinea._CampoClave = true;
            // The detail's link column is an EntradaConsulta over PEDIDOS, flagged as the detail
            // key. Its TabIndex of 1 and x of 100 fill the gap between idLinea (order 0) and
            // descripcion (order 2).
            pedido = new EntradaConsulta { _Columna = "PEDIDO", _Titulo = "PEDIDO", _Consulta = "SELECT ID, NOMBRE FROM PEDIDOS", _NombreTablaLectura = "PEDIDOS",
                _ConectadoDatos = true, _Numerico = true, _TablaVisible = true, _Tipo = EntradaConsulta.Tipo.DETALLE, _EsClaveDetalle = true, TabIndex = 1 };
            pedido.SetBounds(100, 400, 95, 36);
            tabPage2.Controls.Add(pedido);
            descripcion = Nueva(tabPage2, 2, "DESCRIPCION", Entrada.TipoDato.TEXTO, Entrada.Tipo.DETALLE);
            importe = Nueva(tabPage2, 3, "IMPORTE", Entrada.TipoDato.MONEDA, Entrada.Tipo.DETALLE);
            importe._Decimales = 2;

            tablaPedidos._Datos = datos1;
            tablaPedidos.SetBounds(0, 0, 600, 150);
            tablaLineas._Datos = datos1;
            tablaLineas._Tipo = TablaListado.TipoTabla.DETALLE;
            tablaLineas.SetBounds(0, 240, 500, 150);

            navegadorLineas._Datos = datos1;
            navegadorLineas._Tipo = NavegadorDatos.Tipo.DETALLE;
            navegadorLineas.Dock = DockStyle.Bottom;
            // The detail bar drives the master navigator, not navegadorLineas.
            navegadorDetalle1._NavegadorDatos = navegadorDatos1;
            navegadorDetalle1.SetBounds(520, 240, 41, 140);
            tabPage1.Controls.AddRange(new Control[] { tablaPedidos, datos1 });
            tabPage2.Controls.AddRange(new Control[] { tablaLineas, navegadorDetalle1, navegadorLineas });
            solapa1.TabPages.AddRange(new[] { tabPage1, tabPage2 });
            solapa1.Dock = DockStyle.Fill;
            solapa1._Navegador = navegadorDatos1;
            navegadorDatos1._Datos = datos1;
            navegadorDatos1.Dock = DockStyle.Bottom;

            // Master/detail setup: the key ID of PEDIDOS is matched against PEDIDO of LINEAS, and
            // each table is shown in its own grid.
            datos1._Formulario = this;
            datos1._NombreTabla = "PEDIDOS";
            datos1._Tabla = tablaPedidos;
            datos1._Tipo = Datos.Tipo.MAESTRODETALLE;
            datos1._ClaveMaestro = "ID";
            datos1._NombreTablaDetalle = "LINEAS";
            datos1._TablaDetalle = tablaLineas;
            datos1._ClaveDetalle = "PEDIDO";
            // Hidden, but it still sits on tabPage1 with the master grid.
            datos1.Visible = false;

            ClientSize = new System.Drawing.Size(700, 560);
            Controls.Add(solapa1);
            Controls.Add(navegadorDatos1);
            // Loading is deferred to Load so it runs only after every property set above is in
            // place.
            Load += (s, e) => datos1._cargadatos();
        }

        /// <summary>
        /// Lays out an entry by its order: x = orden * 100, and y is 160 for master entries or 400
        /// for detail ones. For example, orden 3 on the master page gives (300, 160), with TabIndex
        /// 3.
        /// </summary>
        static Entrada Nueva(TabPage pagina, int orden, string columna, Entrada.TipoDato tipoDato, Entrada.Tipo tipo = Entrada.Tipo.MAESTRO)
        {
            Entrada entrada = new Entrada { _Columna = columna, _Titulo = columna, _TipoDato = tipoDato, _Tipo = tipo, _TablaVisible = true, TabIndex = orden };
            entrada.SetBounds(orden * 100, tipo == Entrada.Tipo.MAESTRO ? 160 : 400, 95, 36);
            pagina.Controls.Add(entrada);
            return entrada;
        }
    }
}
