/*
 * Holds the settings of one grid column: data type, width, visibility, help and header text, the
 * bound field, and an optional related table and field. It is a plain property bag, marked
 * serializable so its private fields are persisted. Its DefaultValue attributes tell designers
 * which values count as unchanged. The getters hold the only logic: the header falls back to a
 * text built from Campo, and the related table and field never come back null.
 */
using System;
using System.ComponentModel;
using Controles;

[global::System.Serializable]
public class oColumna
{
    // Clase serializable que contiene características sobre un campo
    // dentro de un control grid
    #region Tipo del dato enumerado
    public enum TipoDato { TEXTO, NUMERO, FECHA, INDICE, REAL, MONEDA };
    #endregion
    #region Variables privadas
    private oColumna.TipoDato tipo;
    private int ancho;
    /// <summary>
    /// Starts as true so a new column matches the DefaultValue(true) on Visible, and tipo starts as
    /// TEXTO, the enum's first member, for the same reason.
    /// </summary>
    private bool  visible = true;
    private string  textoAyuda;
    private string  textoCabecera;
    private string campo;
    private string campoRelacionado;
    private string tablaRelacionada;
    #endregion
    #region oColumna()
    public oColumna()
    {
    }
    #endregion
    #region oColumna(int _ancho, bool _visible, string _ayuda, string _cabecera, oColumna.TipoDato _tipo, string _campo, string _tablarelacionada, string _camporelacionado)
    /// <summary>
    /// Sets every field. The related table argument comes before the related field argument, and
    /// since both are strings a swap would not be caught by the compiler.
    /// </summary>
    public oColumna(int _ancho, bool _visible, string _ayuda, string _cabecera, oColumna.TipoDato _tipo, string _campo, string _tablarelacionada, string _camporelacionado)
    {
        // Inicializar las variables privadas 
        campo = _campo;
        ancho = _ancho;
        visible = _visible;
        textoAyuda = _ayuda;
        textoCabecera = _cabecera;
        tipo = _tipo;
        campoRelacionado = _camporelacionado;
        tablaRelacionada = _tablarelacionada;
    }
    #endregion
    #region Parámetros		
    [DefaultValue(oColumna.TipoDato.TEXTO)]
    public oColumna.TipoDato Tipo
    {
        get { return tipo; }
        set { tipo = value; }
    }

    public int Ancho
    {
        get { return ancho; }
        set { ancho = value; }
    }

    [DefaultValue(true)]
    public bool Visible
    {
        get { return visible; }
        set { visible = value; }
    }

    [DefaultValue("")]
    public string TextoAyuda
    {
        get { return textoAyuda; }
        set { textoAyuda = value; }
    }

    [DefaultValue("")]
    public string TextoCabecera
    {
        get
        {
            if (textoCabecera == Funciones.CadenaVacia() || textoCabecera == null)
            {
                // With no header set, this keeps the first character of Campo and lowercases the
                // rest, so "NOMBRE" becomes "Nombre". It needs Campo to hold at least one
                // character.
                return Funciones.Concatenar(Campo.Substring(0, 1), Campo.Substring(1, Campo.Length - 1).ToLowerInvariant());
            }
            else
            {
                return textoCabecera;
            }
        }
        set { textoCabecera = value; }
    }

    [DefaultValue("")]
    public string Campo
    {
        get { return campo; }
        set { campo = value; }
    }

    [DefaultValue("")]
    public string CampoRelacionado {
        get
        {
            if (campoRelacionado != Funciones.CadenaVacia() && campoRelacionado != null)
            {
                return campoRelacionado;
            }
            else
            {
                return Funciones.CadenaVacia();
            }
        }
        set { campoRelacionado = value; }
    }



    [DefaultValue("")]
    public string TablaRelacionada
    {
        get {
            if (tablaRelacionada != Funciones.CadenaVacia() && tablaRelacionada != null)
            {
                return tablaRelacionada;
            }
            else
            {
                return Funciones.CadenaVacia();
            }
        }
        set { tablaRelacionada = value; }
    }
    #endregion
}
