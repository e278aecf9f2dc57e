namespace Controles
{
    public class Imagen
    {
        public enum Tipo { }
        public System.Drawing.Image DevuelveImagen(Tipo tipo) { return null; }
    }
}
