/*
 * Saves movements with their activity and budget-line rows, an optional uploaded document and an
 * audit entry, and forwards state changes and searches to MovimientoD. Insertar and Actualizar
 * send every write through one TransaccionD, so the header, its rows and the log entry are
 * committed or rolled back together. The document is named after the movement id, so the header is
 * written first and updated again once the file name and size are known. Files on disk follow the
 * outcome: a file written by a failed call is removed, and a replaced or cleared one is deleted
 * only after the commit.
 */
using System;

using System.Web.UI.WebControls;
using System.IO;
using System.Data;

using ELMERIA.EntidadLogica;
using ELMERIA.AccesoDato;
using ELMERIA.Utiles;

namespace ELMERIA.LogicaNegocio
{
    public class MovimientoL
    {
        /// <summary>
        /// Returns the new movement id. dt must hold the columns iProyectoId, iComponenteId,
        /// iActividadId, vPartidaId and dMonto, and each value is parsed from its string form. A
        /// blank or non-numeric cell therefore throws and rolls back the whole insert. An
        /// iTipoRegistro of 0 picks the plain log label; any other value picks the label saying
        /// balances were not validated.
        /// </summary>
        public long Insertar(Movimiento clsMovimiento, DataTable dt, FileUpload ful, string sUsuarioId, int iTipoRegistro)
        {
            // Created before the try so the catch can roll back the same transaction that every
            // write below joins.
            TransaccionD dTransaccion = new TransaccionD();
            // Assigned only when an upload is about to be saved, so the cleanup in the catch only
            // targets a file this call wrote.
            string fsServer = "";

            try
            {
                MovimientoD dMovimiento = new MovimientoD();
                MovimientoActividadPartidaD dMovimientoActividadPartida = new MovimientoActividadPartidaD();
                BitacoraD dBitacora = new BitacoraD();

                // The generated id is stored back on the entity because the child rows, the file
                // name and the log entry all need it.
                clsMovimiento.iMovimientoId = dMovimiento.Insertar(dTransaccion.Transaccion, clsMovimiento);

                MovimientoActividadPartida clsMovimientoActividadPartida;

                foreach (DataRow dr in dt.Rows)
                {
                    clsMovimientoActividadPartida = new MovimientoActividadPartida();

                    clsMovimientoActividadPartida.iMovimientoId = clsMovimiento.iMovimientoId;
                    clsMovimientoActividadPartida.iProyectoId = Int32.Parse(dr["iProyectoId"].ToString());
                    clsMovimientoActividadPartida.iComponenteId = Int32.Parse(dr["iComponenteId"].ToString());
                    clsMovimientoActividadPartida.iActividadId = Int32.Parse(dr["iActividadId"].ToString());
                    clsMovimientoActividadPartida.vPartidaId = dr["vPartidaId"].ToString();
                    // Movements of type 4 store each amount negated, so an entered 150.5 is saved
                    // as -150.5. Every other type keeps the sign as entered.
                    clsMovimientoActividadPartida.dMonto = clsMovimiento.iTipo == 4 ? Double.Parse(dr["dMonto"].ToString()) * (-1) : Double.Parse(dr["dMonto"].ToString());

                    dMovimientoActividadPartida.Insertar(dTransaccion.Transaccion, clsMovimientoActividadPartida);
                }

                // The extension check runs after the rows are inserted but still inside the
                // transaction, so a rejected file throws and rolls back the movement and its rows.
                if (ful.HasFile)
                {
                    if (!Funciones.ArchivoPermitido(ful.FileName))
                        throw new ArgumentException("Tipo de archivo no permitido: " + ful.FileName);
                    // The stored name is the movement id plus the text after the last dot, so id
                    // 37 with acta.final.pdf gives 37.pdf. With no dot, LastIndexOf returns -1 and
                    // the whole upload name becomes the extension.
                    clsMovimiento.vArchivoDigital = clsMovimiento.iMovimientoId.ToString() + "." +
                                                    ful.FileName.Substring(ful.FileName.LastIndexOf(".") + 1, ful.FileName.Length - (ful.FileName.LastIndexOf(".") + 1));
                    clsMovimiento.iArchivoDigitalTamanio = ful.PostedFile.ContentLength;

                    // The file is written before the commit; if any later step fails, the catch
                    // deletes it again.
                    fsServer = AppDomain.CurrentDomain.BaseDirectory + "\\UpLoad\\Movimiento\\" + clsMovimiento.vArchivoDigital;
                    ful.SaveAs(fsServer);
                }

                // This second write of the header is needed because the file name and size depend
                // on the id, which is known only after the insert. Without an upload, it rewrites
                // the entity as received.
                dMovimiento.Actualizar(dTransaccion.Transaccion, clsMovimiento);

                if (iTipoRegistro == 0)
                    dBitacora.Insertar(dTransaccion.Transaccion, sUsuarioId, "Movimiento", "Insertar", clsMovimiento.iMovimientoId);
                else
                    dBitacora.Insertar(dTransaccion.Transaccion, sUsuarioId, "Movimiento", "Insertar sin validación de saldos", clsMovimiento.iMovimientoId);

                // The log entry shares the transaction with the movement, so both are committed by
                // this one call.
                dTransaccion.Commit();

                return clsMovimiento.iMovimientoId;
            }
            catch
            {
                // Undoes every write made through the transaction, removes the file saved by this
                // call if one exists, and then rethrows the original exception.
                dTransaccion.Rollback();
                if (File.Exists(fsServer))
                    File.Delete(fsServer);
                throw;
            }
        }

        /// <summary>
        /// Replaces the movement's rows with the current contents of dt and updates its document
        /// and header in one transaction. chk asks to drop the attached document and is honoured
        /// only while it is visible; otherwise a new upload, if any, replaces the current file.
        /// iTipoRegistro selects the log label as in Insertar.
        /// </summary>
        public void Actualizar(Movimiento clsMovimiento, DataTable dt, FileUpload ful, CheckBox chk, string sUsuarioId, int iTipoRegistro)
        {
            TransaccionD dTransaccion = new TransaccionD();
            // The file name held before this call decides two things. After the commit, it decides
            // whether the old file must be removed; on failure, it decides whether a newly written
            // file must be.
            string vArchivoAnterior = clsMovimiento.vArchivoDigital;

            try
            {
                MovimientoD dMovimiento = new MovimientoD();
                MovimientoActividadPartidaD dMovimientoActividadPartida = new MovimientoActividadPartidaD();
                BitacoraD dBitacora = new BitacoraD();

                // All stored rows of the movement are deleted and rebuilt from dt, so rows the
                // user removed are simply not reinserted.
                dMovimientoActividadPartida.Eliminar(dTransaccion.Transaccion, clsMovimiento.iMovimientoId);

                MovimientoActividadPartida clsActividadPartida;

                foreach (DataRow dr in dt.Rows)
                {
                    // Rows marked Deleted in dt are skipped: their current values cannot be read,
                    // and they must not be reinserted.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        clsActividadPartida = new MovimientoActividadPartida();

                        clsActividadPartida.iMovimientoId = clsMovimiento.iMovimientoId;
                        clsActividadPartida.iProyectoId = Int32.Parse(dr["iProyectoId"].ToString());
                        clsActividadPartida.iComponenteId = Int32.Parse(dr["iComponenteId"].ToString());
                        clsActividadPartida.iActividadId = Int32.Parse(dr["iActividadId"].ToString());
                        clsActividadPartida.vPartidaId = dr["vPartidaId"].ToString();
                        clsActividadPartida.dMonto = clsMovimiento.iTipo == 4 ? Double.Parse(dr["dMonto"].ToString()) * (-1) : 
                                                                                Double.Parse(dr["dMonto"].ToString());

                        dMovimientoActividadPartida.Insertar(dTransaccion.Transaccion, clsActividadPartida);
                    }
                }

                // Clearing the document takes priority over an upload sent in the same request. If
                // a file was attached, the emptied name now differs from it, so the old file is
                // deleted after the commit.
                if (chk.Visible && chk.Checked)
                {
                    clsMovimiento.vArchivoDigital = "";
                    clsMovimiento.iArchivoDigitalTamanio = 0;
                }
                else
                {
                    if (ful.HasFile)
                    {
                        if (!Funciones.ArchivoPermitido(ful.FileName))
                            throw new ArgumentException("Tipo de archivo no permitido: " + ful.FileName);
                        string fsServer = AppDomain.CurrentDomain.BaseDirectory + "\\UpLoad\\Movimiento\\";

                        clsMovimiento.vArchivoDigital = clsMovimiento.iMovimientoId.ToString() + "." +
                        ful.FileName.Substring(ful.FileName.LastIndexOf(".") + 1, ful.FileName.Length - (ful.FileName.LastIndexOf(".") + 1));
                        clsMovimiento.iArchivoDigitalTamanio = ful.PostedFile.ContentLength;

                        ful.SaveAs(fsServer + clsMovimiento.vArchivoDigital);
                    }
                }

                dMovimiento.Actualizar(dTransaccion.Transaccion, clsMovimiento);

                if (iTipoRegistro == 0)
                    dBitacora.Insertar(dTransaccion.Transaccion, sUsuarioId, "Movimiento", "Actualizar", clsMovimiento.iMovimientoId);
                else
                    dBitacora.Insertar(dTransaccion.Transaccion, sUsuarioId, "Movimiento", "Actualizar sin validación de saldos", clsMovimiento.iMovimientoId);

                dTransaccion.Commit();

                // The removed or replaced file is deleted only once the change is committed; a
                // new file of the same name has already taken its place.
                string fsAnterior = AppDomain.CurrentDomain.BaseDirectory + "\\UpLoad\\Movimiento\\" + vArchivoAnterior;
                if (vArchivoAnterior != clsMovimiento.vArchivoDigital && File.Exists(fsAnterior))
                    File.Delete(fsAnterior);
            }
            catch
            {
                // After the rollback, a newly named file written by this call is removed. When the
                // name did not change, nothing is deleted, because that path is the file the
                // record still points to.
                dTransaccion.Rollback();
                string fsNuevo = AppDomain.CurrentDomain.BaseDirectory + "\\UpLoad\\Movimiento\\" + clsMovimiento.vArchivoDigital;
                if (clsMovimiento.vArchivoDigital != vArchivoAnterior && File.Exists(fsNuevo))
                    File.Delete(fsNuevo);
                throw;
            }
        }

        /// <summary>
        /// Updates the movement without a transaction and then writes a log entry. Only iEstadoDGA
        /// values 1 and 2 produce a log entry, each with its own label; any other value updates the
        /// record without logging.
        /// </summary>
        public void ActualizarAnioMes(Movimiento clsMovimiento, string sUsuarioId)
        {
            try
            {
                MovimientoD dMovimiento = new MovimientoD();
                BitacoraD dBitacora = new BitacoraD();

                dMovimiento.ActualizarAnioMes(clsMovimiento);

                switch (clsMovimiento.iEstadoDGA)
                {
                    case 1:
                        dBitacora.Insertar(sUsuarioId, "Movimiento", "Actualizar Estado:DGA -> Sin Ejecución", clsMovimiento.iMovimientoId);
                        break;
                    case 2:
                        dBitacora.Insertar(sUsuarioId, "Movimiento", "Actualizar Estado:DGA -> Ejecutado", clsMovimiento.iMovimientoId);
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Saves the state change, then logs it with a label chosen by iEstado: 0 is Eliminar, 1 is
        /// Habilitar and 2 is Anular. Any other value is saved but not logged.
        /// </summary>
        public void ActualizarEstado(Movimiento clsMovimiento, string sUsuarioId)
        {
            try
            {
                MovimientoD dMovimiento = new MovimientoD();
                BitacoraD dBitacora = new BitacoraD();

                dMovimiento.ActualizarEstado(clsMovimiento);

                switch (clsMovimiento.iEstado)
                {
                    case 0:
                        dBitacora.Insertar(sUsuarioId, "Movimiento", "Eliminar", clsMovimiento.iMovimientoId);
                        break;
                    case 1:
                        dBitacora.Insertar(sUsuarioId, "Movimiento", "Habilitar", clsMovimiento.iMovimientoId);
                        break;
                    case 2:
                        dBitacora.Insertar(sUsuarioId, "Movimiento", "Anular", clsMovimiento.iMovimientoId);
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        public Movimiento Seleccionar(long iMovimientoId)
        {
            try
            {
                MovimientoD dMovimiento = new MovimientoD();
                
                return dMovimiento.Seleccionar(iMovimientoId);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Every filter arrives as a string and is handed to MovimientoD in the same order. The
        /// resulting table is returned without further processing.
        /// </summary>
        public DataTable SeleccionarLista(string iMovimientoId,                                          
                                          string iTipo,
                                          string iAnio,
                                          string vMes,
                                          string iAnioGirado,
                                          string vMesGirado,
                                          string iProyectoId,
                                          string iComponenteId,
                                          string iActividadId,
                                          string vPartidaId,
                                          string tConcepto,
                                          string vProveedor,
                                          string vFechaI,
                                          string vFechaF,
                                          string vComprobante,
                                          string iPlantillaMemoId,
                                          string iEstado,
                                          string iEstadoDGA)
        {
            try
            {
                MovimientoD dMovimiento = new MovimientoD();
                DataTable dt = dMovimiento.SeleccionarLista(iMovimientoId,iTipo, iAnio,vMes,iAnioGirado,vMesGirado,iProyectoId,iComponenteId,iActividadId,
                                                            vPartidaId, tConcepto, vProveedor, vFechaI,vFechaF,
                                                            vComprobante,iPlantillaMemoId, iEstado, iEstadoDGA);

                return dt;
            }
            catch
            {
                throw;
            }
        }
    }
}
