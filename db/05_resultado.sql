-- Results of activities: the result, its participants and files, and the physical progress reports
-- (results expected of each activity by month, against the enabled results registered).
DELIMITER //
CREATE PROCEDURE GP_Resultado_ins(IN p_iAnio INT, IN p_vMes VARCHAR(2), IN p_iActividadId INT, IN p_vTitulo VARCHAR(300),
  IN p_vSitioWeb VARCHAR(300), IN p_tDescripcion TEXT, IN p_vFecha VARCHAR(8), IN p_iEstado INT)
BEGIN
  INSERT INTO Resultado (iAnio, vMes, iActividadId, vTitulo, vSitioWeb, tDescripcion, vFecha, iEstado)
  VALUES (p_iAnio, p_vMes, p_iActividadId, p_vTitulo, p_vSitioWeb, p_tDescripcion, p_vFecha, p_iEstado);
  SELECT LAST_INSERT_ID();
END//
CREATE PROCEDURE GP_Resultado_upd(IN p_iResultadoId BIGINT, IN p_iAnio INT, IN p_vMes VARCHAR(2), IN p_iActividadId INT,
  IN p_vTitulo VARCHAR(300), IN p_vSitioWeb VARCHAR(300), IN p_tDescripcion TEXT, IN p_vFecha VARCHAR(8))
BEGIN
  UPDATE Resultado SET iAnio = p_iAnio, vMes = p_vMes, iActividadId = p_iActividadId, vTitulo = p_vTitulo,
    vSitioWeb = p_vSitioWeb, tDescripcion = p_tDescripcion, vFecha = p_vFecha
  WHERE iResultadoId = p_iResultadoId;
END//
CREATE PROCEDURE GP_Resultado_upd_estado(IN p_iResultadoId BIGINT, IN p_iEstado INT)
BEGIN
  UPDATE Resultado SET iEstado = p_iEstado WHERE iResultadoId = p_iResultadoId;
END//
CREATE PROCEDURE GP_Resultado_sel(IN p_iResultadoId BIGINT)
BEGIN
  SELECT iActividadId, vFecha, iAnio, vMes, tDescripcion, vTitulo, vSitioWeb, iEstado
  FROM Resultado WHERE iResultadoId = p_iResultadoId;
END//
-- "0" from a list and "" from a text box mean no filter; state "0" means every result not deleted.
CREATE PROCEDURE GP_Resultado_sel_lista(IN p_iAnio VARCHAR(10), IN p_vMes VARCHAR(2), IN p_iProyectoId VARCHAR(10),
  IN p_iComponenteId VARCHAR(10), IN p_iActividadId VARCHAR(10), IN p_iUnidadMedida VARCHAR(10), IN p_vTitulo VARCHAR(300),
  IN p_tDescripcion VARCHAR(300), IN p_vParticipante VARCHAR(200), IN p_vArchivo VARCHAR(200), IN p_vFechaI VARCHAR(8),
  IN p_vFechaF VARCHAR(8), IN p_iEstado VARCHAR(10))
BEGIN
  SELECT r.iResultadoId, r.iAnio, r.vMes, r.vFecha, r.vTitulo, r.vSitioWeb, r.iActividadId, a.vNombre vActividad,
    a.iUnidadMedida, c.vNombre vComponente, p.vAbreviatura vProyecto, r.iEstado
  FROM Resultado r
  JOIN Actividad a ON a.iActividadId = r.iActividadId
  JOIN Componente c ON c.iComponenteId = a.iComponenteId
  JOIN Proyecto p ON p.iProyectoId = a.iProyectoId
  WHERE (p_iAnio IN ('', '0') OR r.iAnio = p_iAnio)
    AND (p_vMes IN ('', '0', '00') OR r.vMes = p_vMes)
    AND (p_iProyectoId IN ('', '0') OR a.iProyectoId = p_iProyectoId)
    AND (p_iComponenteId IN ('', '0') OR a.iComponenteId = p_iComponenteId)
    AND (p_iActividadId IN ('', '0') OR a.iActividadId = p_iActividadId)
    AND (p_iUnidadMedida IN ('', '0') OR a.iUnidadMedida = p_iUnidadMedida)
    AND (p_vTitulo = '' OR r.vTitulo LIKE CONCAT('%', p_vTitulo, '%'))
    AND (p_tDescripcion = '' OR r.tDescripcion LIKE CONCAT('%', p_tDescripcion, '%'))
    AND (p_vParticipante = '' OR EXISTS (SELECT 1 FROM ResultadoParticipante rp WHERE rp.iResultadoId = r.iResultadoId
         AND rp.vNombre LIKE CONCAT('%', p_vParticipante, '%')))
    AND (p_vArchivo = '' OR EXISTS (SELECT 1 FROM ResultadoArchivo ra WHERE ra.iResultadoId = r.iResultadoId
         AND (ra.vArchivo LIKE CONCAT('%', p_vArchivo, '%') OR ra.vTitulo LIKE CONCAT('%', p_vArchivo, '%'))))
    AND (p_vFechaI = '' OR r.vFecha >= p_vFechaI)
    AND (p_vFechaF = '' OR r.vFecha <= p_vFechaF)
    AND (IF(p_iEstado IN ('', '0'), r.iEstado <> 0, r.iEstado = p_iEstado))
  ORDER BY r.iResultadoId DESC;
END//
CREATE PROCEDURE GP_ResultadoParticipante_ins(IN p_iResultadoId BIGINT, IN p_vNombre VARCHAR(200), IN p_vTipo VARCHAR(50))
BEGIN
  INSERT INTO ResultadoParticipante (iResultadoId, vNombre, vTipo) VALUES (p_iResultadoId, p_vNombre, p_vTipo);
  SELECT LAST_INSERT_ID();
END//
CREATE PROCEDURE GP_ResultadoParticipante_del(IN p_iResultadoId BIGINT)
BEGIN
  DELETE FROM ResultadoParticipante WHERE iResultadoId = p_iResultadoId;
  SELECT ROW_COUNT();
END//
CREATE PROCEDURE GP_ResultadoParticipante_sel_lista(IN p_iResultadoId BIGINT)
BEGIN
  SELECT vNombre, vTipo FROM ResultadoParticipante WHERE iResultadoId = p_iResultadoId ORDER BY iResultadoParticipanteId;
END//
CREATE PROCEDURE GP_ResultadoArchivo_ins(IN p_iResultadoId BIGINT, IN p_iOrden INT, IN p_vArchivo VARCHAR(200),
  IN p_vTamanio VARCHAR(30), IN p_vTitulo VARCHAR(300), IN p_vUbicacionFisica VARCHAR(300))
BEGIN
  INSERT INTO ResultadoArchivo VALUES (p_iResultadoId, p_iOrden, p_vArchivo, p_vTamanio, p_vTitulo, p_vUbicacionFisica);
  SELECT ROW_COUNT();
END//
CREATE PROCEDURE GP_ResultadoArchivo_del(IN p_iResultadoId BIGINT)
BEGIN
  DELETE FROM ResultadoArchivo WHERE iResultadoId = p_iResultadoId;
  SELECT ROW_COUNT();
END//
CREATE PROCEDURE GP_ResultadoArchivo_sel_lista(IN p_iResultadoId BIGINT)
BEGIN
  SELECT iOrden, vArchivo, vTamanio, vTitulo, vUbicacionFisica FROM ResultadoArchivo
  WHERE iResultadoId = p_iResultadoId ORDER BY iOrden;
END//
-- Results expected of each activity of the goal, by month.
CREATE PROCEDURE vw_GP_ResultadoEsperado_Ejecutado_sel_resultadoEsperado(IN p_iAnio INT, IN p_iProyectoId INT)
BEGIN
  SELECT c.vNombre vComponente, a.vNombre vActividad, a.iUnidadMedida,
    SUM(CASE WHEN x.vMes = '01' THEN x.iCantidad ELSE 0 END) dEne,
    SUM(CASE WHEN x.vMes = '02' THEN x.iCantidad ELSE 0 END) dFeb,
    SUM(CASE WHEN x.vMes = '03' THEN x.iCantidad ELSE 0 END) dMar,
    SUM(CASE WHEN x.vMes = '04' THEN x.iCantidad ELSE 0 END) dAbr,
    SUM(CASE WHEN x.vMes = '05' THEN x.iCantidad ELSE 0 END) dMay,
    SUM(CASE WHEN x.vMes = '06' THEN x.iCantidad ELSE 0 END) dJun,
    SUM(CASE WHEN x.vMes = '07' THEN x.iCantidad ELSE 0 END) dJul,
    SUM(CASE WHEN x.vMes = '08' THEN x.iCantidad ELSE 0 END) dAgo,
    SUM(CASE WHEN x.vMes = '09' THEN x.iCantidad ELSE 0 END) dSet,
    SUM(CASE WHEN x.vMes = '10' THEN x.iCantidad ELSE 0 END) dOct,
    SUM(CASE WHEN x.vMes = '11' THEN x.iCantidad ELSE 0 END) dNov,
    SUM(CASE WHEN x.vMes = '12' THEN x.iCantidad ELSE 0 END) dDic,
    SUM(x.iCantidad) dTotal
  FROM ResultadoEsperado x
  JOIN Actividad a ON a.iActividadId = x.iActividadId AND a.iProyectoId = p_iProyectoId
  JOIN Componente c ON c.iComponenteId = a.iComponenteId
  WHERE x.iAnio = p_iAnio
  GROUP BY c.iComponenteId, a.iActividadId ORDER BY c.iOrden, a.iOrden;
END//
-- Enabled results registered for each activity of the goal, by month.
CREATE PROCEDURE vw_GP_ResultadoEsperado_Ejecutado_sel_ejecucionFisica(IN p_iAnio INT, IN p_iProyectoId INT)
BEGIN
  SELECT c.vNombre vComponente, a.vNombre vActividad, a.iUnidadMedida,
    SUM(CASE WHEN x.vMes = '01' THEN 1 ELSE 0 END) dEne,
    SUM(CASE WHEN x.vMes = '02' THEN 1 ELSE 0 END) dFeb,
    SUM(CASE WHEN x.vMes = '03' THEN 1 ELSE 0 END) dMar,
    SUM(CASE WHEN x.vMes = '04' THEN 1 ELSE 0 END) dAbr,
    SUM(CASE WHEN x.vMes = '05' THEN 1 ELSE 0 END) dMay,
    SUM(CASE WHEN x.vMes = '06' THEN 1 ELSE 0 END) dJun,
    SUM(CASE WHEN x.vMes = '07' THEN 1 ELSE 0 END) dJul,
    SUM(CASE WHEN x.vMes = '08' THEN 1 ELSE 0 END) dAgo,
    SUM(CASE WHEN x.vMes = '09' THEN 1 ELSE 0 END) dSet,
    SUM(CASE WHEN x.vMes = '10' THEN 1 ELSE 0 END) dOct,
    SUM(CASE WHEN x.vMes = '11' THEN 1 ELSE 0 END) dNov,
    SUM(CASE WHEN x.vMes = '12' THEN 1 ELSE 0 END) dDic,
    SUM(1) dTotal
  FROM Resultado x
  JOIN Actividad a ON a.iActividadId = x.iActividadId AND a.iProyectoId = p_iProyectoId
  JOIN Componente c ON c.iComponenteId = a.iComponenteId
  WHERE x.iAnio = p_iAnio AND x.iEstado = 1
  GROUP BY c.iComponenteId, a.iActividadId ORDER BY c.iOrden, a.iOrden;
END//
-- Expected and achieved results of each activity up to the month, and the share achieved (%).
CREATE PROCEDURE vw_GP_ResultadoEsperado_Ejecutado_sel_avanceFisicoGlobal(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vMes VARCHAR(2))
BEGIN
  SELECT c.vNombre vComponente, a.vNombre vActividad, a.iUnidadMedida, e.iEsperado, IFNULL(l.iLogrado, 0) iLogrado,
    IF(e.iEsperado = 0, NULL, ROUND(IFNULL(l.iLogrado, 0) * 100 / e.iEsperado, 2)) dAvance
  FROM Actividad a
  JOIN Componente c ON c.iComponenteId = a.iComponenteId
  JOIN (SELECT iActividadId, SUM(iCantidad) iEsperado FROM ResultadoEsperado WHERE iAnio = p_iAnio AND vMes <= p_vMes
        GROUP BY iActividadId) e ON e.iActividadId = a.iActividadId
  LEFT JOIN (SELECT iActividadId, COUNT(*) iLogrado FROM Resultado WHERE iAnio = p_iAnio AND vMes <= p_vMes AND iEstado = 1
             GROUP BY iActividadId) l ON l.iActividadId = a.iActividadId
  WHERE a.iProyectoId = p_iProyectoId
  ORDER BY c.iOrden, a.iOrden;
END//
DELIMITER ;
