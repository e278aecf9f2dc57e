/*
 * Collects the user's own name and an e-mail address and checks them in Boton_Click. If they pass,
 * it sends a recommendation message to that address through the web service client, records it
 * with Funciones.GuardaEnWeb and closes. The name field can be prefilled through _Nombre, which
 * the Load handler copies in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Controles.ServicioWeb;
namespace Controles.Envios
{
public class frmRecomendarAmigo : Form
{
private IContainer components;
private GroupBox groupBox1;
private Button Boton;
private Entrada MiNombre;
private Entrada SuCorreo;
/// <summary>
/// Read only in the Load handler, so a caller must set it before the form is shown for the prefill
/// to appear.
/// </summary>
public string _Nombre = Funciones.CadenaVacia();
public string _Correo = Funciones.CadenaVacia();
public frmRecomendarAmigo()
{
this.InitializeComponent();
}
private void Boton_Click(object sender, EventArgs e)
{
// Only the first failing check is reported: each later check runs only while hayError is still false,
// so the user sees one message at a time.
bool hayError = false;
string text = Funciones.CadenaVacia();
if (this.MiNombre._Valor == Funciones.CadenaVacia())
{
hayError = true;
text = "Debe incluir su propio nombre";
}
if (!hayError && this.SuCorreo._Valor == Funciones.CadenaVacia())
{
hayError = true;
text = "Debe indicar la dirección de correo de su amigo";
}
if (!hayError && !Funciones.Validacion.EsMail(this.SuCorreo._Valor))
{
hayError = true;
text = "Debe incluir direcciones de correo válidas";
}
if (hayError)
{
Funciones.Pantalla.MuestraMensaje(text);
}
else
{
// By this point the address is known to be non-empty and to pass EsMail. The form closes as soon
// as these calls return, and no completion handler is attached to the send.
ServicioWebFenveVan servicioWebFenveVan = new ServicioWebFenveVan();
servicioWebFenveVan.EnviarCorreoAsync(this.SuCorreo._Valor, "Una recomendación", "Hola, soy " + this.MiNombre._Valor + ", prueba este programa (" + Funciones.Aplicacion.NombreCortoAplicacion() + ") que a mi me está siendo de mucha utilidad. Su página de información es: http://www.fenvevan.example");
Funciones.GuardaEnWeb(Funciones.CadenaVacia(), this.SuCorreo._Valor, this.MiNombre._Valor, VariablesGlobales.CodigoPrograma, "9", true);
this.Close();
}
}
private void frmRecomendarAmigo_Load(object sender, EventArgs e)
{
this.MiNombre._Valor = this._Nombre;
}
protected override void Dispose(bool disposing)
{
if (disposing && this.components != null)
{
this.components.Dispose();
}
base.Dispose(disposing);
}
private void InitializeComponent()
{
this.groupBox1 = new GroupBox();
Boton = new Button();
SuCorreo = new Entrada();
MiNombre = new Entrada();
this.groupBox1.SuspendLayout();
base.SuspendLayout();
this.groupBox1.Controls.Add(SuCorreo);
this.groupBox1.Controls.Add(Boton);
this.groupBox1.Controls.Add(MiNombre);
this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
this.groupBox1.Location = new System.Drawing.Point(12, 12);
this.groupBox1.Name = "groupBox1";
this.groupBox1.Size = new System.Drawing.Size(283, 134);
this.groupBox1.TabIndex = 0;
this.groupBox1.TabStop = false;
this.groupBox1.Text = "Recomendar a un amigo";
Boton.Location = new System.Drawing.Point(84, 103);
Boton.Name = "Boton";
Boton.Size = new System.Drawing.Size(113, 23);
Boton.TabIndex = 2;
Boton.Text = "Recomendar";
Boton.UseVisualStyleBackColor = true;
Boton.Click += new EventHandler(Boton_Click);
SuCorreo._Ancho = 0;
SuCorreo._AyudaContextual = null;
SuCorreo._Columna = null;
SuCorreo._Decimales = 0;
SuCorreo._IndiceBarraDetalle = 0;
SuCorreo._MaxCaracteres = 32767;
SuCorreo._Pdf = null;
SuCorreo._TablaAncho = 0;
SuCorreo._TablaVisible = false;
SuCorreo._TextoBloqueo = null;
SuCorreo._Tipo = Entrada.Tipo.MAESTRO;
SuCorreo._TipoDato = Entrada.TipoDato.TEXTO;
SuCorreo._Titulo = "SU DIRECCIÓN DE CORREO:";
SuCorreo._ValorPorDefecto = null;
SuCorreo.BackColor = System.Drawing.Color.LightSteelBlue;
SuCorreo.Location = new System.Drawing.Point(15, 61);
SuCorreo.Name = "SuCorreo";
SuCorreo.Size = new System.Drawing.Size(252, 36);
SuCorreo.TabIndex = 1;
MiNombre._Ancho = 0;
MiNombre._AyudaContextual = null;
MiNombre._Columna = null;
MiNombre._Decimales = 0;
MiNombre._IndiceBarraDetalle = 0;
MiNombre._MaxCaracteres = 32767;
MiNombre._Pdf = null;
MiNombre._TablaAncho = 0;
MiNombre._TablaVisible = false;
MiNombre._TextoBloqueo = null;
MiNombre._Tipo = Entrada.Tipo.MAESTRO;
MiNombre._TipoDato = Entrada.TipoDato.TEXTO;
MiNombre._Titulo = "MI NOMBRE:";
MiNombre._ValorPorDefecto = null;
MiNombre.BackColor = System.Drawing.Color.LightSteelBlue;
MiNombre.Location = new System.Drawing.Point(15, 19);
MiNombre.Name = "MiNombre";
MiNombre.Size = new System.Drawing.Size(252, 36);
MiNombre.TabIndex = 0;
base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
base.AutoScaleMode = AutoScaleMode.Font;
this.BackColor = System.Drawing.Color.LightSteelBlue;
base.ClientSize = new System.Drawing.Size(305, 156);
base.Controls.Add(this.groupBox1);
this.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
base.FormBorderStyle = FormBorderStyle.FixedSingle;
base.MaximizeBox = false;
base.MinimizeBox = false;
base.Name = "frmRecomendarAmigo";
base.StartPosition = FormStartPosition.CenterScreen;
this.Text = "Recomendar a un amigo";
base.Load += new EventHandler(this.frmRecomendarAmigo_Load);
this.groupBox1.ResumeLayout(false);
base.ResumeLayout(false);
}
}
}
