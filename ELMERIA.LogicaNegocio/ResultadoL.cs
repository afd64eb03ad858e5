/*
 * Saves results with their participant and file rows and an audit entry in one TransaccionD,
 * changes their state, and forwards lookups and searches to ResultadoD. Participants and files
 * arrive as DataTables edited by the caller. Rows in the Deleted state are left out, and the files
 * they name are removed from the Resultado upload folder. Only file metadata is stored here; this
 * class never writes the files themselves. Actualizar rebuilds both child lists from scratch and
 * deletes the files of removed rows only after the commit.
 */
using System;

using System.Data;
using System.IO;

using ELMERIA.EntidadLogica;
using ELMERIA.AccesoDato;

namespace ELMERIA.LogicaNegocio
{
    public class ResultadoL
    {
        /// <summary>
        /// Returns the new result id. dtParticipante needs vNombre and vTipo. dtArchivo needs
        /// iOrden, vArchivo, vTamanio, vTitulo and vUbicacionFisica, and iOrden is parsed as an
        /// integer, so a non-numeric order throws and rolls back everything.
        /// </summary>
        public long Insertar(Resultado clsResultado, DataTable dtParticipante, DataTable dtArchivo, string sUsuarioId)
        {
            // Created before the try so the catch can roll back every write that joined it.
            TransaccionD dTransaccion = new TransaccionD();
            try
            {
                ResultadoD dResultado = new ResultadoD();
                ResultadoParticipanteD dResultadoParticipante = new ResultadoParticipanteD();
                ResultadoArchivoD dResultadoArchivo = new ResultadoArchivoD();
                BitacoraD dBitacora = new BitacoraD();
                
                // The generated id is written back onto the entity so each child row and the log
                // entry can reference it.
                clsResultado.iResultadoId = dResultado.Insertar(dTransaccion.Transaccion, clsResultado);

                foreach (DataRow dr in dtParticipante.Rows)
                {
                    // Deleted rows are skipped because their current values cannot be read and
                    // they must not be saved.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        ResultadoParticipante clsResultadoParticipante = new ResultadoParticipante();

                        clsResultadoParticipante.iResultadoId = clsResultado.iResultadoId;
                        clsResultadoParticipante.vNombre = dr["vNombre"].ToString();
                        clsResultadoParticipante.vTipo = dr["vTipo"].ToString();

                        dResultadoParticipante.Insertar(dTransaccion.Transaccion, clsResultadoParticipante);
                    }
                }

                foreach (DataRow dr in dtArchivo.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        ResultadoArchivo clsResultadoArchivo = new ResultadoArchivo();

                        clsResultadoArchivo.iResultadoId = clsResultado.iResultadoId;
                        clsResultadoArchivo.iOrden = Int32.Parse(dr["iOrden"].ToString());
                        clsResultadoArchivo.vArchivo = dr["vArchivo"].ToString();
                        clsResultadoArchivo.vTamanio = dr["vTamanio"].ToString();
                        clsResultadoArchivo.vTitulo = dr["vTitulo"].ToString();
                        clsResultadoArchivo.vUbicacionFisica = dr["vUbicacionFisica"].ToString();

                        dResultadoArchivo.Insertar(dTransaccion.Transaccion, clsResultadoArchivo);
                    }
                    else
                    {
                        // A deleted row still holds its file name in the Original version, the
                        // only version readable once a row is deleted. That file is removed from
                        // disk here, before the commit.
                        string fsServer = AppDomain.CurrentDomain.BaseDirectory + "\\UpLoad\\Resultado\\";

                        if (File.Exists(fsServer + dr["vArchivo", DataRowVersion.Original].ToString()))
                            File.Delete(fsServer + dr["vArchivo", DataRowVersion.Original].ToString());
                    }
                }

                // Logged inside the same transaction, so the entry is committed or rolled back
                // together with the result.
                dBitacora.Insertar(dTransaccion.Transaccion, sUsuarioId, "Resultado", "Insertar", clsResultado.iResultadoId);

                dTransaccion.Commit();

                return clsResultado.iResultadoId; 
            }
            catch
            {
                // Rolls back every write made through the transaction and rethrows the original
                // exception.
                dTransaccion.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Replaces the result's participants and files with the non-deleted rows of the two
        /// tables, then updates the header and logs the change, all in one transaction. Files of
        /// rows the caller deleted are removed from disk only after the commit.
        /// </summary>
        public void Actualizar(Resultado clsResultado, DataTable dtParticipante, DataTable dtArchivo, string sUsuarioId)
        {
            TransaccionD dTransaccion = new TransaccionD();
            try
            {
                ResultadoD dResultado = new ResultadoD();
                ResultadoParticipanteD dResultadoParticipante = new ResultadoParticipanteD();
                ResultadoArchivoD dResultadoArchivo = new ResultadoArchivoD();
                BitacoraD dBitacora = new BitacoraD();
                
                // Both child lists are deleted up front and rebuilt below, so any row missing from
                // the tables disappears from the database.
                dResultadoParticipante.Eliminar(dTransaccion.Transaccion, clsResultado.iResultadoId);
                dResultadoArchivo.Eliminar(dTransaccion.Transaccion, clsResultado.iResultadoId);

                foreach (DataRow dr in dtParticipante.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        ResultadoParticipante clsResultadoParticipante = new ResultadoParticipante();

                        clsResultadoParticipante.iResultadoId = clsResultado.iResultadoId;
                        clsResultadoParticipante.vNombre = dr["vNombre"].ToString();
                        clsResultadoParticipante.vTipo = dr["vTipo"].ToString();

                        dResultadoParticipante.Insertar(dTransaccion.Transaccion, clsResultadoParticipante);
                    }
                }

                foreach (DataRow dr in dtArchivo.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        ResultadoArchivo clsResultadoArchivo = new ResultadoArchivo();
                        clsResultadoArchivo.iResultadoId = clsResultado.iResultadoId;
                        // iOrden is parsed from its string form; a blank or non-numeric value
                        // throws and rolls back the whole update.
                        clsResultadoArchivo.iOrden = Int32.Parse(dr["iOrden"].ToString());
                        clsResultadoArchivo.vArchivo = dr["vArchivo"].ToString();
                        clsResultadoArchivo.vTamanio = dr["vTamanio"].ToString();
                        clsResultadoArchivo.vTitulo = dr["vTitulo"].ToString();
                        clsResultadoArchivo.vUbicacionFisica = dr["vUbicacionFisica"].ToString();

                        dResultadoArchivo.Insertar(dTransaccion.Transaccion, clsResultadoArchivo);
                    }
                }
                
                // The header is updated after the children but still inside the transaction, so a
                // failure at any step leaves the stored result as it was.
                dResultado.Actualizar(dTransaccion.Transaccion, clsResultado);
                
                dBitacora.Insertar(dTransaccion.Transaccion, sUsuarioId, "Resultado", "Actualizar", clsResultado.iResultadoId);
                
                dTransaccion.Commit();

                // The files of removed rows are deleted only once the change is committed.
                foreach (DataRow dr in dtArchivo.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                    {
                        string fsServer = AppDomain.CurrentDomain.BaseDirectory + "\\UpLoad\\Resultado\\";

                        if (File.Exists(fsServer + dr["vArchivo", DataRowVersion.Original].ToString()))
                            File.Delete(fsServer + dr["vArchivo", DataRowVersion.Original].ToString());
                    }
                }
            }
            catch
            {
                // For a failure before the commit, this undoes every write and rethrows. The file
                // cleanup has not run yet at that point, so those files are still on disk.
                dTransaccion.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Saves the new state outside any transaction, then logs it with a label chosen by
        /// iEstado: 0 is Eliminar, 1 is Habilitar and 2 is Anular. Other values are saved without a
        /// log entry.
        /// </summary>
        public void ActualizarEstado(Resultado clsResultado, string sUsuarioId)
        {
            try
            {
                ResultadoD dResultado = new ResultadoD();
                BitacoraD dBitacora = new BitacoraD();

                dResultado.ActualizarEstado(clsResultado);

                switch (clsResultado.iEstado)
                {
                    case 0:
                        dBitacora.Insertar(sUsuarioId, "Resultado", "Eliminar", clsResultado.iResultadoId);
                        break;
                    case 1:
                        dBitacora.Insertar(sUsuarioId, "Resultado", "Habilitar", clsResultado.iResultadoId);
                        break;
                    case 2:
                        dBitacora.Insertar(sUsuarioId, "Resultado", "Anular", clsResultado.iResultadoId);
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        public Resultado Seleccionar(long iResultadoId)
        {
            try
            {
                ResultadoD dResultado = new ResultadoD();

                return dResultado.Seleccionar(iResultadoId);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// All thirteen filters arrive as strings and are forwarded to ResultadoD in the same
        /// order; the table is returned as built.
        /// </summary>
        public DataTable SeleccionarLista(string iAnio,
                                          string vMes,
                                          string iProyectoId,
                                          string iComponenteId,
                                          string iActividadId,
                                          string iUnidadMedida,
                                          string vTitulo,
                                          string tDescripcion,
                                          string vParticipante,
                                          string vArchivo,
                                          string vFechaI,
                                          string vFechaF,
                                          string iEstado)
        {
            try
            {
                ResultadoD dResultado = new ResultadoD();
                DataTable dt = dResultado.SeleccionarLista(iAnio, vMes, iProyectoId, iComponenteId, iActividadId, iUnidadMedida,
                                                           vTitulo,tDescripcion, vParticipante,vArchivo,vFechaI,vFechaF,iEstado);

                return dt;
            }
            catch
            {
                throw;
            }
        }
    }
}
