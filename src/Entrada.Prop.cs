/*
 * Properties of the Entrada input control, most of them a private field with a plain get and set
 * that other code reads directly. Some forward to the inner text box Caja or the label etiqueta.
 * Others change appearance when set: _TipoDato, _CampoClave, _Obligatorio, _Mayusculas and
 * _EsPassword. _Valor reshapes date text and pads REAL and MONEDA numbers to _Decimales digits
 * after a comma. The setter reads _TipoDato and _Decimales, so set those before _Valor.
 */
using System;
using Funciones = Controles.Funciones;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace Controles
{

	/// <summary>
	/// Código relacionado con establecimiento de PROPIEDADES del control
	/// </summary>
	public partial class Entrada
	{


		[Category("_FenveVan")]
		public System.Drawing.Color _ColorFondo
		{
			get { return this.BackColor; }
			set { this.BackColor = value; }
		}


		[Category("_FenveVan"), DefaultValue("")]
		[Description("Devuelve o establece el título de la etiqueta")]
		public String _Titulo
		{
			// The text passes through Funciones.AMayusculas both when stored in the label and when
			// read back.
			get { return Funciones.AMayusculas(etiqueta.Text); }
			set { etiqueta.Text = Funciones.AMayusculas(value); }
		}


		private System.Drawing.Color _colorFondoTabla;

		public System.Drawing.Color _ColorFondoTabla
		{
			get { return _colorFondoTabla; }
			set { _colorFondoTabla = value; }
		}

		private bool _tablaNegrita;

		public bool _TablaNegrita
		{
			get { return _tablaNegrita; }
			set { _tablaNegrita = value; }
		}


		/// <summary>
		/// Both images are refreshed from Caja_TextChanged with the Funciones.Valoraciones score,
		/// but only when the field is a key field and the score is above zero.
		/// </summary>
		private Componentes.ImagenEditable imagen1;

		public Componentes.ImagenEditable _Imagen1
		{
			get { return imagen1; }
			set { imagen1 = value; }
		}

		private Componentes.ImagenEditable imagen2;

		public Componentes.ImagenEditable _Imagen2
		{
			get { return imagen2; }
			set { imagen2 = value; }
		}

		/// <summary>
		/// Read directly in Caja_Leave. When true, the final DateTime.Parse step is skipped, so the
		/// text is reshaped to dd/mm/yyyy but never checked as a real date.
		/// </summary>
		private bool esFechaMedieval;

		[Description("Mediante este tipo de fecha no se realiza la validación completa de fechas. Por ejemplo, se permite un 31/02/1000")]
		[DefaultValue(false), Category("_FenveVan")]
		public bool _EsFechaMedieval
		{
			get { return esFechaMedieval; }
			set { esFechaMedieval = value; }
		}

		/// <summary>
		/// Used by Caja_Leave only for ENTERONEGATIVO, to refill a box left empty.
		/// </summary>
		private string valorPorDefecto;

		[Description("Devuelve o establece el valor por defecto del campo"), Category("_FenveVan"), DefaultValue("")]
		public string _ValorPorDefecto
		{
			get
			{
				return valorPorDefecto;
			}
			set
			{
				valorPorDefecto = value;
			}
		}

		private bool tablaVisible;

		[Category("_FenveVan")]
		public bool _TablaVisible
		{
			get { return tablaVisible; }
			set { tablaVisible = value; }
		}

		private bool realNegativo;

		[Category("_FenveVan")]
		public bool _RealNegativo
		{
			get { return realNegativo; }
			set { realNegativo = value; }
		}

		private int tablaAncho;

		[Category("_FenveVan")]
		public int _TablaAncho
		{
			get { return tablaAncho; }
			set { tablaAncho = value; }
		}

		/// <summary>
		/// Every _Valor set writes the image-folder path joined with "\\", the value and ".pdf"
		/// into this control's _Valor.
		/// </summary>
		[Category("_FenveVan"), DefaultValue("")]
		[Description("Devuelve o establece el control de tipo pdf asociado al campo entrada (deberá ser índice)")]
		private EntradaPDF pdf;

		public EntradaPDF _Pdf
		{
			get { return pdf; }
			set { pdf = value; }
		}

		/// <summary>
		/// Captured in Caja_Enter and compared with _Valor in Caja_Leave to decide whether
		/// __AlSalirConCambio is raised.
		/// </summary>
		private string valorInicial;

		public string _ValorInicial
		{
			get { return valorInicial; }
			set { valorInicial = value; }
		}

		[Description("Devuelve o establece el valor del campo"), DefaultValue(""), Category("_FenveVan")]
		public string _Valor
		{
			// Reading a date changes Caja.Text itself, which raises TextChanged and so
			// __DespuesDeCargar. For example, "12/05/2024 0:00:00" loses "0:00:00", leaving
			// "12/05/2024 " (11 characters), which is cut to "12/05/2024".
			get
			{
				//si es fecha, para quitar horas
				if (_TipoDato == TipoDato.FECHA)
				{
					// "00:00:00" is removed first, so a time with two leading zeros goes whole
					// instead of leaving a stray "0".
					this.Caja.Text = this.Caja.Text.Replace("00:00:00", Funciones.CadenaVacia());
					this.Caja.Text = this.Caja.Text.Replace("0:00:00", Funciones.CadenaVacia());
					if (this.Caja.Text.Length > 10)
						this.Caja.Text = this.Caja.Text.Substring(0, 10);
				}

				return this.Caja.Text;
			}
			set
			{
				//si es formato MONEDA  o REAL, redondeamos
				if (_TipoDato == TipoDato.REAL || _TipoDato == TipoDato.MONEDA)
				{

					if (value != null && value != Funciones.CadenaVacia())
					{
						//redondeamos
						String valorNuevo = Convert.ToString(Math.Round(Convert.ToDouble(value), this._Decimales, MidpointRounding.AwayFromZero));

						//comprobamos que tenga el número de ceros indicados y en caso contrario rellenamos con ceros
						if (valorNuevo.IndexOf(',') >= 0)
						{
							//hay espacios decimales
							int maximo = valorNuevo.IndexOf(',') + this._Decimales + 1;
							// Padding only adds zeros. Math.Round has already limited the digits,
							// so nothing needs cutting.
							if (valorNuevo.Length < maximo)
							{
								//falta algún cero
								int rellenar = maximo - valorNuevo.Length;
								for (int i = 0; i < rellenar; i++)
									valorNuevo += "0";
							}
						}
						else
						{
							//no hay espacios decimales. Hay que añadirlos
							if (this._Decimales != 0)
							{
								// With _Decimales 0 and no comma, the rounded integer text is kept
								// as it is.
								valorNuevo += ",";
								for (int i = 0; i < this._Decimales; i++)
									valorNuevo += "0";
							}
						}

						//lo inicializamos con el valor correspondiente
						value = valorNuevo;

					}

				}

				// Null becomes an empty box. The time text is stripped before trimming, so the
				// space in front of it goes too.
				if (_TipoDato == TipoDato.FECHA)
				{
					if (value != null)
					{
						value = value.Replace("00:00:00", Funciones.CadenaVacia());
						value = value.Replace("0:00:00", Funciones.CadenaVacia());
					}
					if (value != null) value = value.Trim();
					if (value != null) Caja.Text = value;
					else Caja.Text = Funciones.CadenaVacia();
				}
				else
				{

					//no es fecha
					this.Caja.Text = value;


					// Non-date values reapply the contextual help to the box on each set.
					Funciones.Pantalla.AsociaAyudaContextual(this.Caja, this._AyudaContextual);
				}

				//miramos si hay un pdf asociado para inicializarlo
				if (this._Pdf != null)
					this._Pdf._Valor = Funciones.Archivos.LeeCarpetaImagenes() +"\\"+ value+".pdf";
				
			}
		}


		private bool esFoco;

		private bool esCampoBloqueo;

		private int indiceBarraDetalle;

		private string textoBloqueo;

		[Category("_FenveVan"), DefaultValue(false)]
		[Description("Devuelve o establece si el campo es foco")]
		public bool _EsFoco
		{
			get { return esFoco; }
			set { esFoco = value; }
		}

		[DefaultValue(false), Description("Devuelve o establece si el campo es un campo de bloqueo con algún valor"), Category("_FenveVan")]
		public bool _EsCampoBloqueo
		{
			get { return esCampoBloqueo; }
			set { esCampoBloqueo = value; }
		}

		[Category("_FenveVan")]
		public int _IndiceBarraDetalle
		{
			get { return indiceBarraDetalle; }
			set { indiceBarraDetalle = value; }
		}

		[Category("_FenveVan")]
		public string _TextoBloqueo
		{
			get { return textoBloqueo; }
			set { textoBloqueo = value; }
		}

		private bool esClaveDetalle;

		[Description("Para los campos de unión entre maestro y detalle"), DefaultValue(false), Category("_FenveVan")]
		public bool _EsClaveDetalle
		{
			get { return esClaveDetalle; }
			set { esClaveDetalle = value; }
		}

		private bool mayusculas;

		[Category("_FenveVan"), DefaultValue(false)]
		[Description("Devuelve o establece si el campo se escribe sólo en mayúsculas")]
		public bool _Mayusculas
		{
			get
			{
				return mayusculas;
			}
			set
			{
				mayusculas = value;
				// Setting false leaves CharacterCasing unchanged. _Minusculas writes the same
				// property, so whichever was last set to true decides the casing.
				if (mayusculas) this.Caja.CharacterCasing = CharacterCasing.Upper;
			}
		}

		private bool minusculas;

		[DefaultValue(false), Description("Devuelve o establece si el campo se escribe sólo en minúsculas"), Category("_FenveVan")]
		public bool _Minusculas
		{
			get
			{
				return minusculas;
			}
			set
			{
				minusculas = value;
				if (minusculas) this.Caja.CharacterCasing = CharacterCasing.Lower;
			}
		}

		private bool password;

		[Category("_FenveVan"), DefaultValue(false)]
		[Description("Devuelve o establece si el campo se presenta como una contraseña")]
		public bool _EsPassword
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
				// Setting false leaves the existing PasswordChar in place.
				if (password) Caja.PasswordChar = '*';
			}
		}

		/// <summary>
		/// Read by the _Valor setter and by Caja_Leave for rounding and zero padding.
		/// </summary>
		private int decimales;

		[Category("_FenveVan"), Description("Devuelve o establece el número de decimales del campo"), DefaultValue(false)]
		public int _Decimales
		{
			get { return decimales; }
			set { decimales = value; }
		}

		[Description("Devuelve o establece el número máximo de caracteres del campo"), Category("_FenveVan"), DefaultValue(0)]
		public int _MaxCaracteres
		{
			// A later _TipoDato of FECHA overwrites this with 10.
			get { return this.Caja.MaxLength; }
			set { this.Caja.MaxLength = value; }
		}


		private string columna;

		[Description("Devuelve o establece la columna a la que se enlazará en la base de datos"), Category("_FenveVan"), DefaultValue("")]
		public string _Columna
		{
			get { return columna; }
			set
			{
				// The title is filled from the column only while _Titulo equals
				// Funciones.CadenaVacia(). "nombre" gives a title built from "nombre:" through
				// AMayusculas.
				columna = value;
				if (_Titulo == Funciones.CadenaVacia())
					_Titulo = columna + ":";
			}
		}
		[DefaultValue(TipoDato.TEXTO), Description("Devuelve o establece el tipo de datos a introducir")]
		[Category("_FenveVan")]
		private TipoDato tipoDato;


		/// <summary>
		/// Establece o devuelve el tipo de datos del control
		/// </summary>
		public TipoDato _TipoDato
		{
			get
			{
				return tipoDato;
			}
			set
			{
				// Alignment is only ever switched to Right. A later non-numeric type does not
				// switch it back.
				tipoDato = value;
				//cambiamos el align del texto en caso de que sea numérico
				if (this.tipoDato == TipoDato.ENTERO || this.tipoDato == TipoDato.REAL || this.tipoDato == TipoDato.MONEDA || this.tipoDato == TipoDato.ENTERONEGATIVO)
				{
					this.Caja.TextAlign = HorizontalAlignment.Right;
				}
				if (tipoDato == TipoDato.FECHA)
				{
					// Width 65 fires Entrada_Resize, which narrows Caja and etiqueta to match. The
					// context menu offers the "Fecha de hoy" item, which the constructor leaves
					// detached for other types.
					this.Caja.MaxLength = 10;
					this.Width = 65;
					this.ContextMenuStrip = contextMenuStrip1;
				}
			}
		}

		[Description("Obtiene o establece la ayuda contextual del control"), Category("_FenveVan"), DefaultValue("")]
		private string ayudaContextual;

		public string _AyudaContextual
		{
			get { return ayudaContextual; }
			set
			{
				// Applied to both the box and the label. The _Valor setter reapplies it to the box
				// for non-date types.
				ayudaContextual = value;
				Funciones.Pantalla.AsociaAyudaContextual(this.Caja, ayudaContextual);
				Funciones.Pantalla.AsociaAyudaContextual(this.etiqueta, ayudaContextual);
			}
		}

		/// <summary>
		/// Devuelve o establece la disponibilidad de la caja de texto
		/// </summary>
		[Description("Devuelve o establece la disponibilidad de la caja de texto"), DefaultValue(true), Category("_FenveVan")]
		public bool _Enabled
		{
			get
			{
				// Only the text box is enabled or disabled. The label is not affected.
				return this.Caja.Enabled;
			}
			set
			{
				this.Caja.Enabled = value;
			}
		}

		private bool obligatorio;


		/// <summary>
		/// Devuelve o establece si el campo es obligatorio para guardar o no
		/// </summary>
		[Description("Devuelve o establece si el campo es clave en la base de datos"), DefaultValue(false), Category("_FenveVan")]
		public bool _Obligatorio
		{
			get
			{
				return obligatorio;
			}
			set
			{
				obligatorio = value;
				// Only true paints the box light yellow; after false the next Leave sets the colour.
				if (value)
					this.Caja.BackColor = System.Drawing.Color.LightYellow;
			}
		}
		[DefaultValue(Tipo.MAESTRO), Description("Devuelve o establece si pertenece a registros del MAESTRO o del DETALLE")]
		[Category("_FenveVan")]
		private Tipo tipo;
		/// <summary>
		/// Devuelve o establece si el registro es de MAESTRO o DETALLE
		/// </summary>
		public Tipo _Tipo
		{
			get
			{
				return tipo;
			}
			set
			{
				tipo = value;
			}
		}
		/// <summary>
		/// Read in Caja_TextChanged to score the value, in Caja_Enter to keep the grey focus colour
		/// off, and in Caja_Leave to restore yellow.
		/// </summary>
		private bool campoClave;

		/// <summary>
		/// Devuelve o establece si el campo es clave en la base de datos o no
		/// </summary>
		[Description("Devuelve o establece si el campo es clave en la base de datos"), Category("_FenveVan"), DefaultValue(false)]
		public bool _CampoClave
		{
			get
			{
				return campoClave;
			}
			set
			{
				campoClave = value;
				// Only true applies the yellow background, the bold font and width 50. Setting
				// _Ancho afterwards overrides that width.
				if (!value)
					return;
				this.Caja.BackColor = System.Drawing.Color.Yellow;
				System.Drawing.Font fuenteNegrita = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
				this.Caja.Font = fuenteNegrita;
				this.etiqueta.Font = fuenteNegrita;
				this.Width = 50;
			}
		}

		/// <summary>
		/// Devuelve o establece la fuente del control de entrada
		/// </summary>
		public System.Drawing.Font _Fuente
		{
			// A later _CampoClave true replaces this font with a bold copy of the control's font.
			get { return this.Caja.Font; }
			set { this.Caja.Font = value; }
		}
		/// <summary>
		/// Holds only the last value given to _Ancho. Width changes made by _TipoDato or
		/// _CampoClave do not update it, so the getter can differ from Width.
		/// </summary>
		private int ancho;
		/// <summary>
		/// Devuelve o establece el ancho del control
		/// </summary>
		[DefaultValue(false), Category("_FenveVan"), Description("Devuelve o establece el ancho del control")]
		public int _Ancho
		{
			get
			{
				return ancho;
			}
			set
			{
				ancho = value;
				// Setting Width fires Entrada_Resize. That stretches Caja and etiqueta to the new
				// width and, unless multiline, forces the height back to 36.
				this.Width = ancho;
			}
		}


		private bool multilinea;

		[DefaultValue(false), Description("Devuelve o establece si el campo es multilinea"), Category("_FenveVan")]
		public bool _Multilinea
		{
			get
			{
				return multilinea;
			}
			set
			{
				// Entrada_Resize reads _Multilinea, so box height follows the control only on the
				// next resize. Caja_KeyPress turns Enter into Tab only while this is false.
				this.Caja.Multiline = value;
				if (value)
					this.Caja.ScrollBars = ScrollBars.Vertical;
				else
					this.Caja.ScrollBars = ScrollBars.None;

				multilinea = value;
			}
		}
	}
}
