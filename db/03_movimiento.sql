-- Treasury movements: the movement, its lines, the audit log, and the budget and spending totals
-- behind the balance.
-- Spending by type: com, committed (enabled movements by their own year and month) and gir, drawn
-- (enabled movements the DGA marked executed, by their drawn year and month).
CREATE VIEW Ejecutado AS
  SELECT 'com' sTipo, m.iMovimientoId, m.iAnio, m.vMes, m.vFecha, m.tConcepto, m.vProveedor,
    l.iActividadId, l.vPartidaId, l.dMonto
  FROM Movimiento m JOIN MovimientoActividadPartida l ON l.iMovimientoId = m.iMovimientoId
  WHERE m.iEstado = 1
  UNION ALL
  SELECT 'gir', m.iMovimientoId, m.iAnioGirado, m.vMesGirado, m.vFecha, m.tConcepto, m.vProveedor,
    l.iActividadId, l.vPartidaId, l.dMonto
  FROM Movimiento m JOIN MovimientoActividadPartida l ON l.iMovimientoId = m.iMovimientoId
  WHERE m.iEstado = 1 AND m.iEstadoDGA = 2;
DELIMITER //
CREATE PROCEDURE GP_Movimiento_ins(IN p_iTipo INT, IN p_iAnio INT, IN p_vMes VARCHAR(2), IN p_tConcepto TEXT,
  IN p_dMonto DECIMAL(14,2), IN p_vProveedor VARCHAR(200), IN p_vArchivoDigital VARCHAR(200), IN p_iArchivoDigitalTamanio INT,
  IN p_vFecha VARCHAR(8), IN p_iEncargoId INT, IN p_vComprobante VARCHAR(50), IN p_iPlantillaMemoId INT,
  IN p_iDestinatario INT, IN p_iEstado INT)
BEGIN
  INSERT INTO Movimiento (iTipo, iAnio, vMes, tConcepto, dMonto, vProveedor, vArchivoDigital, iArchivoDigitalTamanio,
    vFecha, iEncargoId, vComprobante, iPlantillaMemoId, iDestinatario, iEstado)
  VALUES (p_iTipo, p_iAnio, p_vMes, p_tConcepto, p_dMonto, p_vProveedor, p_vArchivoDigital, p_iArchivoDigitalTamanio,
    p_vFecha, p_iEncargoId, p_vComprobante, p_iPlantillaMemoId, p_iDestinatario, p_iEstado);
  SELECT LAST_INSERT_ID();
END//
CREATE PROCEDURE GP_Movimiento_upd(IN p_iMovimientoId BIGINT, IN p_iTipo INT, IN p_iAnio INT, IN p_vMes VARCHAR(2),
  IN p_tConcepto TEXT, IN p_dMonto DECIMAL(14,2), IN p_vProveedor VARCHAR(200), IN p_vArchivoDigital VARCHAR(200),
  IN p_iArchivoDigitalTamanio INT, IN p_vFecha VARCHAR(8), IN p_iEncargoId INT, IN p_vComprobante VARCHAR(50),
  IN p_iPlantillaMemoId INT, IN p_iDestinatario INT)
BEGIN
  UPDATE Movimiento SET iTipo = p_iTipo, iAnio = p_iAnio, vMes = p_vMes, tConcepto = p_tConcepto, dMonto = p_dMonto,
    vProveedor = p_vProveedor, vArchivoDigital = p_vArchivoDigital, iArchivoDigitalTamanio = p_iArchivoDigitalTamanio,
    vFecha = p_vFecha, iEncargoId = p_iEncargoId, vComprobante = p_vComprobante, iPlantillaMemoId = p_iPlantillaMemoId,
    iDestinatario = p_iDestinatario
  WHERE iMovimientoId = p_iMovimientoId;
END//
CREATE PROCEDURE GP_Movimiento_upd_anio_mes(IN p_iMovimientoId BIGINT, IN p_iAnio INT, IN p_vMes VARCHAR(2),
  IN p_iAnioGirado INT, IN p_vMesGirado VARCHAR(2), IN p_iEstadoDGA INT)
BEGIN
  UPDATE Movimiento SET iAnio = p_iAnio, vMes = p_vMes, iAnioGirado = p_iAnioGirado, vMesGirado = p_vMesGirado,
    iEstadoDGA = p_iEstadoDGA
  WHERE iMovimientoId = p_iMovimientoId;
END//
CREATE PROCEDURE GP_Movimiento_upd_estado(IN p_iMovimientoId BIGINT, IN p_iEstado INT)
BEGIN
  UPDATE Movimiento SET iEstado = p_iEstado WHERE iMovimientoId = p_iMovimientoId;
END//
CREATE PROCEDURE GP_Movimiento_sel(IN p_iMovimientoId BIGINT)
BEGIN
  SELECT iTipo, iEncargoId, vFecha, iAnio, vMes, tConcepto, dMonto, vProveedor, vArchivoDigital, iArchivoDigitalTamanio,
    vComprobante, iPlantillaMemoId, iDestinatario, iEstado, iEstadoDGA, iAnioGirado, vMesGirado
  FROM Movimiento WHERE iMovimientoId = p_iMovimientoId;
END//
-- "0" from a list and "" from a text box mean no filter; state "0" means every movement not deleted.
CREATE PROCEDURE GP_Movimiento_sel_lista(IN p_iMovimientoId VARCHAR(20), IN p_iTipo VARCHAR(10), IN p_iAnio VARCHAR(10),
  IN p_vMes VARCHAR(2), IN p_iAnioGirado VARCHAR(10), IN p_vMesGirado VARCHAR(2), IN p_iProyectoId VARCHAR(10),
  IN p_iComponenteId VARCHAR(10), IN p_iActividadId VARCHAR(10), IN p_vPartidaId VARCHAR(20), IN p_tConcepto VARCHAR(200),
  IN p_vProveedor VARCHAR(200), IN p_vFechaI VARCHAR(8), IN p_vFechaF VARCHAR(8), IN p_vComprobante VARCHAR(50),
  IN p_iPlantillaMemoId VARCHAR(10), IN p_iEstado VARCHAR(10), IN p_iEstadoDGA VARCHAR(10))
BEGIN
  SELECT m.iMovimientoId, m.iTipo,
    CASE m.iTipo WHEN 1 THEN 'Compra' WHEN 2 THEN 'Servicio' WHEN 3 THEN 'Viáticos' WHEN 4 THEN 'Encargo' END vTipo, m.iAnio, m.vMes, m.iAnioGirado, m.vMesGirado, m.vFecha, m.tConcepto, m.vProveedor,
    m.dMonto, m.vComprobante, m.iPlantillaMemoId, m.vArchivoDigital, m.iEstado, m.iEstadoDGA
  FROM Movimiento m
  WHERE (p_iMovimientoId IN ('', '0') OR m.iMovimientoId = p_iMovimientoId)
    AND (p_iTipo IN ('', '0') OR m.iTipo = p_iTipo)
    AND (p_iAnio IN ('', '0') OR m.iAnio = p_iAnio)
    AND (p_vMes IN ('', '0', '00') OR m.vMes = p_vMes)
    AND (p_iAnioGirado IN ('', '0') OR m.iAnioGirado = p_iAnioGirado)
    AND (p_vMesGirado IN ('', '0', '00') OR m.vMesGirado = p_vMesGirado)
    AND EXISTS (SELECT 1 FROM MovimientoActividadPartida l WHERE l.iMovimientoId = m.iMovimientoId AND
    (p_iProyectoId IN ('', '0') OR l.iProyectoId = p_iProyectoId)
      AND (p_iComponenteId IN ('', '0') OR l.iComponenteId = p_iComponenteId)
      AND (p_iActividadId IN ('', '0') OR l.iActividadId = p_iActividadId)
      AND (p_vPartidaId IN ('', '0') OR l.vPartidaId = p_vPartidaId))
    AND (p_tConcepto = '' OR m.tConcepto LIKE CONCAT('%', p_tConcepto, '%'))
    AND (p_vProveedor = '' OR m.vProveedor LIKE CONCAT('%', p_vProveedor, '%'))
    AND (p_vFechaI = '' OR m.vFecha >= p_vFechaI)
    AND (p_vFechaF = '' OR m.vFecha <= p_vFechaF)
    AND (p_vComprobante = '' OR m.vComprobante LIKE CONCAT('%', p_vComprobante, '%'))
    AND (p_iPlantillaMemoId IN ('', '0') OR m.iPlantillaMemoId = p_iPlantillaMemoId)
    AND (IF(p_iEstado IN ('', '0'), m.iEstado <> 0, m.iEstado = p_iEstado))
    AND (p_iEstadoDGA IN ('', '0') OR m.iEstadoDGA = p_iEstadoDGA);
END//
CREATE PROCEDURE GP_MovimientoActividadPartida_ins(IN p_iMovimientoId BIGINT, IN p_iProyectoId INT, IN p_iComponenteId INT,
  IN p_iActividadId INT, IN p_vPartidaId VARCHAR(20), IN p_dMonto DECIMAL(14,2))
BEGIN
  INSERT INTO MovimientoActividadPartida VALUES (p_iMovimientoId, p_iProyectoId, p_iComponenteId, p_iActividadId, p_vPartidaId, p_dMonto);
  SELECT ROW_COUNT();
END//
CREATE PROCEDURE GP_MovimientoActividadPartida_del(IN p_iMovimientoId BIGINT)
BEGIN
  DELETE FROM MovimientoActividadPartida WHERE iMovimientoId = p_iMovimientoId;
  SELECT ROW_COUNT();
END//
CREATE PROCEDURE GP_MovimientoActividadPartida_sel_lista(IN p_iMovimientoId BIGINT)
BEGIN
  SELECT l.iProyectoId, p.vAbreviatura vProyecto, l.iComponenteId, c.vNombre vComponente, l.iActividadId,
    a.vNombre vActividad, l.vPartidaId, pa.vNombre vPartida, ABS(l.dMonto) dMonto
  FROM MovimientoActividadPartida l
  JOIN Proyecto p ON p.iProyectoId = l.iProyectoId
  JOIN Componente c ON c.iComponenteId = l.iComponenteId
  JOIN Actividad a ON a.iActividadId = l.iActividadId
  JOIN Partida pa ON pa.vPartidaId = l.vPartidaId
  WHERE l.iMovimientoId = p_iMovimientoId
  ORDER BY p.iOrden, c.iOrden, a.iOrden, l.vPartidaId;
END//
CREATE PROCEDURE GP_Bitacora_ins(IN p_vUsuarioId VARCHAR(100), IN p_vTabla VARCHAR(50), IN p_vEvento VARCHAR(100),
  IN p_iRegistro BIGINT, IN p_vFecha VARCHAR(8), IN p_vHora VARCHAR(12))
BEGIN
  INSERT INTO Bitacora (vUsuarioId, vTabla, vEvento, iRegistro, vFecha, vHora)
  VALUES (p_vUsuarioId, p_vTabla, p_vEvento, p_iRegistro, p_vFecha, p_vHora);
END//
-- Current budget of a year by month; "0" or "" leaves a level unfiltered.
CREATE PROCEDURE GP_Presupuesto_sel_total(IN p_iAnio VARCHAR(10), IN p_iProyectoId VARCHAR(10), IN p_iComponenteId VARCHAR(10), IN p_iActividadId VARCHAR(10), IN p_vPartidaId VARCHAR(20))
BEGIN
  SELECT SUM(pr.dActual) dTotal,
    SUM(CASE WHEN pr.vMes = '01' THEN pr.dActual ELSE 0 END) dEne,
    SUM(CASE WHEN pr.vMes = '02' THEN pr.dActual ELSE 0 END) dFeb,
    SUM(CASE WHEN pr.vMes = '03' THEN pr.dActual ELSE 0 END) dMar,
    SUM(CASE WHEN pr.vMes = '04' THEN pr.dActual ELSE 0 END) dAbr,
    SUM(CASE WHEN pr.vMes = '05' THEN pr.dActual ELSE 0 END) dMay,
    SUM(CASE WHEN pr.vMes = '06' THEN pr.dActual ELSE 0 END) dJun,
    SUM(CASE WHEN pr.vMes = '07' THEN pr.dActual ELSE 0 END) dJul,
    SUM(CASE WHEN pr.vMes = '08' THEN pr.dActual ELSE 0 END) dAgo,
    SUM(CASE WHEN pr.vMes = '09' THEN pr.dActual ELSE 0 END) dSet,
    SUM(CASE WHEN pr.vMes = '10' THEN pr.dActual ELSE 0 END) dOct,
    SUM(CASE WHEN pr.vMes = '11' THEN pr.dActual ELSE 0 END) dNov,
    SUM(CASE WHEN pr.vMes = '12' THEN pr.dActual ELSE 0 END) dDic
  FROM Presupuesto pr JOIN Actividad a ON a.iActividadId = pr.iActividadId
  WHERE pr.iAnio = p_iAnio AND
    (p_iProyectoId IN ('', '0') OR a.iProyectoId = p_iProyectoId)
    AND (p_iComponenteId IN ('', '0') OR a.iComponenteId = p_iComponenteId)
    AND (p_iActividadId IN ('', '0') OR a.iActividadId = p_iActividadId)
    AND (p_vPartidaId IN ('', '0') OR pr.vPartidaId = p_vPartidaId);
END//
-- Committed spending of a year by month.
CREATE PROCEDURE GP_Movimiento_sel_ejecutado_total(IN p_iAnio VARCHAR(10), IN p_iProyectoId VARCHAR(10), IN p_iComponenteId VARCHAR(10), IN p_iActividadId VARCHAR(10), IN p_vPartidaId VARCHAR(20))
BEGIN
  SELECT SUM(x.dMonto) dTotal,
    SUM(CASE WHEN x.vMes = '01' THEN x.dMonto ELSE 0 END) dEne,
    SUM(CASE WHEN x.vMes = '02' THEN x.dMonto ELSE 0 END) dFeb,
    SUM(CASE WHEN x.vMes = '03' THEN x.dMonto ELSE 0 END) dMar,
    SUM(CASE WHEN x.vMes = '04' THEN x.dMonto ELSE 0 END) dAbr,
    SUM(CASE WHEN x.vMes = '05' THEN x.dMonto ELSE 0 END) dMay,
    SUM(CASE WHEN x.vMes = '06' THEN x.dMonto ELSE 0 END) dJun,
    SUM(CASE WHEN x.vMes = '07' THEN x.dMonto ELSE 0 END) dJul,
    SUM(CASE WHEN x.vMes = '08' THEN x.dMonto ELSE 0 END) dAgo,
    SUM(CASE WHEN x.vMes = '09' THEN x.dMonto ELSE 0 END) dSet,
    SUM(CASE WHEN x.vMes = '10' THEN x.dMonto ELSE 0 END) dOct,
    SUM(CASE WHEN x.vMes = '11' THEN x.dMonto ELSE 0 END) dNov,
    SUM(CASE WHEN x.vMes = '12' THEN x.dMonto ELSE 0 END) dDic
  FROM Ejecutado x JOIN Actividad a ON a.iActividadId = x.iActividadId
  WHERE x.sTipo = 'com' AND x.iAnio = p_iAnio AND
    (p_iProyectoId IN ('', '0') OR a.iProyectoId = p_iProyectoId)
    AND (p_iComponenteId IN ('', '0') OR a.iComponenteId = p_iComponenteId)
    AND (p_iActividadId IN ('', '0') OR a.iActividadId = p_iActividadId)
    AND (p_vPartidaId IN ('', '0') OR x.vPartidaId = p_vPartidaId);
END//
DELIMITER ;
