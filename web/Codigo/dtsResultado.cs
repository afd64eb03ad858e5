using System.Data;

/// <summary>
/// Typed data set of a result's participants: the table the registration page keeps in session.
/// </summary>
public partial class dtsResultadoParticipante : DataSet
{
    public class ParticipanteDataTable : DataTable
    {
        public ParticipanteDataTable() : base("Participante")
        {
            Columns.Add("vNombre", typeof(string));
            Columns.Add("vTipo", typeof(string));
        }
    }
}

/// <summary>
/// Typed data set of a result's files, kept in session in the order given by iOrden.
/// </summary>
public partial class dtsResultadoArchivo : DataSet
{
    public class ArchivoDataTable : DataTable
    {
        public ArchivoDataTable() : base("Archivo")
        {
            Columns.Add("iOrden", typeof(int));
            Columns.Add("vArchivo", typeof(string));
            Columns.Add("vTamanio", typeof(string));
            Columns.Add("vTitulo", typeof(string));
            Columns.Add("vUbicacionFisica", typeof(string));
        }
    }
}
