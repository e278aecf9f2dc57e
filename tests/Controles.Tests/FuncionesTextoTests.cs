using Xunit;

namespace Controles.Tests
{
    public class FuncionesTextoTests
    {
        [Fact]
        public void ConcatenarYMayusculas()
        {
            Assert.Equal("ABC", Funciones.Concatenar("A", "B", "C"));
            Assert.Equal("ÁRBOL", Funciones.AMayusculas("árbol"));
        }
    }
}
