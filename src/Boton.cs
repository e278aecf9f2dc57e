/*
 * Wraps a single Button in a user control whose icon is picked from an embedded image list by the
 * Tipo value, and forwards the inner button's clicks as the control's own __AlPulsar event through
 * button1_Click and lanzaAlPulsar. Property setters push their values onto the inner button at
 * once, and Resize keeps that button the same size as the control. The nested ControlDesigner
 * gives the control a smart-tag panel, built by ControlActionList, that edits text, icon type and
 * contextual help and shows position and size. VariablesGlobales holds static settings and lists
 * shared across the program, plus a helper that assembles application data.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

#endregion

namespace Controles
{
	/// <summary>
	/// User control
	/// </summary>
	[System.ComponentModel.DesignerAttribute(typeof(Boton.ControlDesigner))]
	[System.ComponentModel.DefaultEvent("__AlPulsar")]
	public class Boton : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Container that owns imageList1, so Dispose releases the image list through it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Same instance as ListaImagenes once the constructor has run, so code may reach the
		/// images under either name.
		/// </summary>
		public System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Member order matches the image indices 0 to 34 set in _TipoBoton, so a new member needs
		/// both an image at the matching index and its own line in that setter.
		/// </summary>
		public enum Tipo
		{
			PROCESO,BORRADO,GUARDAR,ACEPTAR,CANCELAR,EDITAR,COPIARPEGAR,CORTARPEGAR,VER,ZIP,PDF,
			BMP,INTERNET,CALCULADORA,DOC,BASURA,CORREO,IMPRESORA,DISCODURO,CASA,BOMBILLA,INFORMACION,
			RELOJ,CALENDARIO,CARPETILLA,USUARIOS,PLANIFICACION,APAGAR,MONITOR,CAJA,CARPETA,LAPIZ,RAR,TXT,USB
		};
		/// <summary>
		/// The event is backed by the private delegate alPulsar. Click handlers attached to the inner
		/// button never reach outside code; only handlers added to __AlPulsar run when the button
		/// is clicked.
		/// </summary>
		[Description("Se produce al pulsar sobre el ratón")]
		public event System.EventHandler __AlPulsar
		{
			// Synchronized locks the instance while a handler is added or removed, so concurrent
			// subscriptions cannot lose an update to alPulsar.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				alPulsar += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				alPulsar -= value;
			}
		}
		/// <summary>
		/// Backing delegate for __AlPulsar; it stays null until a handler is added.
		/// </summary>
		private EventHandler alPulsar;
		private string textoBoton;
		public System.Windows.Forms.ImageList ListaImagenes;
		private Tipo tipoBoton;
		
		[Category("_FenveVan")]
		[Description("Obtiene o establece la ayuda contextual del control")]
		[DefaultValue("")]
		private string ayudaContextual;

		[Category("_FenveVan"), DefaultValue(""), Description("Texto del botón")]
		public string _TextoBoton
		{
			get
			{
				return textoBoton;
			}
			set
			{
				// The getter returns this field and not button1.Text, so the two only agree if the
				// text is set through this property.
				textoBoton = value;
				button1.Text = textoBoton;
			}
		}

		[Category("_FenveVan"), DefaultValue(Tipo.PROCESO), Description("Tipo de icono del botón")]
		public Tipo _TipoBoton
		{
			get
			{
				return tipoBoton;
			}
			set
			{
				// Each member maps to the index equal to its position in Tipo, e.g. CORREO is the
				// seventeenth member and selects ImageIndex 16; setting ImageIndex replaces the
				// "kded.png" ImageKey assigned in InitializeComponent, which already shows index
				// 0, the PROCESO default.
				tipoBoton = value;
				if (tipoBoton == Tipo.PROCESO) { button1.ImageIndex = 0; }
				if (tipoBoton == Tipo.BORRADO) { button1.ImageIndex = 1; }
				if (tipoBoton == Tipo.GUARDAR) { button1.ImageIndex = 2; }
				if (tipoBoton == Tipo.ACEPTAR) { button1.ImageIndex = 3; }
				if (tipoBoton == Tipo.CANCELAR) { button1.ImageIndex = 4; }
				if (tipoBoton == Tipo.EDITAR) { button1.ImageIndex = 5; }
				if (tipoBoton == Tipo.COPIARPEGAR) { button1.ImageIndex = 6; }
				if (tipoBoton == Tipo.CORTARPEGAR) { button1.ImageIndex = 7; }
				if (tipoBoton == Tipo.VER) { button1.ImageIndex = 8; }
				if (tipoBoton == Tipo.ZIP) { button1.ImageIndex = 9; }
				if (tipoBoton == Tipo.PDF) { button1.ImageIndex = 10; }
				if (tipoBoton == Tipo.BMP) { button1.ImageIndex = 11; }
				if (tipoBoton == Tipo.INTERNET) { button1.ImageIndex = 12; }
				if (tipoBoton == Tipo.CALCULADORA) { button1.ImageIndex = 13; }
				if (tipoBoton == Tipo.DOC) { button1.ImageIndex = 14; }
				if (tipoBoton == Tipo.BASURA) { button1.ImageIndex = 15; }
				if (tipoBoton == Tipo.CORREO) { button1.ImageIndex = 16; }
				if (tipoBoton == Tipo.IMPRESORA) { button1.ImageIndex = 17; }
				if (tipoBoton == Tipo.DISCODURO) { button1.ImageIndex = 18; }
				if (tipoBoton == Tipo.CASA) { button1.ImageIndex = 19; }
				if (tipoBoton == Tipo.BOMBILLA) { button1.ImageIndex = 20; }
				if (tipoBoton == Tipo.INFORMACION) { button1.ImageIndex = 21; }
				if (tipoBoton == Tipo.RELOJ) { button1.ImageIndex = 22; }
				if (tipoBoton == Tipo.CALENDARIO) { button1.ImageIndex = 23; }
				if (tipoBoton == Tipo.CARPETILLA) { button1.ImageIndex = 24; }
				if (tipoBoton == Tipo.USUARIOS) { button1.ImageIndex = 25; }
				if (tipoBoton == Tipo.PLANIFICACION) { button1.ImageIndex = 26; }
				if (tipoBoton == Tipo.APAGAR) { button1.ImageIndex = 27; }
				if (tipoBoton == Tipo.MONITOR) { button1.ImageIndex = 28; }
				if (tipoBoton == Tipo.CAJA) { button1.ImageIndex = 29; }
				if (tipoBoton == Tipo.CARPETA) { button1.ImageIndex = 30; }
				if (tipoBoton == Tipo.LAPIZ) { button1.ImageIndex = 31; }
				if (tipoBoton == Tipo.RAR) { button1.ImageIndex = 32; }
				if (tipoBoton == Tipo.TXT) { button1.ImageIndex = 33; }
				if (tipoBoton == Tipo.USB) { button1.ImageIndex = 34; }
			}
		}
		
		/// <summary>
		/// The setter stores the text and hands it to Funciones.Pantalla.AsociaAyudaContextual
		/// together with button1, so the help is attached to the inner button rather than to the
		/// user control.
		/// </summary>
		public string _AyudaContextual
		{
			get
			{
				return ayudaContextual;
			}
			set
			{
				ayudaContextual = value;
				Funciones.Pantalla.AsociaAyudaContextual(button1,ayudaContextual);
			}
		}
		
		/// <summary>
		/// Control Designer
		/// </summary>
		[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
		public class ControlDesigner : System.Windows.Forms.Design.ControlDesigner
		{
			/// <summary>
			/// Created on first read of ActionLists and then reused, so one ControlActionList
			/// serves the designer for this component.
			/// </summary>
			private DesignerActionListCollection actionList;

			/// <summary>
			/// Gets all the designer action list items
			/// </summary>
			public override DesignerActionListCollection ActionLists
			{
				get
				{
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
		/// ControlActionList class
		/// </summary>
		public class ControlActionList : DesignerActionList
		{
			private Boton componente;
			private DesignerActionUIService designerActionUISvc = null;

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="component">Destination control</param>
			public ControlActionList(IComponent component) : base(component)
			{
				// componente is null if the component is not a Boton, and every property below would
				// then throw.
				componente = component as Boton;
				// GetService returns null when the designer host offers no
				// DesignerActionUIService, and each setter below calls Refresh on this field.
				designerActionUISvc =
				GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
			}


			/// <summary>
			/// Text Property
			/// </summary>
			public string _TextoBoton
			{
				get
				{
					return componente._TextoBoton;
				}
				set
				{
					// Going through the PropertyDescriptor instead of assigning
					// componente._TextoBoton directly lets the designer see the change, so it is
					// recorded and serialized; Refresh then redraws the smart-tag panel with the
					// new value.
					GetPropertyByName("_TextoBoton").SetValue(componente, value);
					designerActionUISvc.Refresh(Component);
				}
			}
			public string _AyudaContextual
			{
				get
				{
					return componente._AyudaContextual;
				}
				set
				{
					GetPropertyByName("_AyudaContextual").SetValue(componente, value);
					designerActionUISvc.Refresh(Component);
				}
			}

			/// <summary>
			/// Type Property
			/// </summary>
			public Boton.Tipo _TipoBoton
			{
				get
				{
					return componente._TipoBoton;
				}
				set
				{
					GetPropertyByName("_TipoBoton").SetValue(componente, value);
					designerActionUISvc.Refresh(Component);
				}
			}

			/// <summary>
			/// Get Property
			/// </summary>
			/// <param name="propName">Nombre de la propiedad</param>
			/// <returns>Identificador de la propiedad</returns>
			private PropertyDescriptor GetPropertyByName(String propName)
			{
				// Properties are found by name, so renaming _TextoBoton, _TipoBoton or
				// _AyudaContextual on Boton makes this throw ArgumentException and also breaks the
				// matching names in GetSortedActionItems.
				PropertyDescriptor prop = TypeDescriptor.GetProperties(componente)[propName];
				if (prop == null)
				{
					throw new ArgumentException("Propiedad del TxtCoc no encontrado!", propName);
				}
				return prop;
			}

			/// <summary>
			/// Carga la lista de propiedades
			/// </summary>
			/// <returns>Devuelve la listas de todas las propiedades</returns>
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				// Builds the panel every time it is requested: two headers, three editable
				// properties placed under "Apariencia", and two read-only lines under
				// "Información".
				DesignerActionItemCollection items = new DesignerActionItemCollection();

				items.Add(new DesignerActionHeaderItem("Apariencia"));
				items.Add(new DesignerActionHeaderItem("Información"));
				items.Add(new DesignerActionPropertyItem("_TextoBoton", "Texto:", "Apariencia", "Texto del botón"));
				items.Add(new DesignerActionPropertyItem("_TipoBoton", "Tipo:", "Apariencia", "Tipo de icono del botón"));
				items.Add(new DesignerActionPropertyItem("_AyudaContextual", "Ayuda cont.:", "Apariencia", "Obtiene o establece la ayuda contextual del control"));
				System.Text.StringBuilder sb1 = new System.Text.StringBuilder("Posición: ");
				// Point.ToString gives text such as "Posición: {X=0,Y=0}", and the Size line reads
				// like "Tamaño: {Width=90, Height=45}"; both are captured when the panel is built,
				// so they only change after it is rebuilt.
				sb1.Append(componente.Location);
				System.Text.StringBuilder sb2 = new System.Text.StringBuilder("Tamaño: ");
				sb2.Append(componente.Size);
				items.Add(new DesignerActionTextItem(Convert.ToString(sb1), "Información"));
				items.Add(new DesignerActionTextItem(Convert.ToString(sb2), "Información"));

				return items;
			}

		}
		public Boton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must run after InitializeComponent, because imageList1 is still null before it.
			ListaImagenes = imageList1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing the container releases imageList1; button1 is in Controls and is disposed
			// by base.Dispose.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Boton));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "kded.png");
			this.imageList1.Images.SetKeyName(1, "edittrash.png");
			this.imageList1.Images.SetKeyName(2, "save_all.png");
			this.imageList1.Images.SetKeyName(3, "apply.png");
			this.imageList1.Images.SetKeyName(4, "button_cancel.png");
			this.imageList1.Images.SetKeyName(5, "edit.png");
			this.imageList1.Images.SetKeyName(6, "editcopy.png");
			this.imageList1.Images.SetKeyName(7, "editcut.png");
			this.imageList1.Images.SetKeyName(8, "filefind.png");
			this.imageList1.Images.SetKeyName(9, "zip.png");
			this.imageList1.Images.SetKeyName(10, "acroread.png");
			this.imageList1.Images.SetKeyName(11, "bmp.png");
			this.imageList1.Images.SetKeyName(12, "browser.png");
			this.imageList1.Images.SetKeyName(13, "calc.png");
			this.imageList1.Images.SetKeyName(14, "documents.png");
			this.imageList1.Images.SetKeyName(15, "edittrash.png");
			this.imageList1.Images.SetKeyName(16, "evolution-1.4.png");
			this.imageList1.Images.SetKeyName(17, "fileprint.png");
			this.imageList1.Images.SetKeyName(18, "hd.png");
			this.imageList1.Images.SetKeyName(19, "home.png");
			this.imageList1.Images.SetKeyName(20, "idea.png");
			this.imageList1.Images.SetKeyName(21, "info.png");
			this.imageList1.Images.SetKeyName(22, "kalarm.png");
			this.imageList1.Images.SetKeyName(23, "karbon.png");
			this.imageList1.Images.SetKeyName(24, "klipper.png");
			this.imageList1.Images.SetKeyName(25, "kontact_contacts.png");
			this.imageList1.Images.SetKeyName(26, "kontact_date.png");
			this.imageList1.Images.SetKeyName(27, "logout.png");
			this.imageList1.Images.SetKeyName(28, "mymac.png");
			this.imageList1.Images.SetKeyName(29, "package.png");
			this.imageList1.Images.SetKeyName(30, "package_wordprocessing.png");
			this.imageList1.Images.SetKeyName(31, "pencil.png");
			this.imageList1.Images.SetKeyName(32, "rar.png");
			this.imageList1.Images.SetKeyName(33, "txt.png");
			this.imageList1.Images.SetKeyName(34, "usb.png");
			// 
			// button1
			// 
			this.button1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.button1.ImageKey = "kded.png";
			this.button1.ImageList = this.imageList1;
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(90, 45);
			this.button1.TabIndex = 0;
			this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Boton
			// 
			this.Controls.Add(this.button1);
			this.ForeColor = System.Drawing.Color.Navy;
			this.Name = "Boton";
			this.Size = new System.Drawing.Size(90, 45);
			this.Resize += new System.EventHandler(this.Boton_Resize);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Virtual so a subclass can add behaviour around raising the event; the EventArgs come
		/// from the inner button, but the sender is this control.
		/// </summary>
		protected virtual void lanzaAlPulsar(System.EventArgs e)
		{
			// With no subscribers alPulsar is null, and the click is ignored.
			if (alPulsar != null)
				alPulsar(this,e);
		}
		
		private void button1_Click(object sender, System.EventArgs e)
		{
			lanzaAlPulsar(e);
		}

		/// <summary>
		/// button1 sits at (0,0), so copying Height and Width makes it fill the control; both start
		/// at 90 by 45.
		/// </summary>
		private void Boton_Resize(object sender, EventArgs e)
		{
			this.button1.Height=this.Height;
			this.button1.Width=this.Width;
		}
	}
	/// <summary>
	/// Static state shared by the whole program; the lists without an initializer, such as
	/// Listados, DatosDefecto, Parametros, EstructuraMenu and Mensajes, start null, while
	/// Diccionario and LecturaTemporal start empty.
	/// </summary>
	public class VariablesGlobales
	{
		public static string CadenaConexion;
		public static bool EsDemo;
		public static bool SePermiteInformes;
		public static bool EnDesarrollo;
		public static bool GuardarLog;
		public static string NombreAplicacion;
		public static int CodigoPrograma;
		public static bool TieneControlUsuarios;
		public static bool TieneControlBasesDatos;
		public static bool TieneComprarAhora;
		public static Objetos.BaseDatos Estructura;
		public static string Usuario;
		/// <summary>
		/// Starts at 1 before any other value is assigned.
		/// </summary>
		public static int Idioma = 1;
		/// <summary>
		/// Diccionario de las palabras
		/// </summary>
		public static List<Objetos.Palabra> Diccionario = new List<Objetos.Palabra>();
		/// <summary>
		/// Almacena el estado de los listados, indicando cuales son temporales o definitivos
		/// </summary>
		public static List<Objetos.oLecturaTemporal> LecturaTemporal = new List<Objetos.oLecturaTemporal>();
		/// <summary>
		/// Almacena los datos de los listados generados a partir de constructores en el programa
		/// </summary>
		public static List<Objetos.oListado> Listados;
		public static List<Objetos.DatoDefecto> DatosDefecto;
		public static List<Objetos.Parametro> Parametros;
		public static List<Objetos.NodoMenu> EstructuraMenu;
		public static string ArchivoBaseDatos;
		/// <summary>
		/// Creates a new Aplicacion on every call and fills its short name, long name and version
		/// from three separate Funciones.Aplicacion calls, so callers get no shared or cached
		/// instance.
		/// </summary>
		public static Objetos.Aplicacion DatosAplicacion()
		{
			Controles.Objetos.Aplicacion oAplicacion=new Controles.Objetos.Aplicacion();

			oAplicacion.NombreCorto=Funciones.Aplicacion.NombreCortoAplicacion();
			oAplicacion.NombreLargo=Funciones.Aplicacion.NombreAplicacion();
			oAplicacion.Version=Funciones.Aplicacion.NumeroVersion();

			return oAplicacion;
		}

		/// <summary>
		/// Almacena los datos del diccionario de mensajes
		/// </summary>
		public static List<Objetos.oMensaje> Mensajes;
		
		/// <summary>
		/// Starts false until some code sets it.
		/// </summary>
		public static bool TieneManualPDF = false;

		public static string AbreviaturaAplicacion;
	}
}
