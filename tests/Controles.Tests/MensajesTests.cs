/*
 * Drives each message dialog of Funciones.Pantalla end to end. Prueba.AlAbrirse arms a timer
 * before the call, and the call then blocks in the dialog. The timer's callback reads the dialog's
 * text, fills any text box and presses the named button. The test then checks the captured text,
 * the returned value and that no modal form stays open. A second test times the non-blocking
 * notifier from its creation until it disposes itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Controles.Tests
{
    /// <summary>
    /// Diálogos de Funciones.Pantalla y el aviso que se cierra solo
    /// </summary>
    public class MensajesTests
    {
        [Theory]
        [InlineData("mensaje", "Aceptar", "TEXTO DEL MENSAJE", null)]
        [InlineData("sino", "Sí", "¿SEGURO?", "True")]
        [InlineData("sino", "No", "¿SEGURO?", "False")]
        [InlineData("pregunta", "Aceptar", "¿NOMBRE?", "Ana")]
        [InlineData("lista", "Aceptar", "ERRORES ENCONTRADOS|uno|dos", null)]
        [InlineData("informes", "Aceptar", "MOTOR DE INFORMES", null)]
        public void CadaDialogoMuestraSuTextoYDevuelveLoElegido(string dialogo, string boton, string texto, string esperado)
        {
            string visto = null;
            // AlAbrirse must be armed before the dialog call, because the call does not return
            // until the handler presses a button.
            Prueba.AlAbrirse(d =>
            {
                visto = DatosTests.Textos(d);
                // Every text box gets the sample name, so the question dialog returns it and
                // matches that case's expected value.
                foreach (TextBox caja in Prueba.Todos(d).OfType<TextBox>())
                    caja.Text = "Ana";
                Prueba.Pulsar(d, boton);
            });
            string devuelto = null;
            switch (dialogo)
            {
                case "mensaje": Funciones.Pantalla.MuestraMensaje("Texto del mensaje"); break;
                // Convert.ToString turns the boolean answer into "True" or "False", as the inline
                // data expects.
                case "sino": devuelto = Convert.ToString(Funciones.Pantalla.MuestraMensajeSiNo("¿Seguro?")); break;
                case "pregunta": devuelto = Funciones.Pantalla.MuestraMensajePregunta("¿Nombre?"); break;
                case "lista": Funciones.Pantalla.MuestraMensajeLista("Errores encontrados", new List<string> { "uno", "dos" }); break;
                case "informes": Funciones.Aplicacion.MuestraMensajeMotorInformes(); break;
            }

            // Expected texts are uppercase, so each dialog must show the given text uppercased. In
            // the list case the header and both items must appear.
            Assert.Contains(texto, visto);
            Assert.Equal(esperado, devuelto);
            Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f.Modal));
        }

        [Fact]
        public void ElAvisoSeMuestraSinBloquearYSeCierraSolo()
        {
            Notificador[] anteriores = Application.OpenForms.OfType<Notificador>().ToArray();
            Stopwatch reloj = Stopwatch.StartNew();
            Funciones.Pantalla.MuestraNotificador("Copia terminada");
            // Only a visible notifier that was not open before the call is taken, so a leftover
            // one cannot match. Single fails if the call produced none or several.
            Notificador aviso = Application.OpenForms.OfType<Notificador>().Single(f => f.Visible && !anteriores.Contains(f));
            // Returning within a second shows that MuestraNotificador does not wait for the notice
            // to close.
            Assert.True(reloj.ElapsedMilliseconds < 1000);
            Assert.Equal("|FenveVan.com|COPIA TERMINADA", "|" + DatosTests.Textos(aviso));

            // DoEvents pumps messages so the notifier's own closing can run; the loop ends at
            // disposal or after 8 s.
            while (!aviso.IsDisposed && reloj.ElapsedMilliseconds < 8000)
                Application.DoEvents();
            Assert.True(aviso.IsDisposed);
            // The notice must stay open at least 2 s and be gone by 8 s after the call.
            Assert.InRange(reloj.ElapsedMilliseconds, 2000, 8000);
        }
    }
}
