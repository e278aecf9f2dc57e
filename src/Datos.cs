/*
 * Binds a host form's Entrada, EntradaConsulta and EntradaCheck inputs, found on the tab pages of
 * its Solapa controls, to a SQLite master table and up to eight detail tables, and writes their
 * values back. _cargadatos builds SELECT text from the inputs, fills one DataSet, links each named
 * detail table to the master through a DataRelation and a chained BindingSource, and binds every
 * input's _Valor one way. The insert, update and delete methods read the inputs rather than the
 * rows, validate them, run commands on the shared connection and then call _cargadatos to rebuild
 * everything. _Formulario, _NombreTabla and the grids must be set and _cargadatos called before
 * navigating or saving, because the connection and the detail sources are created there. Four
 * events let the host run code around loads and saves.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections.Generic;
using System.ComponentModel;
using Controles;
using System.Runtime.InteropServices;

namespace Controles
{
	/// <summary>
	/// The fixed Guid gives this control a stable identity when it is exposed through COM; changing
	/// it gives the type a new identity.
	/// </summary>
	[Guid("2E4CBB01-CE8D-4F89-91F8-7FC549FBACD1")]
	public class Datos:UserControl
	{

		#region "DataSources"

		// Declaración de los eventos que se lanzarán desde aquí
		public event EventHandler __AntesDeGuardar;
		/// <summary>
		/// __AntesDeGuardar is raised at the start of _Actualizar and _Insertar, before validation;
		/// __DespuesDeGuardar follows a save that passed validation in _Actualizar (even when no
		/// row was updated), a successful _Insertar and a successful _InsertarDetalle. The detail
		/// update and both delete methods raise neither.
		/// </summary>
		public event EventHandler __DespuesDeGuardar;
		/// <summary>
		/// Both load events come from _cargadatos: __AntesDeCargar before any query is built,
		/// __DespuesDeCargar after all bindings are in place.
		/// </summary>
		public event EventHandler __AntesDeCargar;
		public event EventHandler __DespuesDeCargar;

		// Rutina del evento AntesDeCargar
		protected virtual void LanzaAntesDeCargar(EventArgs e)
		{
			// Every call site in this class passes null, so handlers must not read from e.
			if (__AntesDeCargar != null)
				__AntesDeCargar(this, e); // Lanza el evento
		}
		
		// Rutina del evento DespuesDeCargar
		protected virtual void LanzaDespuesDeCargar(EventArgs e)
		{
			if (__DespuesDeCargar != null)
				__DespuesDeCargar(this, e); // Lanza el evento
		}
		
		// Rutina del evento AntesDeGuardar
		protected virtual void LanzaAntesDeGuardar(EventArgs e)
		{
			if (__AntesDeGuardar != null)
				__AntesDeGuardar(this, e); // Lanza el evento
		}
		
		// Rutina del evento DespuesDeGuardar
		protected virtual void LanzaDespuesDeGuardar(EventArgs e)
		{
			if (__DespuesDeGuardar != null)
				__DespuesDeGuardar(this, e); // Lanza el evento
		}

    	private List<oColumnaDetalle> columnasDetalle = new List<oColumnaDetalle>();
    	/// <summary>
    	/// Content visibility makes the designer serialize the items of the list into the host's
    	/// generated code instead of assigning a list instance.
    	/// </summary>
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    	public List<oColumnaDetalle> _ColumnasDetalle
        {
            get { return columnasDetalle; }
            set { columnasDetalle = value; }
        }

		#endregion
		
		/// <summary>
		/// The designer creates bindingSource1 and bindingSource2 here; _cargadatos replaces them,
		/// and bindingSource3 to bindingSource9 stay null until a MAESTRODETALLE load.
		/// </summary>
		public Datos()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Only MAESTRODETALLE makes _cargadatos create the detail sources and call CreaDetalle;
		/// with NORMAL just the master table is loaded.
		/// </summary>
		public enum Tipo
		{
			NORMAL=0,
			MAESTRODETALLE=1
		}

		/// <summary>
		/// Set by compruebavariables, which _cargadatos and _ActualizarDetalle call. _Actualizar,
		/// _Insertar, _InsertarDetalle, _nuevo and _nuevodetalle read whatever the last call left,
		/// and include or skip EntradaConsulta and EntradaCheck inputs on that basis.
		/// </summary>
		bool tieneEntradasConsultaMaestro;
		bool tieneEntradasConsultaDetalle;
		bool tieneEntradasCheckMaestro;
		bool tieneEntradasCheckDetalle;

		/// <summary>
		/// Replaced by a new connection on every _cargadatos; the write methods open it around
		/// their commands and close it in finally blocks or catch handlers, so they need a load to
		/// have run first.
		/// </summary>
		SQLiteConnection conexion;
		/// <summary>
		/// maestro fills the master table; detalle is reassigned by each CreaDetalle call, so only
		/// the adapter of the last detail table loaded remains here.
		/// </summary>
		SQLiteDataAdapter maestro;
		SQLiteDataAdapter detalle;
		/// <summary>
		/// Rebuilt from scratch on every load, so rows added with AddNew and never saved are
		/// discarded by the next reload.
		/// </summary>
		DataSet datos;
		Datos.Tipo tipo;
		
		string claveMaestro;
		public Datos.Tipo _Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }
		
		protected BindingSource _Navegacion
        {
            get { return bindingSource1; }
            set { bindingSource1 = value; }
        }
		
		/// <summary>
		/// The getter returns "ID" whatever was set: any other stored value yields "ID", and a
		/// stored "ID" is returned as is. The relations in CreaDetalle and the join in hay_detalles
		/// therefore use the master column ID.
		/// </summary>
		public string _ClaveMaestro
        {
            get {
	            if (claveMaestro!="ID")
	            	return "ID";
	            return claveMaestro; }
            set { claveMaestro = value; }
        }
		
		string consultaOrden;
		/// <summary>
		/// Appended verbatim after the generated SELECT, so it must carry its own ORDER BY or other
		/// clause; null or empty falls back to ordering by the master table's ID ascending.
		/// </summary>
		public string _ConsultaOrden
        {
            get { return consultaOrden; }
            set { consultaOrden = value; }
        }
		
		string claveDetalle;
		/// <summary>
		/// Name of the column in every detail table that holds the master ID; one name serves all
		/// eight detail tables, both in the relations and in hay_detalles.
		/// </summary>
		public string _ClaveDetalle
        {
            get { return claveDetalle; }
            set { claveDetalle = value; }
        }
		
		
		string consulta1;
		public string _Consulta1
        {
            get { return consulta1; }
            set { consulta1 = value; }
        }
		
		string consulta2;
		public string _Consulta2
        {
            get { return consulta2; }
            set { consulta2 = value; }
        }
		
		/// <summary>
		/// The form whose top-level Solapa controls are scanned for inputs. RecorreFormulario and
		/// compruebavariables tolerate null, but the save, load and new-record methods iterate its
		/// Controls directly and need it set.
		/// </summary>
		Form formulario;
		public Form _Formulario
        {
            get { return formulario; }
            set { formulario = value; }
        }
		
		/// <summary>
		/// Receives bindingSource1 as its DataSource on each load, so it shows the same rows and
		/// position as the master inputs.
		/// </summary>
		TablaListado tabla;
		public TablaListado _Tabla
        {
            get { return tabla; }
            set { tabla = value; }
        }
		
		/// <summary>
		/// Detail table names are addressed by index 0 to 7 through DevuelveNombreTablaDetalle,
		/// index 0 being this property; _cargadatos loads a detail table only when its name is
		/// neither null nor empty.
		/// </summary>
		string nombreTablaDetalle;
		public string _NombreTablaDetalle
        {
            get { return nombreTablaDetalle; }
            set { nombreTablaDetalle = value; }
        }
		
		string nombreTablaDetalle2;
		public string _NombreTablaDetalle2
        {
            get { return nombreTablaDetalle2; }
            set { nombreTablaDetalle2 = value; }
        }
		

		
		string nombreTablaDetalle3;
		public string _NombreTablaDetalle3
        {
            get { return nombreTablaDetalle3; }
            set { nombreTablaDetalle3 = value; }
        }
		

		
		string nombreTablaDetalle4;
		public string _NombreTablaDetalle4
        {
            get { return nombreTablaDetalle4; }
            set { nombreTablaDetalle4 = value; }
        }
		

		
		string nombreTablaDetalle5;
		public string _NombreTablaDetalle5
        {
            get { return nombreTablaDetalle5; }
            set { nombreTablaDetalle5 = value; }
        }
		

		
		string nombreTablaDetalle6;
		public string _NombreTablaDetalle6
        {
            get { return nombreTablaDetalle6; }
            set { nombreTablaDetalle6 = value; }
        }
		

		
		string nombreTablaDetalle7;
		public string _NombreTablaDetalle7
        {
            get { return nombreTablaDetalle7; }
            set { nombreTablaDetalle7 = value; }
        }
		

		
		string nombreTablaDetalle8;
		public string _NombreTablaDetalle8
        {
            get { return nombreTablaDetalle8; }
            set { nombreTablaDetalle8 = value; }
        }
		

		
		/// <summary>
		/// CreaDetalle assigns the chained detail source to the grid of the same index, so a grid
		/// must be set for every detail table that has a name.
		/// </summary>
		TablaListado tablaDetalle;
		public TablaListado _TablaDetalle
        {
            get { return tablaDetalle; }
            set { tablaDetalle = value; }
        }
		

		
		TablaListado tablaDetalle2;
		public TablaListado _TablaDetalle2
        {
            get { return tablaDetalle2; }
            set { tablaDetalle2 = value; }
        }
		

		
		TablaListado tablaDetalle3;
		public TablaListado _TablaDetalle3
        {
            get { return tablaDetalle3; }
            set { tablaDetalle3 = value; }
        }
		

		
		TablaListado tablaDetalle4;
		public TablaListado _TablaDetalle4
        {
            get { return tablaDetalle4; }
            set { tablaDetalle4 = value; }
        }
		

		
		TablaListado tablaDetalle5;
		public TablaListado _TablaDetalle5
        {
            get { return tablaDetalle5; }
            set { tablaDetalle5 = value; }
        }
		

		
		TablaListado tablaDetalle6;
		public TablaListado _TablaDetalle6
        {
            get { return tablaDetalle6; }
            set { tablaDetalle6 = value; }
        }
		

		
		TablaListado tablaDetalle7;
		public TablaListado _TablaDetalle7
        {
            get { return tablaDetalle7; }
            set { tablaDetalle7 = value; }
        }
		

		
		TablaListado tablaDetalle8;
		public TablaListado _TablaDetalle8
        {
            get { return tablaDetalle8; }
            set { tablaDetalle8 = value; }
        }
				
		[DescriptionAttribute("Nombre del usuario")]		
		string usuario;
		/// <summary>
		/// Null is replaced by Funciones.CadenaVacia() on first read and stored, so the log calls
		/// that pass _Usuario never receive null.
		/// </summary>
		public string _Usuario
        {
            get {
            	if (usuario==null)
                	usuario=Funciones.CadenaVacia();
            	return usuario; }
            set { usuario = value; }
        }
		
		string nombretabla;
		/// <summary>
		/// Shares its backing field with the DataSet table name used in Fill and in the relations,
		/// and is concatenated into every master statement.
		/// </summary>
		public string _NombreTabla
        {
            get { return nombretabla; }
            set { nombretabla = value; }
        }

		public void _Ultimo()
		{
			bindingSource1.MoveLast();
		}
		
		/// <summary>
		/// All the Detalle navigation methods move bindingSource2 only, the source of detail table
		/// 0; tables 1 to 7 have no navigation of their own here.
		/// </summary>
		public void _UltimoDetalle()
		{
			bindingSource2.MoveLast();
		}		
		
		/// <summary>
		/// Clears every input returned by RecorreFormulario, master and detail alike. Because
		/// _cargadatos sets the bindings to never update their source, the cleared values do not
		/// reach the current row.
		/// </summary>
		public void _LimpiarCampos()
		{
			Entrada oEntrada;
			EntradaCheck oEntradaCheck;
			EntradaConsulta oEntradaConsulta;
			bool encontrado=false;
			foreach (Control c in RecorreFormulario())
			{
				encontrado=false;
				
				if (c.GetType() == typeof(Entrada) )
				{
					encontrado=true;
					oEntrada=(Entrada)c;
					oEntrada._Valor=Funciones.CadenaVacia();
				}
					
				if (!encontrado && c.GetType() == typeof(EntradaConsulta) )
				{
					encontrado=true;
					oEntradaConsulta=(EntradaConsulta)c;
					oEntradaConsulta._Valor=Funciones.CadenaVacia();
				}
				
				if (!encontrado && c.GetType() == typeof(EntradaCheck) )
				{
					encontrado=true;
					oEntradaCheck=(EntradaCheck)c;
					oEntradaCheck._Valor=Funciones.CadenaVacia();
				}

			}

		}
			   		
		// Localiza por ID y navega a esa posición
		public void _NavegaraRegistro(int id)
		{
			try
			{
				// Find throws when the list cannot be searched by an ID property; the error is
				// only logged and the position is left as it was.
				bindingSource1.Position=bindingSource1.Find("ID",id);
			}
			catch (Exception ex)
			{
				Funciones.Log.InsertarError("Datos._NavegaraRegistro", ex.Message);
			}
		}			   		
		
		/// <summary>
		/// Deletes the current master record, identified by the master key input, and, when
		/// hay_detalles reports detail rows, the rows linked to it in the detail tables named by
		/// EntradaConsulta link inputs. Then it reloads and steps back one row.
		/// </summary>
		public void _Borrar()
		{
			int posicion=bindingSource1.Position;
			string columnaDetalle=Funciones.CadenaVacia();
			int contadorDatos=bindingSource1.Count-1;
			string columna=Funciones.CadenaVacia();
			string valor=Funciones.CadenaVacia();
			string valida=Funciones.CadenaVacia();
			Entrada oEntrada;
			Entrada pclave=null;
			// Realiza la acción dependiente del tipo
			foreach (Control c in RecorreFormulario())
			{
				if (c.GetType() == typeof(Entrada) )
				{
					oEntrada=(Entrada)c;
					
					// A lock field holding anything other than empty or "0" blocks the delete: its
					// message is shown and the scan stops at once, so no later input is read.
					if (oEntrada._EsCampoBloqueo == true)
					{
						if (oEntrada._Valor!=Funciones.CadenaVacia() && oEntrada._Valor!="0")
						{
							valida=" ";
							Funciones.Pantalla.MuestraMensaje(oEntrada._TextoBloqueo);
							break;
						}
					}
					
					// The master key input supplies both the WHERE column and its value; pclave is
					// kept to return focus after the reload, so the form needs such an input.
					if (oEntrada._Tipo==Entrada.Tipo.MAESTRO)
					{						
						if (oEntrada._CampoClave==true)
						{
							columna=oEntrada._Columna;
							valor=oEntrada._Valor;
							pclave=oEntrada;
						}
					}
					else if (oEntrada._EsClaveDetalle==true)
					{
						columnaDetalle=oEntrada._Columna;
					}
				}
			}
			
			bool encontrado=false;

			// Only detail table 0 is checked, and only when its grid is set; hay_detalles joins
			// the whole master table with that detail table, so the check is not limited to the
			// current record.
			if (_TablaDetalle!=null)
				encontrado=hay_detalles(0);
			
			if (valida==Funciones.CadenaVacia())
			{
		      	conexion.Open();
				try
				{
			
					// LOG
					if (VariablesGlobales.GuardarLog)
						Funciones.Log.Inserta(_Usuario,_NombreTabla,Funciones.Red.ObtenerIp(),"BORRADO: ID="+valor);
				
					// Table and column names come from control properties and are concatenated
					// into the text; only the key value travels as a parameter, whose name without
					// the @ prefix matches @column.
					SQLiteCommand micomando = new SQLiteCommand("DELETE FROM " + _NombreTabla + " WHERE " + columna + " =@" + columna,conexion);

					SQLiteParameter parametro = new SQLiteParameter();
					parametro.ParameterName = columna;
					parametro.Value = valor;
					micomando.Parameters.Add(parametro);
					micomando.ExecuteNonQuery();
				
					// Reuses micomando and its one parameter: for each EntradaConsulta that is a
					// detail link, the text is changed to delete from that input's detail table
					// where its column equals the master key. Entrada link inputs play no part
					// here, and no detail delete runs when the key value is empty.
					if (encontrado==true)
					{								
						foreach (Control c in RecorreFormulario())
						{
							EntradaConsulta oEntradaConsulta;
							if (c.GetType() == typeof(EntradaConsulta) )
							{
								oEntradaConsulta=(EntradaConsulta)c;
							
								if (oEntradaConsulta._Tipo==EntradaConsulta.Tipo.DETALLE && oEntradaConsulta._EsClaveDetalle==true)
								{
									columnaDetalle=oEntradaConsulta._Columna;
									micomando.CommandText="DELETE FROM " + DevuelveNombreTablaDetalle(oEntradaConsulta._IndiceBarraDetalle) + " WHERE " + columnaDetalle +  "=@"+ columna;
									if (valor!=Funciones.CadenaVacia())
										micomando.ExecuteNonQuery();
								}
							}
						}
					}
				
				}
				finally
				{
					// Each DELETE commits on its own. If one throws, the connection is still
					// closed, but the notice, reload and repositioning below are skipped and the
					// exception leaves the method.
					conexion.Close();
				}
				Notificador notificador = new Notificador();
			    notificador._Mostrar("FenveVan.com", "Registro eliminado");
				_cargadatos();
				// With a single row before the delete the reload has nothing left to show, so the
				// inputs are cleared.
				if (contadorDatos==0)
					_LimpiarCampos();
				
				// contadorDatos is the count minus one taken before the delete, so this skips only
				// a table that had two rows. Example: 5 rows at position 3 ends at position 2
				// after the reload; a delete at position 0 stays at 0.
				if (contadorDatos!=1)
				{
					if (posicion!=0)
				       	bindingSource1.Position = posicion-1;
					else
						bindingSource1.Position=0;
				}
				pclave.Focus();
		    }
		}
		
		/// <summary>
		/// Maps a 0-based index to the eight name properties: 0 is _NombreTablaDetalle, 1 is
		/// _NombreTablaDetalle2, up to 7 for _NombreTablaDetalle8. Any other index returns
		/// Funciones.CadenaVacia(), which callers then concatenate into SQL as the table name.
		/// </summary>
		public string DevuelveNombreTablaDetalle(int Indice)
		{
			string devuelve=Funciones.CadenaVacia();
			
			switch(Indice)
			{
				case 0: devuelve=_NombreTablaDetalle;break;
				case 1: devuelve=_NombreTablaDetalle2;break;
				case 2: devuelve=_NombreTablaDetalle3;break;
				case 3: devuelve=_NombreTablaDetalle4;break;
				case 4: devuelve=_NombreTablaDetalle5;break;
				case 5: devuelve=_NombreTablaDetalle6;break;
				case 6: devuelve=_NombreTablaDetalle7;break;
				case 7: devuelve=_NombreTablaDetalle8;break;
			}
			
			return devuelve;
		}
	
		/// <summary>
		/// Deletes the row of detail table Indice whose key is in that table's key input, then
		/// reloads. Unlike _Borrar, a lock does not stop the scan, so several lock messages can
		/// appear, the lock check is not limited to this table's inputs, and no detail rows of
		/// other tables are touched.
		/// </summary>
		public void _BorrarDetalle(int Indice)
		{
			int posicion=bindingSource1.Position;
			int posiciondetalle=bindingSource2.Position;
			string valorDetalle=Funciones.CadenaVacia();
			int contadorDatos=bindingSource1.Count;
			int contadorDatosDetalle=bindingSource2.Count-1;
			string columna=Funciones.CadenaVacia();
			string valor=Funciones.CadenaVacia();
			
			string valida=Funciones.CadenaVacia();
			Entrada oEntrada;
			foreach (Control c in RecorreFormulario())
			{
				if (c.GetType() == typeof(Entrada) )
				{
					oEntrada=(Entrada)c;
					if (oEntrada._EsCampoBloqueo == true)
					{
						if (oEntrada._Valor!=Funciones.CadenaVacia() && oEntrada._Valor!="0")
						{
							valida=" ";
							Funciones.Pantalla.MuestraMensaje(oEntrada._TextoBloqueo);
						}
					}
					
					if (oEntrada._Tipo==Entrada.Tipo.DETALLE)
					{						
						if (oEntrada._CampoClave==true && oEntrada._IndiceBarraDetalle==Indice)
						{
							columna=oEntrada._Columna;
							valor=oEntrada._Valor;
						}
						
					}
				}
			}

			if (valida==Funciones.CadenaVacia())
			{
		      	conexion.Open();
				try
				{

					// LOG
					if (VariablesGlobales.GuardarLog)
						Funciones.Log.Inserta(_Usuario, DevuelveNombreTablaDetalle(Indice) , Funciones.Red.ObtenerIp(),"BORRADO: ID="+valor);				
				
				
					SQLiteCommand micomando = new SQLiteCommand("DELETE FROM " + DevuelveNombreTablaDetalle(Indice) + " WHERE " + columna + " =@" + columna,conexion);

					SQLiteParameter parametro = new SQLiteParameter();
					parametro.ParameterName = columna;
					parametro.Value=valor;
					micomando.Parameters.Add(parametro);
					micomando.ExecuteNonQuery();
				}
				finally
				{
					conexion.Close();
				}
				Notificador notificador = new Notificador();
			    notificador._Mostrar("FenveVan.com", "Registro eliminado");
				_cargadatos();
				// The counts and position taken before the delete come from bindingSource2, the
				// source of detail table 0, whatever Indice is. With more than one detail row
				// before the delete the position moves back one; with one it stays where the
				// reload left it.
				if (contadorDatosDetalle!=0)
				{
					if (posiciondetalle!=0)
						bindingSource2.Position = posiciondetalle-1;
					else
						bindingSource2.Position=0;
				}
		    }
		}

		// Comprueba si un código exite en una tabla, y si no lo crea. Este mecanismo evita mucho error de sincronización en las relaciones
		// dentro de los detalles
		public void _InsertaClavePrevia(string tabla, string valor)
		{	
			try
			{
				// A result of 0 from Valorar on the ID looked up by ValorCampo is taken to mean
				// the row is missing; then a row holding only that ID is inserted, so a later
				// UPDATE on that key has a row to change.
				if (Funciones.Valoraciones.Valorar(Funciones.Datos.ValorCampo(tabla,"ID",valor,"ID"))==0)
				{
					string consulta;
					// Rehace la consulta
					consulta="INSERT INTO " + tabla + "(ID) VALUES (@ID)";
					Funciones.Datos.EjecutaProceso(consulta, new SQLiteParameter("ID",valor));
				}
			}
			catch (Exception ex)
			{
				// Any failure of the lookup or the bare insert is only logged; _Actualizar then
				// finds no updated row and returns false.
				Funciones.Log.InsertarError("Datos._InsertaClavePrevia",ex.Message);
			}
		}
			
		/// <summary>
		/// Saves the master record as an UPDATE, inserting the bare ID row first if needed. Returns
		/// false when a required field is empty, the record is locked or no row was updated.
		/// </summary>
		public bool _Actualizar()
		{
			
			// The sort is passed to the reload, which applies it to the new master source it
			// creates.
			string tempOrden=bindingSource1.Sort;
			
			bool resultado=false;
			
			// Raised before validation, so a handler can still change input values that are read
			// below; when validation fails the method returns false without raising
			// __DespuesDeGuardar.
			LanzaAntesDeGuardar(null);
			int indice=0;
			
			// Room for at most 50 collected fields; a form with more writable master inputs would
			// index past the end and throw. Entries left null in Tipos mean the value is bound as
			// plain text.
			string[] Campos=new string[50];
			string[] Valores=new string[50];
			string[] Tipos=new string[50];
			
			// It only separates words in the message.
			const string C_ESPACIO=" ";
			string validageneral=Funciones.CadenaVacia();
			string valida=Funciones.CadenaVacia();
			int posicion=bindingSource1.Position;
			int contadorDatos=bindingSource1.Count-1;
			string columnaPrimeraBD=Funciones.CadenaVacia();
			string valorClave=Funciones.CadenaVacia();
			Entrada oEntrada;
			Solapa oSolapa;
			EntradaConsulta oEntradaConsulta;
			EntradaCheck oEntradaCheck;
			// Only Solapa controls placed directly on the form are searched, and only the direct
			// children of their pages.
			foreach (Control c in _Formulario.Controls)
			{
				if (c.GetType() == typeof(Solapa) )
				{
					oSolapa=(Solapa)c;
					foreach (TabPage tp in oSolapa.TabPages)
					{
						// This method checks only that a page name contains "tabPage", without the
						// eight-character rule the other scans apply, so a page named tabPage10 is
						// read here but ignored elsewhere.
						if (tp.Name.IndexOf("tabPage",0)>-1)
						{
						
							foreach (Control c1 in tp.Controls)
							{
								if (c1.GetType() == typeof(Entrada) )
								{
									oEntrada=(Entrada)c1;
		
									if (oEntrada._Tipo==Entrada.Tipo.MAESTRO)
									{
										// Comprueba que no es un registro bloqueado
										if (oEntrada._EsCampoBloqueo == true)
										{
											if (oEntrada._Valor!=Funciones.CadenaVacia() && oEntrada._Valor!="0")
											{
												valida=C_ESPACIO;
												Funciones.Pantalla.MuestraMensaje(oEntrada._TextoBloqueo);
											}
										}
										
									  	// Comprueba que el campo no esté vacío en un caso obligatorio
								      	if ((oEntrada._Obligatorio==true) && (oEntrada._Valor==Funciones.CadenaVacia())) 
								      	{
								      		// Validation keeps scanning after a failure, so every
								      		// failing input shows its own message; validageneral
								      		// ends up holding only the last one, and any non-empty
								      		// value stops the save.
								      		validageneral="El campo" + C_ESPACIO + "'" + oEntrada._Titulo + "' " + "ha de rellenarse";
								      		Funciones.Pantalla.MuestraMensaje(validageneral);
								      	}

										if (oEntrada._CampoClave==true)
										{
											// An empty key takes the next free ID, so the save adds a record
											// instead of overwriting another one.
											if (oEntrada._Valor==Funciones.CadenaVacia())
									        		oEntrada._Valor=_ultimo();
											columnaPrimeraBD=oEntrada._Columna;
											valorClave=oEntrada._Valor;
										}
										else
								      	{
											// Lock fields are read only for the check above and
											// never written, so this update leaves the lock value
											// as stored.
											if (!oEntrada._EsCampoBloqueo)
											{
												Campos[indice]=oEntrada._Columna;
												if (oEntrada._TipoDato==Entrada.TipoDato.REAL || oEntrada._TipoDato==Entrada.TipoDato.MONEDA)
												{
													// Decimal commas become points for storage. The parameter loop
													// turns them back before parsing.
													Valores[indice]=oEntrada._Valor.Replace(",",".");
													Tipos[indice]="R";
												}
												else
												{
													// Cualquier otro se analiza
													bool tratado=false;
													if (oEntrada._TipoDato==Entrada.TipoDato.FECHA)
													{
														// Dates and integers keep their raw text.
														tratado=true;
														Valores[indice]=oEntrada._Valor;
														Tipos[indice]="F";
													}
													
													if (oEntrada._TipoDato==Entrada.TipoDato.ENTERO)
													{
														tratado=true;
														Valores[indice]=oEntrada._Valor;
														Tipos[indice]="E";
													}											
													// Text and other types get no code in Tipos, so the
													// parameter loop binds their text unchanged.
													if (tratado==false)
														Valores[indice]=oEntrada._Valor;
												}
												
												indice++;
											}
										}
									}
								}

								// These blocks depend on the flags from the last
								// compruebavariables call; EntradaConsulta and EntradaCheck values
								// are written as their raw _Valor, with no type conversion.
								if (tieneEntradasConsultaMaestro==true)
								{
									if (c1.GetType() == typeof(EntradaConsulta) )
									{
							      		oEntradaConsulta=(EntradaConsulta)c1;
							      		
							      		if (oEntradaConsulta._Tipo==EntradaConsulta.Tipo.MAESTRO)
										{
									      	// Comprueba que el campo no esté vacío en un caso obligatorio
								      		if ((oEntradaConsulta._Obligatorio==true) && (oEntradaConsulta._Valor==Funciones.CadenaVacia())) 
								      		{
								      			validageneral="El campo" + C_ESPACIO + "'" + oEntradaConsulta._Titulo + "' " + "ha de rellenarse";
								      			Funciones.Pantalla.MuestraMensaje(validageneral);
								      		}
										
											Campos[indice]=oEntradaConsulta._Columna;
											Valores[indice]=oEntradaConsulta._Valor;
											indice++;
							      		}
								    }
								}

								if (tieneEntradasCheckMaestro==true)
								{
									if (c1.GetType() == typeof(EntradaCheck) )
									{
							      		oEntradaCheck=(EntradaCheck)c1;
							      		
							      		if (oEntradaCheck._Tipo==EntradaCheck.Tipo.MAESTRO)
							      		{											
											Campos[indice]=oEntradaCheck._Columna;
											Valores[indice]=oEntradaCheck._Valor;
											indice++;
										}
									}
								}
							}
						}
					}
				}
			}
			
			
			// Both strings stay empty only when no lock field was set and no required input was
			// empty.
			if (validageneral==Funciones.CadenaVacia() && valida ==Funciones.CadenaVacia())
			{
				// Realiza la modificación
				string cad="";
				int a=0;
				// Builds the SET list from the collected names. Example: NOMBRE and PRECIO give
				// "NOMBRE=@NOMBRE,PRECIO=@PRECIO," and the trailing comma is cut below; with no
				// field collected that cut throws, so at least one writable non-key input is
				// needed.
				for(a=0;a<=indice-1;a++) 
		      	{
					cad+=Campos[a]+"=@"+Campos[a] + ",";
		     	}
				cad=cad.Substring(0,cad.Length-1);
				
		      	conexion.Open();
				try
				{
		      			      			
					// LOG
					if (VariablesGlobales.GuardarLog)
						Funciones.Log.Inserta(_Usuario, _NombreTabla, Funciones.Red.ObtenerIp(), "MODIFICACION: ID="+valorClave);				
				
					string consulta=null;
					consulta="UPDATE "+ _NombreTabla + " SET " + cad + " WHERE " + columnaPrimeraBD + " =@ID";
					// Runs before the UPDATE so a new record, whose key came from _ultimo, gets
					// its bare row first and the UPDATE then fills it; for an existing key it
					// inserts nothing.
					_InsertaClavePrevia(_NombreTabla, valorClave);
					SQLiteCommand micomando = new SQLiteCommand(consulta,conexion);
				
					// Proceso de los parámetros
					SQLiteParameter parametro = new SQLiteParameter();
					// The key parameter is named ID whatever the key column is called, matching
					// "@ID" in the WHERE clause; the field parameters use their column names,
					// given without the @ prefix.
					parametro.ParameterName = "ID";
					parametro.Value = valorClave;
					micomando.Parameters.Add(parametro);
				
					for(a=0;a<=indice-1;a++) 
			      	{
						SQLiteParameter parametro1 = new SQLiteParameter();
						parametro1.ParameterName = Campos[a];

						if ((Tipos[a]=="R") || (Tipos[a]=="F") || (Tipos[a]=="E"))
						{
							if (Tipos[a]=="R")
							{
								parametro1.DbType=DbType.Double;
								if (Valores[a]==Funciones.CadenaVacia())
								{
									parametro1.Value = System.Convert.DBNull;
								}
								else
								{
									parametro1.Value = Convert.ToDouble(Valores[a].Replace(".",","));
								}
							}
						
							if (Tipos[a]=="F")
							{
								if (Valores[a]==Funciones.CadenaVacia())
								{
									parametro1.Value=System.Convert.DBNull;
								}
								else
								{
									string fecha=Valores[a];
									// Expects dd/mm/yyyy text: characters 6 to 9 give the year, 3
									// and 4 the month, 0 and 1 the day, joined as yyyy-mm-dd; text
									// shorter than ten characters throws here.
									string fechafinal=fecha.Substring(6,4) + "-" + fecha.Substring(3,2) + "-" + fecha.Substring(0,2);
									parametro1.Value=fechafinal;
								}
							}
						
							if (Tipos[a]=="E")
							{
								// Int64 typing with the raw text as value; an empty integer input
								// becomes NULL here, while _Insertar stores "0" for the same
								// input.
								parametro1.DbType=DbType.Int64;
							
								if (Valores[a]==Funciones.CadenaVacia())
								{
									parametro1.Value=System.Convert.DBNull;
								}
								else
								{
									parametro1.Value=Valores[a];
								}							

							}							
						}
						else
						{
							parametro1.Value = Valores[a];
						}
					      
						micomando.Parameters.Add(parametro1);
			     	}
				
					// With no row updated (the bare key row could not be inserted) nothing was saved.
					resultado=micomando.ExecuteNonQuery()>0;
				
				}
				finally
				{
					conexion.Close();
				}
			    
				// Only an update that changed a row shows the notice and reloads; the reload keeps
				// the sort and puts back the old row index rather than searching for the saved
				// key.
				if (resultado)
				{
					Notificador notificador = new Notificador();
				    notificador._Mostrar("FenveVan.com", "Registro actualizado");
					_cargadatos(tempOrden);
					bindingSource1.Position = posicion;
				}
				
				// Raised after every save that passed validation, including one that updated no
				// row; the return value tells the two apart.
				LanzaDespuesDeGuardar(null);
				
			   	return resultado;
			}
			else
				return false;
		}
		
		/// <summary>
		/// Updates the current row of detail table Indice from the inputs whose _IndiceBarraDetalle
		/// equals Indice, keyed by that table's key input. Unlike _Actualizar it returns nothing,
		/// raises no events and does not insert a missing row first, so a key with no row changes
		/// nothing.
		/// </summary>
		public void _ActualizarDetalle(int Indice)
		{
			int posicion=bindingSource1.Position;
			int posicionDetalle=bindingSource2.Position;
			int indice=0;
			string[] Campos=new string[50];
			string[] Valores=new string[50];
			string[] Tipos=new string[50];
			
			const string C_ESPACIO=" ";
			string validageneral=Funciones.CadenaVacia();
			string valida=Funciones.CadenaVacia();
			string columnaClave=Funciones.CadenaVacia();
			string valorClave=Funciones.CadenaVacia();
			// Refreshes the flags here because this method reads the EntradaConsulta and
			// EntradaCheck inputs of the detail table.
			compruebavariables();
			foreach (Control c in _Formulario.Controls)
			{
				if (c.GetType() == typeof(Solapa) )
				{
					Solapa oSolapa=(Solapa)c;
					EntradaCheck oEntradaCheck;
					EntradaConsulta oEntradaConsulta;
					foreach (TabPage tp in oSolapa.TabPages)
					{
						bool esPestanya=false;
						// Se comprueba que no se trata de las solapas eliminar y de búsqueda de registros, que tienen largo nombre
						if (tp.Name.Length==8)
						{
							if (tp.Name.IndexOf("tabPage",0)>-1)
								esPestanya=true;
						}
						
						if (esPestanya)
						{
							foreach (Control c1 in tp.Controls)
							{
								if (c1.GetType() == typeof(Entrada) )
								{
									
									Entrada oEntrada=(Entrada)c1;
									if (oEntrada._EsCampoBloqueo == true)
									{
										// The lock and required checks test _IndiceBarraDetalle
										// but not _Tipo, so they apply to any Entrada carrying
										// this index; the required message names the column, not
										// the title.
										if (oEntrada._Valor!=Funciones.CadenaVacia() && oEntrada._Valor!="0" && oEntrada._IndiceBarraDetalle==Indice)
										{
											valida=C_ESPACIO;
											Funciones.Pantalla.MuestraMensaje(oEntrada._TextoBloqueo);
										}
									}

									// Comprueba que el campo no esté vacío en un caso obligatorio
									if ((oEntrada._Obligatorio==true) && (oEntrada._Valor==Funciones.CadenaVacia()) && oEntrada._IndiceBarraDetalle==Indice) 
									{
										validageneral="El campo" + C_ESPACIO + "'" + oEntrada._Columna + "' " + "ha de rellenarse";
										Funciones.Pantalla.MuestraMensaje(validageneral);
									}
									
									if (oEntrada._Tipo==Entrada.Tipo.DETALLE)
									{
										if (oEntrada._CampoClave==true)
										{
											if (oEntrada._IndiceBarraDetalle==Indice)
											{
												columnaClave=oEntrada._Columna;
												valorClave=oEntrada._Valor;
											}
										}
										else
							      		{
				          					if (oEntrada._IndiceBarraDetalle==Indice)
				          					{
												Campos[indice]=oEntrada._Columna;
												if (oEntrada._TipoDato==Entrada.TipoDato.REAL || oEntrada._TipoDato==Entrada.TipoDato.MONEDA)
												{
													Valores[indice]=oEntrada._Valor.Replace(",",".");
													Tipos[indice]="R";
												}
												else
												{
													// Cualquier otro se analiza
													bool tratado=false;
													if (oEntrada._TipoDato==Entrada.TipoDato.FECHA)
													{
														tratado=true;
														Valores[indice]=oEntrada._Valor;
														Tipos[indice]="F";
													}
													
													if (oEntrada._TipoDato==Entrada.TipoDato.ENTERO)
													{
														tratado=true;
														Valores[indice]=oEntrada._Valor;
														Tipos[indice]="E";
													}
													
													if (tratado==false)
														Valores[indice]=oEntrada._Valor;
												}
												
												indice++;
											}											
										}
									}
								}
								
								if (tieneEntradasConsultaDetalle && c1.GetType() == typeof(EntradaConsulta) )
								{
									oEntradaConsulta=(EntradaConsulta)c1;
									if (oEntradaConsulta._Tipo==EntradaConsulta.Tipo.DETALLE && oEntradaConsulta._IndiceBarraDetalle==Indice)
							      	{
						      			// Comprueba que el campo no esté vacío en un caso obligatorio
								      	if ((oEntradaConsulta._Obligatorio==true) && (oEntradaConsulta._Valor==Funciones.CadenaVacia())) 
								      	{
								      		validageneral="El campo" + C_ESPACIO + "'" + oEntradaConsulta._Titulo + "' " + "ha de rellenarse";
								      		Funciones.Pantalla.MuestraMensaje(validageneral);
								      	}
							      				      	
										Campos[indice]=oEntradaConsulta._Columna;
										Valores[indice]=oEntradaConsulta._Valor;
										indice++;
							      	}
								}
								
								
								if (tieneEntradasCheckDetalle && c1.GetType() == typeof(EntradaCheck) )
								{
									oEntradaCheck=(EntradaCheck)c1;
									if (oEntradaCheck._Tipo==EntradaCheck.Tipo.DETALLE)
							      	{						      				      	
								      if (oEntradaCheck._IndiceBarraDetalle==Indice)
								      {
											Campos[indice]=oEntradaCheck._Columna;
											Valores[indice]=oEntradaCheck._Valor;
											indice++;
								      }
							      	}
								}
								

							}
						}

					}
				}
			}
			
			if (validageneral==Funciones.CadenaVacia() && valida==Funciones.CadenaVacia())
			{
				// Realiza la modificación
				
	      		conexion.Open();
				try
				{
	      		
					// LOG
					if (VariablesGlobales.GuardarLog)
						Funciones.Log.Inserta(_Usuario, DevuelveNombreTablaDetalle(Indice), Funciones.Red.ObtenerIp(), "MODIFICACION: ID="+valorClave);				

				
				
					string cad=Funciones.CadenaVacia();
					for(int a=0;a<=indice-1;a++) 
			      	{
						cad+=Campos[a]+"=@"+Campos[a] + ",";
			     	}
					cad=cad.Substring(0,cad.Length-1);

				
					// The change is logged a second time here under the master table name, in
					// addition to the entry above under the detail table.
					if (VariablesGlobales.GuardarLog)
						Funciones.Log.Inserta(_Usuario, _NombreTabla, Funciones.Red.ObtenerIp(), "MODIFICACION"+": ID="+valorClave);				

					string consulta="UPDATE " + DevuelveNombreTablaDetalle(Indice) + " SET " + cad + " WHERE " + columnaClave + " =@ID";
					SQLiteCommand micomando = new SQLiteCommand(consulta,conexion);

					// Proceso de los parámetros
					SQLiteParameter parametro = new SQLiteParameter();
					parametro.ParameterName = "ID";
					parametro.Value = valorClave;
					micomando.Parameters.Add(parametro);
				
					for(int a=0;a<=indice-1;a++) 
			      	{
						SQLiteParameter parametro1 = new SQLiteParameter();
						parametro1.ParameterName = Campos[a];

						if ((Tipos[a]=="R") || (Tipos[a]=="F") || (Tipos[a]=="E"))
						{
							if (Tipos[a]=="R")
							{
								parametro1.DbType=DbType.Double;
								if (Valores[a]==Funciones.CadenaVacia())
								{
									parametro1.Value = System.Convert.DBNull;
								}
								else
								{
									// Unlike the master update, the value is parsed with
									// Convert.ToDecimal, again under the current culture, and
									// bound with a Double type.
									parametro1.Value = Convert.ToDecimal(Valores[a].Replace(".",","));
								}
							}
						
							if (Tipos[a]=="F")
							{
								// Typed as Date but given the yyyy-mm-dd text built below.
								parametro1.DbType=DbType.Date;
								if (Valores[a]==Funciones.CadenaVacia())
								{
									parametro1.Value=System.Convert.DBNull;
								}
								else
								{
									string fecha=Valores[a];
									string fechafinal=fecha.Substring(6,4) + "-" + fecha.Substring(3,2) + "-" + fecha.Substring(0,2);
									parametro1.Value=fechafinal;
								}
							}
						
							if (Tipos[a]=="E")
							{
								parametro1.DbType=DbType.Int64;
							
								if (Valores[a]==Funciones.CadenaVacia())
								{
									parametro1.Value=System.Convert.DBNull;
								}
								else
								{
									parametro1.Value=Valores[a];
								}							
							
							}
						
						}
						else
						{
						   	parametro1.Value = Valores[a];
						}
					      
						micomando.Parameters.Add(parametro1);
			     	}
					micomando.ExecuteNonQuery();
				}
				finally
				{
					conexion.Close();
				}
				Notificador notificador = new Notificador();
			    notificador._Mostrar("FenveVan.com", "Registro actualizado");
				// Positions are restored by index after the reload; only bindingSource2 is
				// restored among the detail sources, so other detail tables show whatever row
				// their chained source selects.
				_cargadatos();
				bindingSource1.Position = posicion;
				bindingSource2.Position=posicionDetalle;
			}
		}
		
		/// <summary>
		/// Inserts a new master row from every master Entrada, including the key and lock fields,
		/// plus the master EntradaConsulta and EntradaCheck inputs when the flags allow. Returns
		/// false on failed validation or on any exception in the insert block, which is logged
		/// rather than thrown.
		/// </summary>
		public bool _Insertar()
		{
			bool resultado=true;
			int indice=0;
			string[] campos=new string[50];
			string[] valores=new string[50];
			string[] Tipos=new string[50];
			string valida=Funciones.CadenaVacia();
			string validageneral=Funciones.CadenaVacia();
			LanzaAntesDeGuardar(null);
			
			const string C_ESPACIO=" ";
			
			Solapa oSolapa;
			Entrada oEntrada;
			EntradaConsulta oEntradaConsulta;
			EntradaCheck oEntradaCheck;
			foreach (Control c in _Formulario.Controls)
			{
				if (c.GetType() == typeof(Solapa) )
				{
					oSolapa=(Solapa)c;
					
					foreach (TabPage tp in oSolapa.TabPages)
					{
						// Se comprueba que no se trata de las solapas eliminar y de búsqueda de registros, que tienen largo nombre
						if (tp.Name.Length==8)
						{
							bool esPestanya=false;
							if (tp.Name.IndexOf("tabPage",0)>-1)
								esPestanya=true;
							
							if (esPestanya)
							{						
								foreach (Control c1 in tp.Controls)
								{
									if (c1.GetType() == typeof(Entrada) )
									{
										oEntrada=(Entrada)c1;
										
										if (oEntrada._EsCampoBloqueo == true && oEntrada._Tipo==Entrada.Tipo.MAESTRO)
										{
											if (oEntrada._Valor!=Funciones.CadenaVacia() && oEntrada._Valor!="0")
											{
												valida=C_ESPACIO;
												Funciones.Pantalla.MuestraMensaje(oEntrada._TextoBloqueo);
											}
										}
										
									  	// Comprueba que el campo no esté vacío en un caso obligatorio
							      		if ((oEntrada._Obligatorio==true) && (oEntrada._Valor==Funciones.CadenaVacia()) && oEntrada._Tipo==Entrada.Tipo.MAESTRO) 
							      		{
							    			validageneral="El campo" + C_ESPACIO + "'" + oEntrada._Columna + "' " + "ha de rellenarse";
							      			Funciones.Pantalla.MuestraMensaje(validageneral);
							      		}
							
										if (oEntrada._Tipo==Entrada.Tipo.MAESTRO)
										{								
											// The key is included as a column, so its value, as
											// set by _nuevo through _ultimo or typed in, becomes
											// the new row's ID.
											campos[indice]=oEntrada._Columna;
											
											if (oEntrada._TipoDato==Entrada.TipoDato.REAL || oEntrada._TipoDato==Entrada.TipoDato.MONEDA)
											{
												// REAL and MONEDA values keep the point form and are
												// bound as text below, not parsed into numbers as in
												// the update paths.
												valores[indice]=oEntrada._Valor.Replace(",",".");
												Tipos[indice]="R";
											}
											else if( oEntrada._TipoDato==Entrada.TipoDato.FECHA)
											{
												valores[indice]=oEntrada._Valor;
												Tipos[indice]="F";
											}
											else
											{
												// Comprueba aquí si no hay dato y el campo es entero, introduce 0
												bool esCero = false;
												if ((oEntrada._TipoDato == Entrada.TipoDato.ENTERO) && (oEntrada._Valor == Funciones.CadenaVacia()))
												{
													esCero = true;
												}

												// An empty integer input is stored as "0" here,
												// whereas the update paths store NULL.
												if (esCero)
													valores[indice]="0";
												else										
											  		valores[indice]=oEntrada._Valor;
											}									
									        	indice++;
										}
									}
									
									if (tieneEntradasConsultaMaestro && c1.GetType() == typeof(EntradaConsulta))
									{
										oEntradaConsulta=(EntradaConsulta)c1;
										
										if (oEntradaConsulta._Tipo==EntradaConsulta.Tipo.MAESTRO)
							      		{
											// Comprueba que el campo no esté vacío en un caso obligatorio
						      				if ((oEntradaConsulta._Obligatorio==true) && (oEntradaConsulta._Valor==Funciones.CadenaVacia())) 
						      				{
						      					validageneral="El campo" + C_ESPACIO + "'" + oEntradaConsulta._Titulo + "' " + "ha de rellenarse";
						      					Funciones.Pantalla.MuestraMensaje(validageneral);
						      				}
											campos[indice]=oEntradaConsulta._Columna;
											valores[indice]=oEntradaConsulta._Valor;
									        	indice++;
							      		}
							      	}
								
									if (tieneEntradasCheckMaestro && c1.GetType() == typeof(EntradaCheck))
									{
										oEntradaCheck=(EntradaCheck)c1;
										
										if (oEntradaCheck._Tipo==EntradaCheck.Tipo.MAESTRO)
							      		{
											campos[indice]=oEntradaCheck._Columna;
											valores[indice]=oEntradaCheck._Valor;
									        	indice++;
							      		}
							      	}
								}
							}
						}
					}
				}
			}
			 
			if (validageneral==Funciones.CadenaVacia() && valida==Funciones.CadenaVacia())
			{	      			
				conexion.Open();
				try
				{
			
					// LOG
					if (VariablesGlobales.GuardarLog)
						Funciones.Log.Inserta(_Usuario, _NombreTabla, Funciones.Red.ObtenerIp(), "INSERCION");				

					string a1="(";
					string b1="(";

					// PROCESAR QUERY

					for(int a=0;a<=indice-1;a++) 
			      	{
						a1+=campos[a] + ",";
		      			b1+="@" + campos[a] + ",";				
					}
				
				
				
					a1=a1.Substring(0,a1.Length-1);
					a1+=")";
				
					b1=b1.Substring(0,b1.Length-1);
					b1+=")";

					// Example: inputs NOMBRE and PRECIO on a table T produce "INSERT INTO
					// T(NOMBRE,PRECIO) VALUES(@NOMBRE,@PRECIO)".
					string consulta="INSERT INTO " + _NombreTabla + a1 + " VALUES" + b1 ;
				
					SQLiteCommand micomando = new SQLiteCommand(consulta,conexion);
					for(int a=0;a<=indice-1;a++) 
			      	{
						SQLiteParameter parametro = new SQLiteParameter();
					
						if (Tipos[a]=="F")
						{
							if (valores[a] != Funciones.CadenaVacia())
							{
								parametro.ParameterName = campos[a];
								string fecha=valores[a];
								string fechafinal=fecha.Substring(6,4) + "-" + fecha.Substring(3,2) + "-" + fecha.Substring(0,2);
								parametro.Value = fechafinal;
							}
							else
							{
								parametro.ParameterName = campos[a];
								parametro.Value = System.Convert.DBNull;
							}
						}

						else
						{
							parametro.ParameterName = campos[a];
							parametro.Value = valores[a];
						}
					
					
						micomando.Parameters.Add(parametro);
			     	}
					micomando.ExecuteNonQuery();
					
					// The connection is closed here on success and in the catch on failure. The
					// notice, reload, positioning and event all run inside the try, so an
					// exception thrown by a __DespuesDeGuardar handler makes the method return
					// false although the row is stored.
					conexion.Close();
					Notificador notificador = new Notificador();
			   		notificador._Mostrar("FenveVan.com", "Registro insertado");
					_cargadatos();
					// Moves to the last row, which is the new record under the default ORDER BY ID
					// ASC; a custom _ConsultaOrden can place it elsewhere.
					bindingSource1.Position=bindingSource1.Count-1;
					LanzaDespuesDeGuardar(null);
				}
				catch (Exception ex)
				{
					conexion.Close();
					Funciones.Log.InsertarError("Datos._Insertar",ex.Message);
					resultado=false;
				}
				
				return resultado;
		  	}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Inserts a row into detail table Indice from the inputs carrying that index, including
		/// its key and the link column that _nuevodetalle filled with the master key. It raises
		/// __DespuesDeGuardar but not __AntesDeGuardar, uses the flags from the last load, and lets
		/// exceptions escape once the connection is closed.
		/// </summary>
		public void _InsertarDetalle(int Indice)
		{
			string valida=Funciones.CadenaVacia();
			int indice=0;
			string[] campos=new string[50];
			string[] valores=new string[50];
			string[] Tipos=new string[50];
			string validageneral=Funciones.CadenaVacia();

			const string C_ESPACIO=" ";
			
			foreach (Control c in _Formulario.Controls)
			{
				if (c.GetType() == typeof(Solapa) )
				{
					Solapa oSolapa=(Solapa)c;
					EntradaCheck oEntradaCheck;
					EntradaConsulta oEntradaConsulta;
					foreach (TabPage tp in oSolapa.TabPages)
					{
						bool esPestanya=false;
						// Se comprueba que no se trata de las solapas eliminar y de búsqueda de registros, que tienen largo nombre
						if (tp.Name.Length==8)
						{
							if (tp.Name.IndexOf("tabPage",0)>-1)
								esPestanya=true;
						}
						
						if (esPestanya)
						{
							foreach (Control c1 in tp.Controls)
							{
								if (c1.GetType() == typeof(Entrada) )
								{
									Entrada oEntrada=(Entrada)c1;
									
									// Lock and required checks here apply only to detail Entradas
									// of this index, unlike _ActualizarDetalle.
									if (oEntrada._Tipo==Entrada.Tipo.DETALLE && oEntrada._IndiceBarraDetalle==Indice)
									{
										if (oEntrada._EsCampoBloqueo == true)
										{
											if (oEntrada._Valor!=Funciones.CadenaVacia() && oEntrada._Valor!="0")
											{
												valida=C_ESPACIO;
												Funciones.Pantalla.MuestraMensaje(oEntrada._TextoBloqueo);
											}
										}
								      										
										// Comprueba que el campo no esté vacío en un caso obligatorio
							      		if ((oEntrada._Obligatorio==true) && (oEntrada._Valor==Funciones.CadenaVacia())) 
							      		{
							      			validageneral="El campo" + C_ESPACIO + "'" + oEntrada._Columna + "' " + "ha de rellenarse";
							      			Funciones.Pantalla.MuestraMensaje(validageneral);
							      		}										

										// As in _Insertar, REAL and MONEDA values are bound as
										// point-form text and an empty integer becomes "0".
										campos[indice]=oEntrada._Columna;
										if (oEntrada._TipoDato==Entrada.TipoDato.REAL || oEntrada._TipoDato==Entrada.TipoDato.MONEDA)
										{
											valores[indice]=oEntrada._Valor.Replace(",",".");
											Tipos[indice]="R";
										}
										else if (oEntrada._TipoDato==Entrada.TipoDato.FECHA)
										{
											valores[indice]=oEntrada._Valor;
											Tipos[indice]="F";
										}
										else
										{
											bool esCero=false;
											
											// Comprueba aquí si no hay dato y el campo es entero, introduce 0
											if ((oEntrada._TipoDato==Entrada.TipoDato.ENTERO) && (oEntrada._Valor==Funciones.CadenaVacia()))
											{
												esCero=true;
											}
											
											if (esCero)
												valores[indice]="0";
											else										
										  		valores[indice]=oEntrada._Valor;
										}									
							        	indice++;


									}									
									
								}
								
								
								if (tieneEntradasConsultaDetalle && c1.GetType() == typeof(EntradaConsulta) )
								{
									oEntradaConsulta=(EntradaConsulta)c1;
									if (oEntradaConsulta._Tipo==EntradaConsulta.Tipo.DETALLE && oEntradaConsulta._IndiceBarraDetalle==Indice)
							      	{
						      			// Comprueba que el campo no esté vacío en un caso obligatorio
								      	if ((oEntradaConsulta._Obligatorio==true) && (oEntradaConsulta._Valor==Funciones.CadenaVacia())) 
								      	{
								      		validageneral="El campo" + C_ESPACIO + "'" + oEntradaConsulta._Titulo + "' " + "ha de rellenarse";
								      		Funciones.Pantalla.MuestraMensaje(validageneral);
								      	}
							      				      	
								      	campos[indice]=oEntradaConsulta._Columna;
								      	valores[indice]=oEntradaConsulta._Valor;
								      	indice++;
								      
							      	}
							      	
								}
								
								
								if (tieneEntradasCheckDetalle && c1.GetType() == typeof(EntradaCheck) )
								{
									oEntradaCheck=(EntradaCheck)c1;
									if (oEntradaCheck._Tipo==EntradaCheck.Tipo.DETALLE && oEntradaCheck._IndiceBarraDetalle==Indice)
							      	{
								      	campos[indice]=oEntradaCheck._Columna;
								      	valores[indice]=oEntradaCheck._Valor;
								      	indice++;
							      	}
							      	
								}
								
								
							}
						}
					}
				}
			}
			
			if (validageneral==Funciones.CadenaVacia() && valida ==Funciones.CadenaVacia())
			{
				conexion.Open();
				try
				{
							

					// LOG
					if (VariablesGlobales.GuardarLog)
						Funciones.Log.Inserta(_Usuario, DevuelveNombreTablaDetalle(Indice), Funciones.Red.ObtenerIp(), "INSERCION");				

					string a1="(";
					string b1="(";

					for(int a=0;a<=indice-1;a++) 
			      	{
						a1+=campos[a] + ",";
		      			b1+="@" + campos[a] + ",";				
					}
				
				
					a1=a1.Substring(0,a1.Length-1);
					a1+=")";
				
					b1=b1.Substring(0,b1.Length-1);
					b1+=")";

					string consulta="INSERT INTO " + DevuelveNombreTablaDetalle(Indice) + a1 + " VALUES" + b1 ;
				
					SQLiteCommand micomando = new SQLiteCommand(consulta,conexion);
					for(int a=0;a<=indice-1;a++) 
			      	{
						SQLiteParameter parametro = new SQLiteParameter();
					
						if (Tipos[a]=="F")
						{
							if (valores[a] != Funciones.CadenaVacia())
							{
								parametro.ParameterName = campos[a];
								string fecha=valores[a];
								string fechafinal=fecha.Substring(6,4) + "-" + fecha.Substring(3,2) + "-" + fecha.Substring(0,2);
								parametro.Value = fechafinal;
							}
							else
							{
								parametro.ParameterName = campos[a];
								parametro.Value = System.Convert.DBNull;
							}
						}
						else
						{
					    	parametro.ParameterName = campos[a];
							parametro.Value = valores[a];
						}
					
					
						micomando.Parameters.Add(parametro);
			     	}
					micomando.ExecuteNonQuery();
				}
				finally
				{
					conexion.Close();
				}
				Notificador notificador = new Notificador();
			    notificador._Mostrar("FenveVan.com", "Registro insertado");
				// The reload leaves bindingSource2 on its last row, which shows the new detail
				// when it sorts last; no position is restored here.
				_cargadatos();
				LanzaDespuesDeGuardar(null);
		  	}

		}
		
		public void _Primero()
		{
			bindingSource1.MoveFirst();
		}
		
		public void _PrimeroDetalle()
		{
			bindingSource2.MoveFirst();
		}
		
		public void _Anterior()
		{
			bindingSource1.MovePrevious();
		}
		
		public void _Busca(int codigo)
		{
			// Same lookup as _NavegaraRegistro but without the catch, so a failing Find reaches
			// the caller.
			bindingSource1.Position=bindingSource1.Find("ID",codigo);
		}
		
		public void _AnteriorDetalle()
		{
			bindingSource2.MovePrevious();
		}		
		
		public void _Siguiente()
		{
			bindingSource1.MoveNext();
		}
		
		public void _SiguienteDetalle()
		{
			bindingSource2.MoveNext();
		}					
						
		
		/// <summary>
		/// Builds the master SELECT: one table-qualified column per master input, plus for each
		/// master EntradaConsulta a display column from a LEFT JOINed lookup table whose name is
		/// cut out of the input's own _Consulta text. Columns are ordered by TabIndex and the joins
		/// follow the FROM clause in form order.
		/// </summary>
		public string _devuelveConsulta1()
		{
			int posicion=0;
			int contadorTablas=0;
			string Auxiliar1=Funciones.CadenaVacia();
			string _consulta1=Funciones.CadenaVacia();
			_consulta1="SELECT ";
			List<Controles.Objetos.campoFormulario> campos=new List<Controles.Objetos.campoFormulario>();
			List<string> joins=new List<string>();
			// FORMATO EN FORMULARIO: CREA INSTRUCCION PARA ENVIAR A LA BASE DE DATOS Y RECOGER LOS DATOS DE ELLA
			
			Entrada oEntrada;
			EntradaCheck oEntradaCheck;
			bool encontrado=false;
			foreach (Control c in RecorreFormulario())
			{
				encontrado=false;
				if (c.GetType() == typeof(Entrada) )
				{
					encontrado=true;
					oEntrada=(Entrada)c;

					if (oEntrada._Tipo==Entrada.Tipo.MAESTRO)
					{
						campos.Add(new Controles.Objetos.campoFormulario(oEntrada.TabIndex,_NombreTabla + "." + oEntrada._Columna));
					}
				}
				
				
				if (!encontrado && c.GetType() == typeof(EntradaConsulta) )
				{
					encontrado=true;
					EntradaConsulta oEntradaConsulta;
					oEntradaConsulta=(EntradaConsulta)c;

					if (oEntradaConsulta._Tipo==EntradaConsulta.Tipo.MAESTRO)
					{
						campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,_NombreTabla + "." + oEntradaConsulta._Columna));
						// Looks for the input's column name inside its lookup query; where it is
						// found, the text from there to the end is taken as the join table.
						posicion=oEntradaConsulta._Consulta.IndexOf(oEntradaConsulta._Columna);
						
						// Comprueba que se ha encontrado la palabra ID
						
						bool encuentraId=false;
						// Alias mode: when the column name is absent but _NombreTablaLectura is
						// set, the tail starts at that table name instead and the join gets a
						// letter alias, so one lookup table can be joined more than once.
						if (posicion==-1)
						{
						
							if (oEntradaConsulta._NombreTablaLectura!=Funciones.CadenaVacia())
							{
								if (oEntradaConsulta._NombreTablaLectura!=null)
								{
									encuentraId=true;
									contadorTablas++;
									posicion=oEntradaConsulta._Consulta.IndexOf(oEntradaConsulta._NombreTablaLectura);
								}
							}
						}
						
						Auxiliar1=Funciones.CadenaVacia();
						
						// Here a null _NombreTablaLectura leaves Auxiliar1 empty, unlike the
						// detail builder, which then takes the tail of the query.
						if (oEntradaConsulta._NombreTablaLectura!=null)
						{
							if (oEntradaConsulta._NombreTablaLectura.Trim().Length>0)
							{
								// Read tables starting with AUX get the AUXTIPO prefix. Example:
								// _NombreTablaLectura AUXCOLOR, _Consulta "SELECT * FROM AUXCOLOR"
								// and column COLOR give the tail COLOR, then AUXCOLOR, which lacks
								// TIPO at positions 3 to 6 and becomes AUXTIPOCOLOR. Replace acts
								// on every AUX in the tail, and a tail under four characters makes
								// Substring(3,4) throw.
								if (Funciones.AMayusculas(oEntradaConsulta._NombreTablaLectura).Substring(0,3)=="AUX")
								{
									Auxiliar1="AUX"+oEntradaConsulta._Consulta.Substring(posicion,oEntradaConsulta._Consulta.Length-posicion);
									Auxiliar1=Funciones.AMayusculas(Auxiliar1);
									if (Auxiliar1.Substring(3,4)!="TIPO")
										Auxiliar1=Auxiliar1.Replace("AUX","AUXTIPO");
								}
								else
									Auxiliar1=oEntradaConsulta._Consulta.Substring(posicion,oEntradaConsulta._Consulta.Length-posicion);
							}
							else
								Auxiliar1=oEntradaConsulta._Consulta.Substring(posicion,oEntradaConsulta._Consulta.Length-posicion);
						}
						
						
						

						// contadorTablas counts alias-mode inputs across the whole form: the first
						// gets alias A and A.NOMBRE, the second B, up to J for the tenth; an
						// eleventh gets no display column and no join.
						if (encuentraId)
						{
							// Se incluye la tabla para las múltiples tablas derivadas
							if (contadorTablas==1)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"A.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " A ON A.ID=" + _NombreTabla+"."+oEntradaConsulta._Columna);
							}
							
							if (contadorTablas==2)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"B.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " B ON B.ID=" + _NombreTabla+"."+oEntradaConsulta._Columna);
							}
							
							if (contadorTablas==3)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"C.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " C ON C.ID=" + _NombreTabla+"."+oEntradaConsulta._Columna);							
							}
							
							if (contadorTablas==4)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"D.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " D ON D.ID=" + _NombreTabla+"."+oEntradaConsulta._Columna);							
							}							

							if (contadorTablas==5)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"E.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " E ON E.ID=" + _NombreTabla+"."+oEntradaConsulta._Columna);							
							}

							if (contadorTablas==6)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"F.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " F ON F.ID=" + _NombreTabla+"."+oEntradaConsulta._Columna);							
							}

							if (contadorTablas==7)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"G.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " G ON G.ID=" + _NombreTabla+"."+oEntradaConsulta._Columna);							
							}

							if (contadorTablas==8)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"H.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " H ON H.ID=" + _NombreTabla+"."+oEntradaConsulta._Columna);							
							}

							if (contadorTablas==9)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"I.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " I ON I.ID=" + _NombreTabla+"."+oEntradaConsulta._Columna);							
							}

							if (contadorTablas==10)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"J.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " J ON J.ID=" + _NombreTabla+"."+oEntradaConsulta._Columna);							
							}
							
						}
						
						// Without an alias the join uses the table name itself and shows
						// _CampoAVisualizar when it is non-empty, else NOMBRE. Example:
						// AUXTIPOCOLOR, column COLOR and master T give " LEFT JOIN AUXTIPOCOLOR ON
						// AUXTIPOCOLOR.ID=T.COLOR".
						if (!encuentraId)
						{
							// Introduce campo personalizado
							if (oEntradaConsulta._CampoAVisualizar!=null)
							{
								if (Funciones.AMayusculas(oEntradaConsulta._CampoAVisualizar).Length>0)
									campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,Auxiliar1+"."+Funciones.AMayusculas(oEntradaConsulta._CampoAVisualizar)));
								else
									campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,Auxiliar1+".NOMBRE"));
							}
							else
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,Auxiliar1+".NOMBRE"));
							
							joins.Add(" LEFT JOIN " + Auxiliar1 + " ON " + Auxiliar1+ ".ID=" + _NombreTabla+"."+oEntradaConsulta._Columna);
						}
						
					}
				}

				if (!encontrado && c.GetType() == typeof(EntradaCheck) )
				{
					encontrado=true;
					oEntradaCheck=(EntradaCheck)c;
					
					if (oEntradaCheck._Tipo==EntradaCheck.Tipo.MAESTRO)
					{
						campos.Add(new Controles.Objetos.campoFormulario(oEntradaCheck.TabIndex,_NombreTabla + "." + oEntradaCheck._Columna));
					}
				}				
				

			}
			
			// Each entry carries its input's TabIndex and the list is sorted with
			// ordenarPorCodigo; List.Sort is not stable, so a key column and its display column,
			// which share a TabIndex, can appear in either order.
			campos.Sort(new System.Comparison<Controles.Objetos.campoFormulario>(Controles.Objetos.campoFormulario.ordenarPorCodigo));
			
			foreach (Controles.Objetos.campoFormulario campo in campos)
			{
				_consulta1=_consulta1 + campo.Columna + ",";
			}
			
			// Drops the trailing comma; then the FROM clause and the joins are appended in the
			// order the inputs were met.
			_consulta1=_consulta1.Substring(0,_consulta1.Length-1);
			
			_consulta1=_consulta1 + " FROM " + _NombreTabla;

			foreach (string joinelem in joins)
			{
				_consulta1+=joinelem;
			}
			
			return _consulta1;
		}

		/// <summary>
		/// Same construction as _devuelveConsulta1 for detail table IndiceBarraDetalle, restricted
		/// to detail inputs with that index and qualified with the detail table name.
		/// </summary>
		public string _devuelveConsultaDetalle(int IndiceBarraDetalle)
		{
			int posicion=0;
			int contadorTablas=0;
			string Auxiliar1=Funciones.CadenaVacia();
			string _consulta=Funciones.CadenaVacia();
			_consulta="SELECT ";
			List<Controles.Objetos.campoFormulario> campos=new List<Controles.Objetos.campoFormulario>();
			List<string> joins=new List<string>();
			// FORMATO EN FORMULARIO: CREA INSTRUCCION PARA ENVIAR A LA BASE DE DATOS Y RECOGER LOS DATOS DE ELLA
			
			Entrada oEntrada;

			foreach (Control c in RecorreFormulario())
			{
				if (c.GetType() == typeof(Entrada) )
				{
					oEntrada=(Entrada)c;

					if (oEntrada._Tipo==Entrada.Tipo.DETALLE && oEntrada._IndiceBarraDetalle==IndiceBarraDetalle)
					{
						campos.Add(new Controles.Objetos.campoFormulario(oEntrada.TabIndex,DevuelveNombreTablaDetalle(IndiceBarraDetalle) + "."+oEntrada._Columna));
					}
				}
				
				
				if (c.GetType() == typeof(EntradaConsulta) )
				{
					EntradaConsulta oEntradaConsulta;
					oEntradaConsulta=(EntradaConsulta)c;

					if (oEntradaConsulta._Tipo==EntradaConsulta.Tipo.DETALLE && oEntradaConsulta._IndiceBarraDetalle==IndiceBarraDetalle)
					{
						campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,DevuelveNombreTablaDetalle(IndiceBarraDetalle) + "."+oEntradaConsulta._Columna));
						posicion=oEntradaConsulta._Consulta.IndexOf(oEntradaConsulta._Columna);

						// Comprueba que se ha encontrado la palabra ID
						bool encuentraId=false;
						if (posicion==-1)
						{
						
							if (oEntradaConsulta._NombreTablaLectura!=Funciones.CadenaVacia())
							{
								if (oEntradaConsulta._NombreTablaLectura!=null)
								{
									encuentraId=true;
									contadorTablas++;
									posicion=oEntradaConsulta._Consulta.IndexOf(oEntradaConsulta._NombreTablaLectura);
								}
							}
						}
						
						Auxiliar1=Funciones.CadenaVacia();
						
						// With no read table name the join table is taken from the query text.
						if (oEntradaConsulta._NombreTablaLectura!=null && oEntradaConsulta._NombreTablaLectura.Trim().Length>0)
						{
							if (Funciones.AMayusculas(oEntradaConsulta._NombreTablaLectura).Substring(0,3)=="AUX")
							{
								Auxiliar1="AUX"+oEntradaConsulta._Consulta.Substring(posicion,oEntradaConsulta._Consulta.Length-posicion);
								Auxiliar1=Funciones.AMayusculas(Auxiliar1);
								if (Auxiliar1.Substring(3,4)!="TIPO")
									Auxiliar1=Auxiliar1.Replace("AUX","AUXTIPO");
							}
							else
								Auxiliar1=oEntradaConsulta._Consulta.Substring(posicion,oEntradaConsulta._Consulta.Length-posicion);
						}
						else
							Auxiliar1=oEntradaConsulta._Consulta.Substring(posicion,oEntradaConsulta._Consulta.Length-posicion);

						// Only four aliases, A to D, exist here; a fifth alias-mode input adds no
						// display column and no join.
						if (encuentraId)
						{
							if (contadorTablas==1)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"A.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " A ON A.ID=" + DevuelveNombreTablaDetalle(IndiceBarraDetalle)+"."+oEntradaConsulta._Columna);
							}
							
							if (contadorTablas==2)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"B.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " B ON B.ID=" + DevuelveNombreTablaDetalle(IndiceBarraDetalle)+"."+oEntradaConsulta._Columna);
							}
							
							if (contadorTablas==3)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"C.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " C ON C.ID=" + DevuelveNombreTablaDetalle(IndiceBarraDetalle)+"."+oEntradaConsulta._Columna);							
							}
							
							if (contadorTablas==4)
							{
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,"D.NOMBRE"));
								joins.Add(" LEFT JOIN " + Auxiliar1+ " D ON D.ID=" + DevuelveNombreTablaDetalle(IndiceBarraDetalle)+"."+oEntradaConsulta._Columna);							
							}							
						}
						
						if (!encuentraId)
						{
							
							if (oEntradaConsulta._CampoAVisualizar!=null)
							{
								if (Funciones.AMayusculas(oEntradaConsulta._CampoAVisualizar).Length>0)
									campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,Auxiliar1+"."+Funciones.AMayusculas(oEntradaConsulta._CampoAVisualizar)));
								else
									campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,Auxiliar1+".NOMBRE"));								
							}
							else
								campos.Add(new Controles.Objetos.campoFormulario(oEntradaConsulta.TabIndex,Auxiliar1+".NOMBRE"));
							
							joins.Add(" LEFT JOIN " + Auxiliar1 + " ON " + Auxiliar1+ ".ID=" + DevuelveNombreTablaDetalle(IndiceBarraDetalle)+"."+oEntradaConsulta._Columna);
						}
					}
				}
				
				if (c.GetType() == typeof(EntradaCheck) )
				{
					EntradaCheck oEntradaCheck;
					oEntradaCheck=(EntradaCheck)c;

					if (oEntradaCheck._IndiceBarraDetalle==IndiceBarraDetalle && oEntradaCheck._Tipo == EntradaCheck.Tipo.DETALLE)
					{
						campos.Add(new Controles.Objetos.campoFormulario(oEntradaCheck.TabIndex,DevuelveNombreTablaDetalle(IndiceBarraDetalle) + "."+oEntradaCheck._Columna));
					}
				}			
				
			}
			
			campos.Sort(new System.Comparison<Controles.Objetos.campoFormulario>(Controles.Objetos.campoFormulario.ordenarPorCodigo));
			
			foreach (Controles.Objetos.campoFormulario campo in campos)
			{
				_consulta=_consulta + campo.Columna + ",";
			}
			
			_consulta=_consulta.Substring(0,_consulta.Length-1);
			
			_consulta=_consulta + " FROM " + DevuelveNombreTablaDetalle(IndiceBarraDetalle);

			foreach (string joinelem in joins)
			{
				_consulta+=joinelem;
			}
			
			return _consulta;
		}		
		
		/// <summary>
		/// Fills one detail table into the shared DataSet, relates it to the master rows and wires
		/// its chained source and grid; the master table must already be in datos, so _cargadatos
		/// calls it only after the master Fill.
		/// </summary>
		void CreaDetalle(int indicedetalle)
		{
			// Carga tabla detalle
			string consultadetalle=_devuelveConsultaDetalle(indicedetalle);
			detalle = new SQLiteDataAdapter(consultadetalle, conexion);

			detalle.Fill(datos, DevuelveNombreTablaDetalle(indicedetalle));

			// The relation links the master column ID to _ClaveDetalle and, as DataRelation does
			// by default, adds constraints: duplicate master IDs or a detail row whose link value
			// has no master row make Add throw, and the whole load ends in _cargadatos' catch.
			// "relacion" plus the index is the DataMember used below.
			DataRelation relacion = new DataRelation("relacion" + Convert.ToString(indicedetalle),datos.Tables[nombretabla].Columns[_ClaveMaestro], datos.Tables[DevuelveNombreTablaDetalle(indicedetalle)].Columns[_ClaveDetalle]);
		 	datos.Relations.Add(relacion);
		 	
			// Comprueba la tabla de detalle 
			switch(indicedetalle)
			{
				case 0:
					// A source whose DataSource is the master source and whose DataMember is the
					// relation shows only the detail rows of the current master row and follows it
					// as the master moves. Index 0 uses bindingSource2, index 7 bindingSource9.
					bindingSource2.DataSource = bindingSource1;
					bindingSource2.DataMember = "relacion" + Convert.ToString(indicedetalle);
					tablaDetalle.DataSource = bindingSource2;
					break;
				case 1:
					bindingSource3.DataSource = bindingSource1;
					bindingSource3.DataMember = "relacion" + Convert.ToString(indicedetalle);
					tablaDetalle2.DataSource = bindingSource3;
					break;
				case 2:
					bindingSource4.DataSource = bindingSource1;
					bindingSource4.DataMember = "relacion" + Convert.ToString(indicedetalle);
					tablaDetalle3.DataSource = bindingSource4;
					break;
				case 3:
					bindingSource5.DataSource = bindingSource1;
					bindingSource5.DataMember = "relacion" + Convert.ToString(indicedetalle);
					tablaDetalle4.DataSource = bindingSource5;
					break;
				case 4:
					bindingSource6.DataSource = bindingSource1;
					bindingSource6.DataMember = "relacion" + Convert.ToString(indicedetalle);
					tablaDetalle5.DataSource = bindingSource6;
					break;
				case 5:
					bindingSource7.DataSource = bindingSource1;
					bindingSource7.DataMember = "relacion" + Convert.ToString(indicedetalle);
					tablaDetalle6.DataSource = bindingSource7;
					break;
				case 6:
					bindingSource8.DataSource = bindingSource1;
					bindingSource8.DataMember = "relacion" + Convert.ToString(indicedetalle);
					tablaDetalle7.DataSource = bindingSource8;
					break;
				case 7:
					bindingSource9.DataSource = bindingSource1;
					bindingSource9.DataMember = "relacion" + Convert.ToString(indicedetalle);
					tablaDetalle8.DataSource = bindingSource9;
					break;

			}			
		}
		
		/// <summary>
		/// bindingSource1 serves the master table and bindingSource2 to bindingSource9 serve detail
		/// tables 0 to 7; each load replaces them, so references taken before a reload point to the
		/// old sources.
		/// </summary>
		public BindingSource bindingSource1;
		BindingSource bindingSource2;
		BindingSource bindingSource3;
		BindingSource bindingSource4;
		BindingSource bindingSource5;
		BindingSource bindingSource6;
		BindingSource bindingSource7;
		BindingSource bindingSource8;
		BindingSource bindingSource9;
		
		/// <summary>
		/// Rebuilds the whole data layer: new connection, master query, DataSet, sources, detail
		/// relations and every input binding. A non-empty OrdenacionInicial replaces the sort that
		/// the old master source had.
		/// </summary>
		public void _cargadatos(string OrdenacionInicial)
		{
			try
			{
				LanzaAntesDeCargar(null);
				compruebavariables();
				// Position and sort are read from the source about to be replaced; the designer's
				// empty source reports position -1 on the first load, so nothing is restored then.
				int posicion=bindingSource1.Position;
				string tempOrden1=bindingSource1.Sort;
				if (OrdenacionInicial!=Funciones.CadenaVacia())
					tempOrden1=OrdenacionInicial;
				
				// The adapters open and close this connection themselves during Fill.
				conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion);
				
				if (_ConsultaOrden!=null)
				{
					if (_ConsultaOrden!=Funciones.CadenaVacia())
						maestro = new SQLiteDataAdapter(_devuelveConsulta1()+ " "+ _ConsultaOrden, conexion);
					else
						maestro = new SQLiteDataAdapter(_devuelveConsulta1()+ " ORDER BY " + _NombreTabla + ".ID ASC", conexion);
				}
				else
				{
					maestro = new SQLiteDataAdapter(_devuelveConsulta1()+ " ORDER BY " + _NombreTabla + ".ID ASC", conexion);
				}
				
				// A new source each load; the grid and inputs are pointed at it below, leaving the
				// old one detached.
				bindingSource1 = new BindingSource();					
				datos = new DataSet();
				maestro.Fill(datos, nombretabla);
				bindingSource1.DataSource = datos;
				bindingSource1.DataMember = nombretabla;
				tabla.DataSource = bindingSource1;
				
				
				// All eight detail sources are created even for tables with no name, so
				// bindingSource2 to bindingSource9 are not null after this branch.
				if (_Tipo==Datos.Tipo.MAESTRODETALLE)
				{
					bindingSource2 = new BindingSource();
					bindingSource3 = new BindingSource();
					bindingSource4 = new BindingSource();
					bindingSource5 = new BindingSource();
					bindingSource6 = new BindingSource();
					bindingSource7 = new BindingSource();
					bindingSource8 = new BindingSource();
					bindingSource9 = new BindingSource();
					
					if (nombreTablaDetalle!=null && nombreTablaDetalle!=Funciones.CadenaVacia())
					{
						CreaDetalle(0);
					}

					if (nombreTablaDetalle2!=null && nombreTablaDetalle2!=Funciones.CadenaVacia())
					{
						CreaDetalle(1);
					}

					if (nombreTablaDetalle3!=null && nombreTablaDetalle3!=Funciones.CadenaVacia())
					{
						CreaDetalle(2);
					}
					
					if (nombreTablaDetalle4!=null && nombreTablaDetalle4!=Funciones.CadenaVacia())
					{
						CreaDetalle(3);
					}
					
					if (nombreTablaDetalle5!=null && nombreTablaDetalle5!=Funciones.CadenaVacia())
					{
						CreaDetalle(4);
					}
					
					if (nombreTablaDetalle6!=null && nombreTablaDetalle6!=Funciones.CadenaVacia())
					{
						CreaDetalle(5);
					}
					
					if (nombreTablaDetalle7!=null && nombreTablaDetalle7!=Funciones.CadenaVacia())
					{
						CreaDetalle(6);
					}
					
					if (nombreTablaDetalle8!=null && nombreTablaDetalle8!=Funciones.CadenaVacia())
					{
						CreaDetalle(7);
					}
				}
				
				
				Solapa oSolapa=new Solapa();
				Entrada oEntrada=new Entrada();
				EntradaConsulta oEntradaConsulta=new EntradaConsulta();
				EntradaCheck oEntradaCheck=new EntradaCheck();
				// Rebinds every input on the qualifying tab pages: master inputs to
				// bindingSource1, detail inputs to the source of their index.
				foreach (Control c in _Formulario.Controls)
				{
					if (c.GetType() == typeof(Solapa) )
					{
						oSolapa=(Solapa)c;
						
						foreach (TabPage tp in oSolapa.TabPages)
						{
							bool esPestanya=false;
							// Se comprueba que no se trata de las solapas eliminar y de búsqueda de registros, que tienen largo nombre
							if (tp.Name.Length==8)
							{
								if (tp.Name.IndexOf("tabPage",0)>-1)
									esPestanya=true;
							}
							
							if (esPestanya)
							{	
								foreach (Control c1 in tp.Controls)
								{
									// Comprueba si se trata de una entrada
									bool encontrado=false;
									if (c1.GetType() == typeof(Entrada) )
									{
										encontrado=true;
										oEntrada=(Entrada)c1;
										// Clearing first is required because a second binding to
										// _Valor on the same control would make Add throw on every
										// reload after the first.
										oEntrada.DataBindings.Clear();
										if (oEntrada._Tipo==Entrada.Tipo.MAESTRO)
										{
											// Focusing the master key input and sending TAB makes
											// focus pass through it and leave it; SendKeys
											// failures are only logged, and an input marked
											// _EsFoco is focused afterwards.
											if (oEntrada._CampoClave==true)
											{
												oEntrada.Focus();
												try
												{
													SendKeys.Send("{TAB}");
												}
												catch (Exception ex)
												{
													Funciones.Log.InsertarError("Datos._cargadatos",ex.Message);
												}
											}
											
											if (oEntrada._EsFoco==true)
											{
												oEntrada.Focus();
											}	
											oEntrada.DataBindings.Add("_Valor",bindingSource1,oEntrada._Columna);
										}
										else
										{
											// Dependiendo del binding
											switch (oEntrada._IndiceBarraDetalle)
											{
											
												// _IndiceBarraDetalle 0 to 7 selects bindingSource2
												// to bindingSource9; any other index leaves the
												// input unbound. EntradaConsulta and EntradaCheck
												// use the same mapping below.
												case 0:
													oEntrada.DataBindings.Add("_Valor",bindingSource2,oEntrada._Columna);
													break;
												
												case 1:
													oEntrada.DataBindings.Add("_Valor",bindingSource3,oEntrada._Columna);
													break;
												
												case 2:
													oEntrada.DataBindings.Add("_Valor",bindingSource4,oEntrada._Columna);
													break;
													
												case 3:
													oEntrada.DataBindings.Add("_Valor",bindingSource5,oEntrada._Columna);
													break;												
												
												case 4:
													oEntrada.DataBindings.Add("_Valor",bindingSource6,oEntrada._Columna);
													break;												
													
												case 5:
													oEntrada.DataBindings.Add("_Valor",bindingSource7,oEntrada._Columna);
													break;																									

												case 6:
													oEntrada.DataBindings.Add("_Valor",bindingSource8,oEntrada._Columna);
													break;																									
													
												case 7:
													oEntrada.DataBindings.Add("_Valor",bindingSource9,oEntrada._Columna);
													break;																									

											}
										
											
										}
									}
									
									if (!encontrado)
							      	{
							      		// Consult and check inputs are bound only when
							      		// compruebavariables, called at the start of this load,
							      		// found at least one of their kind.
							      		if (tieneEntradasConsultaMaestro || tieneEntradasConsultaDetalle)
							      		{
											if (c1.GetType() == typeof(EntradaConsulta) )
											{
												encontrado=true;
												oEntradaConsulta=(EntradaConsulta)c1;
												oEntradaConsulta.DataBindings.Clear();
												if (oEntradaConsulta._Tipo==EntradaConsulta.Tipo.MAESTRO)
												{
													oEntradaConsulta.DataBindings.Add("_Valor",bindingSource1,oEntradaConsulta._Columna);
												}
												else
							      				{
													switch (oEntradaConsulta._IndiceBarraDetalle)
													{
														case 0:
															oEntradaConsulta.DataBindings.Add("_Valor",bindingSource2,oEntradaConsulta._Columna);
															break;
														case 1:
															oEntradaConsulta.DataBindings.Add("_Valor",bindingSource3,oEntradaConsulta._Columna);
															break;
														case 2:
															oEntradaConsulta.DataBindings.Add("_Valor",bindingSource4,oEntradaConsulta._Columna);
															break;
														case 3:
															oEntradaConsulta.DataBindings.Add("_Valor",bindingSource5,oEntradaConsulta._Columna);
															break;																			
														case 4:
															oEntradaConsulta.DataBindings.Add("_Valor",bindingSource6,oEntradaConsulta._Columna);
															break;																			
														case 5:
															oEntradaConsulta.DataBindings.Add("_Valor",bindingSource7,oEntradaConsulta._Columna);
															break;		
														case 6:
															oEntradaConsulta.DataBindings.Add("_Valor",bindingSource8,oEntradaConsulta._Columna);
															break;																		
														case 7:
															oEntradaConsulta.DataBindings.Add("_Valor",bindingSource9,oEntradaConsulta._Columna);
															break;																			
													}			
									       		}
											}
							      		}
									}
									
									
									if (!encontrado)
							      	{
							      		if (tieneEntradasCheckMaestro || tieneEntradasCheckDetalle)
							      		{
											if (c1.GetType() == typeof(EntradaCheck) )
											{
												encontrado=true;
												oEntradaCheck=(EntradaCheck)c1;
												oEntradaCheck.DataBindings.Clear();
												if (oEntradaCheck._Tipo==EntradaCheck.Tipo.MAESTRO)
												{
													oEntradaCheck.DataBindings.Add("_Valor",bindingSource1,oEntradaCheck._Columna);
												}
												else
							      				{
													switch (oEntradaCheck._IndiceBarraDetalle)
													{
														case 0:
															oEntradaCheck.DataBindings.Add("_Valor",bindingSource2,oEntradaCheck._Columna);
															break;
														case 1:
															oEntradaCheck.DataBindings.Add("_Valor",bindingSource3,oEntradaCheck._Columna);
															break;
														case 2:
															oEntradaCheck.DataBindings.Add("_Valor",bindingSource4,oEntradaCheck._Columna);
															break;
														case 3:
															oEntradaCheck.DataBindings.Add("_Valor",bindingSource5,oEntradaCheck._Columna);
															break;																			
														case 4:
															oEntradaCheck.DataBindings.Add("_Valor",bindingSource6,oEntradaCheck._Columna);
															break;																			
														case 5:
															oEntradaCheck.DataBindings.Add("_Valor",bindingSource7,oEntradaCheck._Columna);
															break;		
														case 6:
															oEntradaCheck.DataBindings.Add("_Valor",bindingSource8,oEntradaCheck._Columna);
															break;																		
														case 7:
															oEntradaCheck.DataBindings.Add("_Valor",bindingSource9,oEntradaCheck._Columna);
															break;																			
													}			
									       		}
											}
							      		}									
									}
								}
							}
						}
					}
					
					// These steps sit inside the loop over the form's top-level controls, so they
					// run once per such control, and not at all on a form without controls: close
					// the connection, restore the master position, move detail table 0 to its last
					// row and reapply the sort.
					conexion.Close();
					
					if (posicion!=-1)
					{
						bindingSource1.Position=posicion;
						bindingSource2.Position=bindingSource2.Count-1;
					}
					
					bindingSource1.Sort=tempOrden1;
				}
				
				// Saves read the inputs and reload, so the bindings only show the rows: an input left empty
				// or half typed must not cancel its own validation by writing back into a typed column.
				foreach (Control c1 in RecorreFormulario())
					foreach (Binding enlace in c1.DataBindings)
						enlace.DataSourceUpdateMode=DataSourceUpdateMode.Never;
				
				LanzaDespuesDeCargar(null);
			}
			
			catch (Exception ex)
			{
				// Any load failure is logged and shown, and DespuesDeCargar is not raised.
				Funciones.Log.InsertarError("Datos._cargadatos",ex.Message);
				Funciones.Pantalla.MuestraMensaje(ex.Message);
			}
		}
		
		/// <summary>
		/// A reload that keeps the current sort, since an empty OrdenacionInicial leaves the old
		/// one in place.
		/// </summary>
		public void _cargadatos()
		{
			_cargadatos(Funciones.CadenaVacia());
		}
		
		/// <summary>
		/// Returns true when the join of the master table with detail table Indice on ID equal to
		/// _ClaveDetalle yields a value that Valorar turns into a number above zero; the query has
		/// no filter on the current record.
		/// </summary>
		public bool hay_detalles(int Indice)
		{
			bool resultado=false;
			string Consulta;
			Consulta="SELECT " + _NombreTabla + ".ID FROM " + _NombreTabla + "," + DevuelveNombreTablaDetalle(Indice) + " WHERE " + _NombreTabla + "." + _ClaveMaestro + "=" + DevuelveNombreTablaDetalle(Indice) + "." + _ClaveDetalle;
			if (Funciones.Valoraciones.Valorar(Funciones.Datos.ValorConsulta(Consulta))>0)
			{
				resultado=true;
			}
			// Closes the shared connection, which this method does not open; _Borrar calls it
			// before opening that connection.
			conexion.Close();
			return resultado;
		}
		
		/// <summary>
		/// Next master ID: the highest ID read through ValorConsulta, turned into a number by
		/// Valorar, plus one. Example: a top ID of 41 gives "42".
		/// </summary>
		public string _ultimo()
		{
			string consulta;
			int aux;
			consulta="SELECT ID FROM " + _NombreTabla + " ORDER BY ID DESC";
			aux=Funciones.Valoraciones.Valorar(Funciones.Datos.ValorConsulta(consulta));
			aux++;			
			return Convert.ToString(aux);
		}
		
		/// <summary>
		/// Same calculation for detail table indiceDetalle, used by _nuevodetalle for the detail
		/// key.
		/// </summary>
		public string _ultimodetalle(int indiceDetalle)
		{
			string consulta;
			int aux;
			consulta="SELECT ID FROM " + DevuelveNombreTablaDetalle(indiceDetalle) + " ORDER BY ID DESC";
			aux=Funciones.Valoraciones.Valorar(Funciones.Datos.ValorConsulta(consulta));
			aux++;			
			return Convert.ToString(aux);
		}
				
		/// <summary>
		/// Starts a new master record: adds a blank row to the master source and fills the master
		/// inputs with the next ID and their defaults. The values live only in the inputs, since
		/// the bindings never write back; _Insertar or _Actualizar read them later.
		/// </summary>
		public void _nuevo()
		{
			// AddNew comes first because moving to the new row refreshes the bound inputs with its
			// blank values; filling the inputs afterwards keeps the values set below.
			bindingSource1.AddNew();

			Solapa oSolapa;
			Entrada oEntrada;
			EntradaConsulta oEntradaConsulta;
			EntradaCheck oEntradaCheck;
			foreach (Control c in _Formulario.Controls)
			{
				if (c.GetType() == typeof(Solapa) )
				{
					oSolapa=(Solapa)c;
					
					foreach (TabPage tp in oSolapa.TabPages)
					{
						bool esPestanya=false;
						// Se comprueba que no se trata de las solapas eliminar y de búsqueda de registros, que tienen largo nombre
						if (tp.Name.Length==8)
						{
							if (tp.Name.IndexOf("tabPage",0)>-1)
								esPestanya=true;
						}
						
						if (esPestanya)
						{
							foreach (Control c1 in tp.Controls)
							{
								if (c1.GetType() == typeof(Entrada) )
								{
									
									oEntrada=(Entrada)c1;
									if (oEntrada._Tipo==Entrada.Tipo.MAESTRO)
									{
										if (oEntrada._CampoClave==true)
										{
											// Sends TAB after setting the key so focus passes
											// through and leaves the key input.
											oEntrada.Focus();
											oEntrada._Valor=_ultimo();
											SendKeys.Send("{TAB}");
										}
										else
										{
											oEntrada._Valor=oEntrada._ValorPorDefecto;
										}
									}
								}
						
								if (tieneEntradasConsultaMaestro)
								{
									if (c1.GetType() == typeof(EntradaConsulta) )
									{
										oEntradaConsulta=(EntradaConsulta)c1;
										// Valor inicial de un registro nuevo
										if (oEntradaConsulta._Tipo==EntradaConsulta.Tipo.MAESTRO)
										{
											// A null default gives "0", which _Insertar writes as
											// this lookup's value.
											if (oEntradaConsulta._ValorPorDefecto==null)
												oEntradaConsulta._Valor="0";
											else
												oEntradaConsulta._Valor=oEntradaConsulta._ValorPorDefecto;
										
										}
									}
								}
								
								if (tieneEntradasCheckMaestro)
								{
									if (c1.GetType() == typeof(EntradaCheck) )
									{
										oEntradaCheck=(EntradaCheck)c1;
										// Valor inicial de un registro nuevo
										if (oEntradaCheck._Tipo==EntradaCheck.Tipo.MAESTRO)
											oEntradaCheck._Valor=Funciones.CadenaVacia();
									}
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Adds a blank row to detail source indicedetalle, then fills that table's inputs with the new
		/// detail ID, defaults and the master key.
		/// </summary>
		public void _nuevodetalle(int indicedetalle)
		{
			// Adds the blank row to the detail source of this index first, so the refresh of its
			// bound inputs happens before they are filled; an index outside 0 to 7 adds no row,
			// but the inputs of that index are still filled.
			switch(indicedetalle)
			{
				case 0:
					bindingSource2.AddNew();
					break;
				case 1:
					bindingSource3.AddNew();
					break;
				case 2:
					bindingSource4.AddNew();
					break;
				case 3:
					bindingSource5.AddNew();
					break;
				case 4:
					bindingSource6.AddNew();
					break;
				case 5:
					bindingSource7.AddNew();
					break;
				case 6:
					bindingSource8.AddNew();
					break;
				case 7:
					bindingSource9.AddNew();
					break;
			}
			
			// Holds the value shown in the master key input; if several master key inputs exist,
			// the last one scanned wins.
			string guardaClaveMaestro=Funciones.CadenaVacia();
			Solapa oSolapa;

			foreach (Control c in _Formulario.Controls)
			{
				if (c.GetType() == typeof(Solapa) )
				{
					oSolapa=(Solapa)c;
					
					foreach (TabPage tp in oSolapa.TabPages)
					{
						bool esPestanya=false;
						// Se comprueba que no se trata de las solapas eliminar y de búsqueda de registros, que tienen largo nombre
						if (tp.Name.Length==8)
						{
							if (tp.Name.IndexOf("tabPage",0)>-1)
								esPestanya=true;
						}
						
						if (esPestanya)
						{
							foreach (Control c1 in tp.Controls)
							{
								if (c1.GetType() == typeof(Entrada) )
								{
									Entrada oEntrada=(Entrada)c1;
				
									if (oEntrada._Tipo==Entrada.Tipo.MAESTRO)
									{
										if (oEntrada._CampoClave==true)
										{
											guardaClaveMaestro=oEntrada._Valor;
										}
									}
									
									
								}
							}
						}
					}
				}
			}
						
			// Rutina general
			foreach (Control c2 in _Formulario.Controls)
			{
				if (c2.GetType() == typeof(Solapa) )
				{
					Solapa oSolapa1=(Solapa)c2;
					
					foreach (TabPage tp1 in oSolapa1.TabPages)
					{
						bool esPestanya1=false;
						// Se comprueba que no se trata de las solapas eliminar y de búsqueda de registros, que tienen largo nombre
						if (tp1.Name.Length==8)
						{
							if (tp1.Name.IndexOf("tabPage",0)>-1)
								esPestanya1=true;
						}
						
						if (esPestanya1)
						{						
							foreach (Control c3 in tp1.Controls)
							{
								if (c3.GetType() == typeof(Entrada) )
								{
									Entrada oEntrada1=(Entrada)c3;
				
									if (oEntrada1._Tipo==Entrada.Tipo.DETALLE && oEntrada1._IndiceBarraDetalle==indicedetalle)
									{						
										// The detail key input gets the next ID of table
										// indicedetalle. Inputs of other detail tables keep their rows.
										if (oEntrada1._CampoClave==true )
										{
											oEntrada1.Focus();
											oEntrada1._Valor=_ultimodetalle(indicedetalle);
										}
										else if (oEntrada1._EsClaveDetalle==false)
										{
											// Ordinary detail inputs get their default, while link
											// inputs (_EsClaveDetalle) get the master key
											// collected above, so the new detail row points at the
											// current master record.
											oEntrada1._Valor=oEntrada1._ValorPorDefecto;
										}
										else
										{
											oEntrada1._Valor=guardaClaveMaestro;
										}
										
										if (oEntrada1._EsFoco==true)
										{
											oEntrada1.Focus();
										}
									}
								}
								
								if (c3.GetType() == typeof(EntradaConsulta) )
								{
									EntradaConsulta oEntradaConsulta1=(EntradaConsulta)c3;
			      
									if (oEntradaConsulta1._Tipo==EntradaConsulta.Tipo.DETALLE && oEntradaConsulta1._IndiceBarraDetalle==indicedetalle)
									{						
										// Detail EntradaConsulta inputs are filled here whatever
										// the flags say; a link input receives the master key, the
										// others their default.
										if (oEntradaConsulta1._EsClaveDetalle==false )
										{
											oEntradaConsulta1._Valor=oEntradaConsulta1._ValorPorDefecto;
										}
										else if (oEntradaConsulta1._IndiceBarraDetalle==indicedetalle)
										{
											oEntradaConsulta1._Valor=guardaClaveMaestro;
										}
									}
								}
								
								// Check inputs are cleared only when the flags from the last
								// compruebavariables call report detail checks.
								if (tieneEntradasCheckDetalle && c3.GetType() == typeof(EntradaCheck) )
								{
									EntradaCheck oEntradaCheck=(EntradaCheck)c3;
			      
									if (oEntradaCheck._Tipo==EntradaCheck.Tipo.DETALLE && oEntradaCheck._IndiceBarraDetalle==indicedetalle)
									{						
										oEntradaCheck._Valor=Funciones.CadenaVacia();
									}
								}													
								
							}
						}
						
					}
				}

			}
			// The final TAB goes to whichever input took focus last, the _EsFoco input when one
			// exists.
			SendKeys.Send("{TAB}");
		}

		/// <summary>
		/// Recomputes the four flags from scratch on each call; any EntradaConsulta or EntradaCheck
		/// whose _Tipo is not MAESTRO counts as detail. Only pages passing the tab-page name rule
		/// are scanned.
		/// </summary>
		private void compruebavariables()
		{
			tieneEntradasConsultaMaestro=false;
			tieneEntradasConsultaDetalle=false;
			tieneEntradasCheckMaestro=false;
			tieneEntradasCheckDetalle=false;
			if (_Formulario!=null)
			{
				EntradaConsulta oEntradaConsulta;
				EntradaCheck oEntradaCheck;
				foreach (Control c in _Formulario.Controls)
				{
					bool encontrado=false;
					if (c.GetType() == typeof(Solapa) )
					{
						Solapa oSolapa=(Solapa)c;
						
						foreach (TabPage tp in oSolapa.TabPages)
						{
							bool esPestanya=false;
							// Se comprueba que no se trata de las solapas eliminar y de búsqueda de registros, que tienen largo nombre
							if (tp.Name.Length==8)
							{
								if (tp.Name.IndexOf("tabPage",0)>-1)
									esPestanya=true;
							}
							
							if (esPestanya)
							{
								foreach (Control c1 in tp.Controls)
								{
									encontrado=false;
									if (c1.GetType() == typeof(EntradaConsulta) )
									{
										encontrado=true;
										oEntradaConsulta=(EntradaConsulta)c1;
										if (oEntradaConsulta._Tipo==EntradaConsulta.Tipo.MAESTRO)
										{
											tieneEntradasConsultaMaestro=true;	
										}
										else
						      			{											
											tieneEntradasConsultaDetalle=true;	
						      			}
									}
									
									if (!encontrado && c1.GetType() == typeof(EntradaCheck) )
									{
										encontrado=true;
										oEntradaCheck=(EntradaCheck)c1;
										if (oEntradaCheck._Tipo==EntradaCheck.Tipo.MAESTRO)
										{
											tieneEntradasCheckMaestro=true;	
										}
										else
						      			{											
											tieneEntradasCheckDetalle=true;	
						      			}
									}									
									
								}
							}
						}
					}
				}				
			}
		}
		
		// Recorre todo el formulario y devuelve un List(Control)
		public List<Control> RecorreFormulario()
		{
			// Collects the inputs in form order: Solapa controls placed directly on the form,
			// their pages, then the direct children of each page. Type checks compare exact types,
			// so subclasses of Entrada, EntradaConsulta or EntradaCheck and controls nested in
			// panels are not returned; a null _Formulario yields an empty list.
			List<Control> Formulario=new List<Control>();
			Entrada oEntrada=null;
			EntradaConsulta oEntradaConsulta=null;
			EntradaCheck oEntradaCheck=null;
			Solapa oSolapa=null;
			if (_Formulario!=null)
			{
				foreach (Control c in _Formulario.Controls)
				{
					if (c.GetType() == typeof(Solapa) )
					{
						oSolapa=(Solapa)c;
						
						foreach (TabPage tp in oSolapa.TabPages)
						{
							bool esPestanya=false;
							// Se comprueba que no se trata de las solapas eliminar y de búsqueda de registros, que tienen largo nombre
							if (tp.Name.Length==8)
							{
								// A page qualifies when its name is exactly eight characters and
								// contains the seven-character "tabPage", so tabPage1 to tabPage9
								// pass while tabPage10 does not.
								if (tp.Name.IndexOf("tabPage",0)>-1)
									esPestanya=true;
							}
							
							if (esPestanya)
							{
								foreach (Control c1 in tp.Controls)
								{
									bool encontrado=false;
									if (c1.GetType() == typeof(Entrada) )
									{
										encontrado=true;
										oEntrada=(Entrada)c1;
										Formulario.Add(oEntrada);
									}

									if (!encontrado && c1.GetType() == typeof(EntradaConsulta) )
									{
										encontrado=true;
										oEntradaConsulta=(EntradaConsulta)c1;
										Formulario.Add(oEntradaConsulta);
									}
									
									if (!encontrado && c1.GetType() == typeof(EntradaCheck) )
									{
										encontrado=true;
										oEntradaCheck=(EntradaCheck)c1;
										Formulario.Add(oEntradaCheck);
									}
									
								}
							}
						}
					}
				}
			}
			return Formulario;
		}

		#region "Código generado por Windows Form Designer"
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, which holds the components created in
			// InitializeComponent, before the base control cleans up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Datos));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(components);
			this.bindingSource2 = new System.Windows.Forms.BindingSource(components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// Datos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.pictureBox1);
			this.Name = "Datos";
			this.Size = new System.Drawing.Size(32, 32);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion
		/// <summary>
		/// The only visible child: a 32 by 32 stretched image covering the whole 32 by 32 control,
		/// so the component appears as an icon on the host form.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
	}
}
