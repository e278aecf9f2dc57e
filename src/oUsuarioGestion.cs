/*
 * Holds one user entry for the user-management screen: user name, password and administrator
 * value, all kept as strings exactly as passed to the constructor.
 */
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data.OleDb;
using Controles.Objetos;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Reporting.WinForms;


/// <summary>
/// Usuario para la pantalla de gestión de usuario
/// </summary>
public class oUsuarioGestion
{

    public oUsuarioGestion(string _usuario, string _contrasena, string _administrador)
    {
        Usuario = _usuario;
        Contrasena = _contrasena;
        Administrador = _administrador;
    }
    public string Usuario { get; set; }
    public string Contrasena { get; set; }
    public string Administrador { get; set; }
}
