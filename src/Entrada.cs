using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Funciones = Controles.Funciones;
using System.Drawing;




namespace Controles
{
	/// <summary>
	/// Clase que gestiona los componentes utilizados en la aplicación
	/// </summary>

	[Designer(typeof(Entrada.ControlDesigner))]
	[ToolboxBitmap(typeof(TextBox))]
	public partial class Entrada : UserControl
	{
		#region Eventos...
        public event EventHandler __DespuesDeCargar;
		protected virtual void LanzaDespuesDeCargar(EventArgs e)
		{
			if (__DespuesDeCargar != null)
			{
                __DespuesDeCargar(this, e);
			}
		}



		public event EventHandler __AlSalir;
		protected virtual void LanzaAlSalir(EventArgs e)
		{
			if (__AlSalir != null)
			{
				__AlSalir(this, e);
			}
		}

		public event EventHandler __AlSalirConCambio;
		protected virtual void LanzaSalidaConCambio(EventArgs e)
		{
			if (__AlSalirConCambio != null)
			{
				__AlSalirConCambio(this, e);
			}
		}
		#endregion



		#region ControlDesigner...
		[Designer(typeof(ControlDesigner)), System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
		public class ControlDesigner : System.Windows.Forms.Design.ControlDesigner
		{
			//se almacena la propiedades a mostrar del control
			private DesignerActionListCollection actionList;
			public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
			{
				get
				{
					if (null == actionList)
					{
						actionList = new DesignerActionListCollection();
						//añadimos la ventana de acceso rápido a las propiedades del control
						actionList.Add(new ControlActionList(this.Component));
					}
					return actionList;
				}
			}
		}
		public class ControlActionList : DesignerActionList
		{
			private Entrada componente;
			private System.ComponentModel.Design.DesignerActionUIService designerActionUISvc;

			public ControlActionList(System.ComponentModel.IComponent component)
				: base(component)
			{
				this.componente = component as Entrada;
				this.designerActionUISvc = (DesignerActionUIService)this.GetService(typeof(DesignerActionUIService));

			}

			public String _Columna
			{
				get { return componente._Columna; }
				set
				{
					this.GetPropertyByName("_Columna").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}

			public String _AyudaContextual
			{
				get { return componente._AyudaContextual; }
				set
				{
					this.GetPropertyByName("_AyudaContextual").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}

			public Boolean _Enabled
			{
				get { return componente._Enabled; }
				set
				{
					this.GetPropertyByName("_Enabled").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}

			public Boolean _CampoClave
			{
				get { return componente._CampoClave; }
				set
				{
					this.GetPropertyByName("_CampoClave").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}
			public Boolean _Multilinea
			{
				get { return componente._Multilinea; }
				set
				{
					this.GetPropertyByName("_Multilinea").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}
			public int _MaxCaracteres
			{
				get { return componente._MaxCaracteres; }
				set
				{
					this.GetPropertyByName("_MaxCaracteres").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}
			public int _Ancho
			{
				get { return componente._Ancho; }
				set
				{
					this.GetPropertyByName("_Ancho").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}

			public String _Titulo
			{
				get { return componente._Titulo; }
				set
				{
					this.GetPropertyByName("_Titulo").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}

			public String _ValorPorDefecto
			{
				get { return componente._ValorPorDefecto; }
				set
				{
					this.GetPropertyByName("_ValorPorDefecto").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}
			public EntradaPDF _Pdf
			{
				get { return componente._Pdf; }
				set
				{
					this.GetPropertyByName("_Pdf").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}
			public Boolean _Mayusculas
			{
				get { return componente._Mayusculas; }
				set
				{
					this.GetPropertyByName("_Mayusculas").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}
			public Boolean _Minusculas
			{
				get { return componente._Minusculas; }
				set
				{
					this.GetPropertyByName("_Minusculas").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}
			public int _Decimales
			{
				get { return componente._Decimales; }
				set
				{
					this.GetPropertyByName("_Decimales").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}
			public Boolean _EsPassword
			{
				get { return componente._EsPassword; }
				set
				{
					this.GetPropertyByName("_EsPassword").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}
			public String _Valor
			{
				get { return componente._Valor; }
				set
				{
					this.GetPropertyByName("_Valor").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}
			public Tipo _Tipo
			{
				get { return componente._Tipo; }
				set
				{
					this.GetPropertyByName("_Tipo").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}
			public TipoDato _TipoDato
			{
				get { return componente._TipoDato; }
				set
				{
					this.GetPropertyByName("_TipoDato").SetValue(this.componente, value);
					this.designerActionUISvc.Refresh(this.Component);
				}
			}

			#region Helper methods...
			/// <summary>
			/// Busca el componente desde el nombre de la propiedad
			/// </summary>
			/// <param name="propName">Nombre de la propiedad a buscar</param>
			/// <returns>Elemento propiedad del componente</returns>
			private System.ComponentModel.PropertyDescriptor GetPropertyByName(string propName)
			{
				// Throws if a property name does not exist on Entrada, so a rename must be matched
				// in these strings.
				PropertyDescriptor prop = TypeDescriptor.GetProperties(componente)[propName];
				if (null == prop)
				{
					throw new ArgumentException("Propiedad del componente no encontrada", propName);
				}
				else { return prop; }
			}
			#endregion

			/// <summary>
			/// Metodo que devuelve una lista de las propiedad de apariencia extraidas de nuestro objeto a la vista del diseñador
			/// </summary>
			/// <returns>Colección de las propiedades extraidas</returns>
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection actionItems = new DesignerActionItemCollection();

				actionItems.Add(new DesignerActionHeaderItem("Apariencia"));
				actionItems.Add(new DesignerActionHeaderItem("Datos"));
				actionItems.Add(new DesignerActionHeaderItem("Otros datos"));
				actionItems.Add(new DesignerActionHeaderItem("Enlace"));

				actionItems.Add(new DesignerActionPropertyItem("_Columna", "Columna BD:", "Datos", "Columna de acceso a la base de datos"));

				actionItems.Add(new DesignerActionPropertyItem("_AyudaContextual", "Ayuda cont.:", "Otros datos", ""));
				actionItems.Add(new DesignerActionPropertyItem("_Tipo", "Tipo:", "Datos", "Si es maestro o detalle"));
				actionItems.Add(new DesignerActionPropertyItem("_TipoDato", "Tipo de dato:", "Datos", ""));
				actionItems.Add(new DesignerActionPropertyItem("_Enabled", "Disponibilidad:", "Apariencia", ""));
				actionItems.Add(new DesignerActionPropertyItem("_Ancho", "Ancho entrada:", "Apariencia", ""));
				actionItems.Add(new DesignerActionPropertyItem("_Titulo", "Título:", "Apariencia", ""));
				actionItems.Add(new DesignerActionPropertyItem("_Mayusculas", "Mayúsculas", "Apariencia", ""));
				actionItems.Add(new DesignerActionPropertyItem("_Minusculas", "Minúsculas", "Apariencia", ""));
				actionItems.Add(new DesignerActionPropertyItem("_Valor", "Valor:", "Datos", ""));
				actionItems.Add(new DesignerActionPropertyItem("_ValorPorDefecto", "Valor por defecto:", "Datos", ""));
				actionItems.Add(new DesignerActionPropertyItem("_Pdf", "Componente PDF:", "Enlace", ""));
				actionItems.Add(new DesignerActionPropertyItem("_EsPassword", "Es Password", "Apariencia", ""));
				actionItems.Add(new DesignerActionPropertyItem("_Decimales", "Nº Decimales:", "Otros datos", ""));
				actionItems.Add(new DesignerActionPropertyItem("_MaxCaracteres", "Nº Caracteres:", "Apariencia", ""));
				actionItems.Add(new DesignerActionPropertyItem("_CampoClave", "Campo clave", "Datos", ""));
				actionItems.Add(new DesignerActionPropertyItem("_Multilinea", "Multilinea", "Apariencia", ""));

				// Location and size are read each time the list is built, so the informational
				// text follows the control.
				System.Text.StringBuilder posicion = new System.Text.StringBuilder("Posición: ");
				posicion.Append(componente.Location);
				System.Text.StringBuilder tamaño = new System.Text.StringBuilder("Tamaño: ");
				tamaño.Append(componente.Size);
				actionItems.Add(new DesignerActionTextItem(posicion.ToString(), "Información"));
				actionItems.Add(new DesignerActionTextItem(tamaño.ToString(), "Información"));

				return actionItems;
			}
		}
		#endregion


		/// <summary>
		/// Enumerado usado para marcar el tipo de campo MAESTRO o DETALLE
		/// </summary>
		public enum Tipo
		{
			/// <summary>
			/// Indica si es maestro
			/// </summary>
			MAESTRO,
			/// <summary>
			/// Indica si es detalle
			/// </summary>
			DETALLE
		}

		/// <summary>
		/// Enumerado usado para marcar el tipo de datos a usar en la entrada de texto
		/// </summary>
		public enum TipoDato
		{
			ENTERO, ENTERONEGATIVO, REAL, TEXTO, FECHA, MONEDA, MEMO
		}
		public Entrada()
		{

			this.InitializeComponent();
			//desactivamos la funcionalidad del contextMenuStrip
			this.ContextMenuStrip = null;
			if (tipoDato == TipoDato.FECHA) this.ContextMenuStrip = contextMenuStrip1;
		}


		/// <summary>
		/// Evento que salta cuando se redimensiona el control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Entrada_Resize(object sender, EventArgs e)
		{

			//si tiene que ser varias líneas...
			if (this._Multilinea)
			{
				//controlamos el alto
				Caja.Height = this.Height - 16;
			}
			else
			{
				//si no es multilinea, debemos controlar
				this.Height = 36;
			}

			Caja.Width = this.Width;
			etiqueta.Width = this.Width;
		}

		/// <summary>
		/// Este evento salta cuando se pulsa ENTER está dentro de la caja de texto
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Caja_KeyPress(object sender, KeyPressEventArgs e)
		{

//enter
			if (!_Multilinea && e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Return))
			{
				// In single-line mode Enter is swallowed and turned into a TAB, moving focus to
				// the next control.
				e.KeyChar = Convert.ToChar(0);
				e.Handled = true;
				System.Windows.Forms.SendKeys.Send("{TAB}");

			}

			//si el tipo de datos es númerico
			if (this._TipoDato == TipoDato.ENTERO)
			{
				// Whole numbers accept only digits and Backspace.
				if (Char.IsDigit(e.KeyChar)) e.Handled = false;
				else
					//si se pulsa borrar dejamos la posibilidad de borrar el último valor del campo
					if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Back)) e.Handled = false;
					else e.Handled = true;
			}
			if (_TipoDato == TipoDato.REAL || this._TipoDato == TipoDato.MONEDA)

			{
				if (Char.IsDigit(e.KeyChar) || e.KeyChar == ',' ||
					e.KeyChar == '.' || e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Back))
				{


					// A typed point becomes a comma. Whether it is inserted is decided below by
					// _RealNegativo, as for any other allowed key.
					if (e.KeyChar == '.')
					{
						//si se intenta introducir un punto...
						e.KeyChar = ',';
						e.Handled = true;
					}


					// The allowed-character check above never lets '-' through, so this branch is
					// not reached for these types.
					if (e.KeyChar == '-')
					{
					//si se intenta introducir un negativo
						if (this._Valor.IndexOf('-', 0) >= 0)
							//si ya hay uno, lo quitamos
							e.Handled = true;
						else
							//no hay ninguno, pero lo quitamos del teclado y lo ponemos elpimer caracter
							e.Handled = true;
							this._Valor = "-" + this._Valor;

					}
					else
						//lo dejamos pasar
						if (!this._RealNegativo)
							e.Handled = false;
						else e.Handled = true;


				}
				else
					//si no, no la dejamos pasar
					e.Handled = true;

			}
			//si es fecha
			if (this._TipoDato == TipoDato.FECHA)
			{
				// Dates accept digits, '/' and Backspace.
				if (Char.IsDigit(e.KeyChar) || e.KeyChar ==
					'/' || e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Back))
				{
					if (e.KeyChar == '/')
					{
						e.Handled = false;
					}
					else
						e.Handled = false;
				}
				else
					e.Handled = true;
			}
			//enteros negativos
			if (this._TipoDato == TipoDato.ENTERONEGATIVO)
			{
				if (Char.IsDigit(e.KeyChar) || e.KeyChar == '-' ||
					e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Back))
				{
					// A minus sign is never typed in place. If the value has none yet, it is put
					// in front of the current value; if one is already there, the key is dropped.
					if (e.KeyChar == '-')
					{
						//si es negativo
						if (this._Valor.IndexOf('-', 0) >= 0)
						{
							//si ya hay uno, lo quitamos
							e.Handled = true;
							return;
						}
						else
						{
							//no hay ninguno, pero lo cogemos del teclado
							e.Handled = true;
							this._Valor = "-" + this._Valor;
							this.Caja.SelectionStart = this.Caja.Text.Length;
							return;
						}
					}
				}
				else
					//si no, no la dejamos pasar
					e.Handled = true;
			}




		}

		private void Caja_Leave(object sender, EventArgs e)
		{
			// Restores the resting background: yellow for a key field, light yellow for a required
			// one, white otherwise.
			if (this._CampoClave)
				this.Caja.BackColor = System.Drawing.Color.Yellow;
			else
				if (this._Obligatorio)
					this.Caja.BackColor = System.Drawing.Color.LightYellow;
				else
					this.Caja.BackColor = System.Drawing.Color.White;


			if (this._TipoDato == TipoDato.ENTERONEGATIVO)
			{
				// A lone "-" becomes 0. An empty value takes the default value when one is set.
				if (this._Valor == "-") this._Valor = "0";
				if (this._Valor == Funciones.CadenaVacia() && this._ValorPorDefecto != null)
					this._Valor = this._ValorPorDefecto;
			}
			if (this._TipoDato == TipoDato.FECHA)
			{
				try
				{
					//si es de 2 posiciones, lo convertimos al mes actual
					if (this._Valor.Length == 2)
					{
						DateTime hoy = DateTime.Now;
						string mesActual = Funciones.FormatoEntero(hoy.Month, 2);
						this._Valor = this._Valor + "/" + mesActual + "/" + Convert.ToString(Funciones.Fechas.AnoActual());
					}
					//Se está introduciendo en formato corto 12/09
					if (this._Valor.Length == 4)
					{
						//convertimos 1205 a 12/05/anochamigo
						this._Valor = this._Valor.Substring(0, 2) + "/" + this._Valor.Substring(2, 2) + "/" + Convert.ToString(Funciones.Fechas.AnoActual());
					}
					//es de formato 03/12
					if (this._Valor.Length == 5)
						if (this._Valor.Substring(2, 1) == "/")
						{
							//convertimos 12/05 a 12/05/anochamigo
							this._Valor = this._Valor.Substring(0, 2) + "/" + this._Valor.Substring(3, 2) + "/" + Convert.ToString(Funciones.Fechas.AnoActual());
						}

					//Se está introduciendo día, mes y año
					if (this._Valor.Length == 6 && this._Valor.IndexOf('/') < 0)
					{
						// Six digits are read as ddmmyy in the 2000s, so "120524" becomes
						// "12/05/2024". Text with slashes ("1/5/24") is left to the parse below.
						this._Valor = this._Valor.Substring(0, 2) + "/" + this._Valor.Substring(2, 2) + "/20" + this._Valor.Substring(4, 2);
					}
					//hay que pasar la cadena a estilo fecha real para comprobar EN FORMATO CORTO
					if (this._Valor.Length == 8 && this._Valor.IndexOf('/') < 0)
						this._Valor = this._Valor.Substring(0, 2) + "/" + this._Valor.Substring(2, 2) + "/" + this._Valor.Substring(4, 4);

					//hay que pasar la cadena a estilo fecha real para comprobar, EN FORMATO LARGO
					if (this._Valor.Length == 10)
						this._Valor = this._Valor.Substring(0, 2) + "/" + this._Valor.Substring(3, 2) + "/" + this._Valor.Substring(6, 4);

					//si no es medieval, aplicamos fecha completa
					if (!this.esFechaMedieval)
						this._Valor = Convert.ToString(DateTime.Parse(this._Valor)).Substring(0, 10);
				}
				catch (Exception err)
				{ //si salta una excepción en la fecha es que ha sido incorrecta
					Funciones.Log.InsertarError("Entrada.Caja_Leave",err.Message);
					if (this._Valor != Funciones.CadenaVacia())
						Funciones.Pantalla.MuestraMensaje("El formato de fecha no es el correcto (dd/mm/aaaa)");
					// A bad date is logged and cleared. The message is shown only if something had
					// been typed.
					this._Valor = Funciones.CadenaVacia();
				}
			}

			if (this._TipoDato == TipoDato.REAL ||
			this._TipoDato == TipoDato.MONEDA)
			{
				if (this._Valor != null && this._Valor != Funciones.CadenaVacia())
				{
					//redondeamos
					String valorNuevo = Funciones.CadenaVacia();
					try
					{
						valorNuevo = Convert.ToString(Math.Round(Convert.ToDouble(this._Valor), this._Decimales, MidpointRounding.AwayFromZero));
					}
					catch (Exception err)
					{
						Funciones.Log.InsertarError("Entrada.Caja_Leave",err.Message);
						// Text that is not a number becomes "0" and is then padded.
						valorNuevo = "0";
					}

					//comprobamos que tenga el número de ceros indicados y en caso contrario rellenamos con ceros
					if (valorNuevo.IndexOf(',') >= 0)
					{
						//hay espacios decimales
						int maximo = valorNuevo.IndexOf(',') + this._Decimales + 1;
						if (valorNuevo.Length < maximo)
						{
							//falta algún cero
							int rellenar = maximo - valorNuevo.Length;
							for (int i = 0; i < rellenar; i++)
								valorNuevo += "0";
						}
					}
					else if (this._Decimales != 0)
					{
						//no hay espacios decimales. Hay que añadirlos
						valorNuevo += ",";
						for (int i = 0; i < this._Decimales; i++)
							valorNuevo += "0";
					}
					this.Caja.Text = valorNuevo;
				}
			}

			// Compares against the value saved on Enter. AlSalirConCambio is raised before
			// AlSalir, and AlSalir is raised in every case.
			if (this._Valor != this.valorInicial)
			{
				LanzaSalidaConCambio(null);
				LanzaAlSalir(null);
			}
			else
				LanzaAlSalir(null);
		}


		/// <summary>
		/// Este evento salta cuando se modifica el valor del contenido texto en la caja
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Caja_TextChanged(object sender, EventArgs e)
		{

			//si es campoClave actualiza la valoración del registro

			if (this.campoClave)
			{
				// Only key fields are rated, and the images are refreshed only for a positive
				// result.
				int valor = Funciones.Valoraciones.Valorar(this._Valor);
				if (valor > 0)
				{
					if (this._Imagen1 != null)
						this._Imagen1.RefrescaImagen(valor);
					if (this._Imagen2 != null)
						this._Imagen2.RefrescaImagen(valor);

				}
			}
			// Raised on every text change, including those made in code.
			LanzaDespuesDeCargar(null);
		}

		private void Caja_Enter(object sender, EventArgs e)
		{
			//si no es campo clave, ponemos el fondo de la caja en color gris
			if (!this._CampoClave)
				this.Caja.BackColor = System.Drawing.Color.LightGray;

			// Saves the value on entry so that Leave can tell whether it changed.
			this.valorInicial = this._Valor;
		}




		private void Caja_DoubleClick(object sender, EventArgs e)
		{
			//Este evento llama a la ventana del calendario en caso de ser de tipo fecha
			if (this._TipoDato == TipoDato.FECHA)
			{
				//lanzamos el calendario
				Controles.Calendario.Calendario Calendario = new Controles.Calendario.Calendario();
				Calendario.Fecha = this._Valor;
				Calendario.ShowDialog();
				// "-1" from the calendar means no date was chosen, so the value is left unchanged.
				if (Calendario.Fecha != "-1")
					this._Valor = Calendario.Fecha;
				Calendario.Dispose();
			}
		}

		private void undoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Deshace la última operación
			this.Caja.Undo();
		}

		private void introduceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Introduce la fecha de hoy
			this._Valor = Funciones.Fechas.FechaHoy();
		}

	}
}
