-- Treasury reports. Budget types: ini (initial figure) and act (current figure); execution types:
-- com and gir, as in the view Ejecutado. The codes are short because the report layer
-- builds the procedure names from them and MariaDB takes names of 64 characters at most. The
-- procedures it names share the bodies of the GP_Reporte_* procedures.
DELIMITER //
-- Budget of the year by month, per component, activity and budget line of the goal.
CREATE PROCEDURE GP_Reporte_presupuesto(IN p_tp VARCHAR(20), IN p_iAnio INT, IN p_iProyectoId INT)
BEGIN
  SELECT c.vNombre vComponente, a.vNombre vActividad, pa.vPartidaId, pa.vNombre vPartida,
    SUM(CASE WHEN x.vMes = '01' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dEne,
    SUM(CASE WHEN x.vMes = '02' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dFeb,
    SUM(CASE WHEN x.vMes = '03' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dMar,
    SUM(CASE WHEN x.vMes = '04' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dAbr,
    SUM(CASE WHEN x.vMes = '05' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dMay,
    SUM(CASE WHEN x.vMes = '06' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dJun,
    SUM(CASE WHEN x.vMes = '07' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dJul,
    SUM(CASE WHEN x.vMes = '08' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dAgo,
    SUM(CASE WHEN x.vMes = '09' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dSet,
    SUM(CASE WHEN x.vMes = '10' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dOct,
    SUM(CASE WHEN x.vMes = '11' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dNov,
    SUM(CASE WHEN x.vMes = '12' THEN IF(p_tp = 'ini', x.dInicial, x.dActual) ELSE 0 END) dDic,
    SUM(IF(p_tp = 'ini', x.dInicial, x.dActual)) dTotal
  FROM Presupuesto x
  JOIN Actividad a ON a.iActividadId = x.iActividadId AND a.iProyectoId = p_iProyectoId
  JOIN Componente c ON c.iComponenteId = a.iComponenteId
  JOIN Partida pa ON pa.vPartidaId = x.vPartidaId
  WHERE x.iAnio = p_iAnio
  GROUP BY c.iComponenteId, a.iActividadId, pa.vPartidaId ORDER BY c.iOrden, a.iOrden, pa.vPartidaId;
END//
-- Execution of the year by month.
CREATE PROCEDURE GP_Reporte_ejecucion(IN p_te VARCHAR(20), IN p_iAnio INT, IN p_iProyectoId INT)
BEGIN
  SELECT c.vNombre vComponente, a.vNombre vActividad, pa.vPartidaId, pa.vNombre vPartida,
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
    SUM(CASE WHEN x.vMes = '12' THEN x.dMonto ELSE 0 END) dDic,
    SUM(x.dMonto) dTotal
  FROM Ejecutado x
  JOIN Actividad a ON a.iActividadId = x.iActividadId AND a.iProyectoId = p_iProyectoId
  JOIN Componente c ON c.iComponenteId = a.iComponenteId
  JOIN Partida pa ON pa.vPartidaId = x.vPartidaId
  WHERE x.sTipo = p_te AND x.iAnio = p_iAnio
  GROUP BY c.iComponenteId, a.iActividadId, pa.vPartidaId ORDER BY c.iOrden, a.iOrden, pa.vPartidaId;
END//
-- Budget, execution and balance of the months p_mesI to p_mesF.
CREATE PROCEDURE GP_Reporte_estado(IN p_tp VARCHAR(20), IN p_te VARCHAR(20), IN p_iAnio INT, IN p_iProyectoId INT,
  IN p_mesI VARCHAR(2), IN p_mesF VARCHAR(2))
BEGIN
  SELECT c.vNombre vComponente, a.vNombre vActividad, pa.vPartidaId, pa.vNombre vPartida, x.dPresupuesto, IFNULL(e.dEjecutado, 0) dEjecutado,
    x.dPresupuesto - IFNULL(e.dEjecutado, 0) dSaldo
  FROM (SELECT iActividadId, vPartidaId, SUM(IF(p_tp = 'ini', dInicial, dActual)) dPresupuesto FROM Presupuesto
        WHERE iAnio = p_iAnio AND vMes BETWEEN p_mesI AND p_mesF GROUP BY iActividadId, vPartidaId) x
  JOIN Actividad a ON a.iActividadId = x.iActividadId AND a.iProyectoId = p_iProyectoId
  JOIN Componente c ON c.iComponenteId = a.iComponenteId
  JOIN Partida pa ON pa.vPartidaId = x.vPartidaId
  LEFT JOIN (SELECT iActividadId, vPartidaId, SUM(dMonto) dEjecutado FROM Ejecutado
             WHERE sTipo = p_te AND iAnio = p_iAnio AND vMes BETWEEN p_mesI AND p_mesF
             GROUP BY iActividadId, vPartidaId) e ON e.iActividadId = x.iActividadId AND e.vPartidaId = x.vPartidaId
  ORDER BY c.iOrden, a.iOrden, pa.vPartidaId;
END//
-- The movement lines executed in the months p_mesI to p_mesF.
CREATE PROCEDURE GP_Reporte_ejecucion_detalle(IN p_te VARCHAR(20), IN p_iAnio INT, IN p_iProyectoId INT,
  IN p_mesI VARCHAR(2), IN p_mesF VARCHAR(2))
BEGIN
  SELECT c.vNombre vComponente, a.vNombre vActividad, pa.vPartidaId, pa.vNombre vPartida, x.iMovimientoId, x.vMes, x.vFecha, x.tConcepto, x.vProveedor, x.dMonto
  FROM Ejecutado x
  JOIN Actividad a ON a.iActividadId = x.iActividadId AND a.iProyectoId = p_iProyectoId
  JOIN Componente c ON c.iComponenteId = a.iComponenteId
  JOIN Partida pa ON pa.vPartidaId = x.vPartidaId
  WHERE x.sTipo = p_te AND x.iAnio = p_iAnio AND x.vMes BETWEEN p_mesI AND p_mesF
  ORDER BY c.iOrden, a.iOrden, pa.vPartidaId, x.iMovimientoId;
END//
CREATE PROCEDURE vw_GP_Presupuesto_ini_Ejecutado_girado_sel_presupuesto(IN p_iAnio INT, IN p_iProyectoId INT)
  CALL GP_Reporte_presupuesto('ini', p_iAnio, p_iProyectoId)//
CREATE PROCEDURE vw_GP_Presupuesto_act_Ejecutado_girado_sel_presupuesto(IN p_iAnio INT, IN p_iProyectoId INT)
  CALL GP_Reporte_presupuesto('act', p_iAnio, p_iProyectoId)//
CREATE PROCEDURE vw_GP_Presupuesto_actual_Ejecutado_com_sel_ejecucion(IN p_iAnio INT, IN p_iProyectoId INT)
  CALL GP_Reporte_ejecucion('com', p_iAnio, p_iProyectoId)//
CREATE PROCEDURE vw_GP_Presupuesto_actual_Ejecutado_gir_sel_ejecucion(IN p_iAnio INT, IN p_iProyectoId INT)
  CALL GP_Reporte_ejecucion('gir', p_iAnio, p_iProyectoId)//
CREATE PROCEDURE vw_GP_Presupuesto_ini_Ejecutado_com_sel_estado_mensual(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vMes VARCHAR(2))
  CALL GP_Reporte_estado('ini', 'com', p_iAnio, p_iProyectoId, p_vMes, p_vMes)//
CREATE PROCEDURE vw_GP_Presupuesto_ini_Ejecutado_com_sel_ejecucion_mensual(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vMes VARCHAR(2))
  CALL GP_Reporte_ejecucion_detalle('com', p_iAnio, p_iProyectoId, p_vMes, p_vMes)//
CREATE PROCEDURE vw_GP_Presupuesto_ini_Ejecutado_com_sel_estado_trimestral(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vTrimestre VARCHAR(1))
  CALL GP_Reporte_estado('ini', 'com', p_iAnio, p_iProyectoId, LPAD(p_vTrimestre * 3 - 2, 2, '0'), LPAD(p_vTrimestre * 3, 2, '0'))//
CREATE PROCEDURE vw_GP_Presupuesto_ini_Ejecutado_com_sel_ejecucion_trimestral(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vTrimestre VARCHAR(1))
  CALL GP_Reporte_ejecucion_detalle('com', p_iAnio, p_iProyectoId, LPAD(p_vTrimestre * 3 - 2, 2, '0'), LPAD(p_vTrimestre * 3, 2, '0'))//
CREATE PROCEDURE vw_GP_Presupuesto_ini_Ejecutado_com_sel_estado_anual(IN p_iAnio INT, IN p_iProyectoId INT)
  CALL GP_Reporte_estado('ini', 'com', p_iAnio, p_iProyectoId, '01', '12')//
CREATE PROCEDURE vw_GP_Presupuesto_ini_Ejecutado_gir_sel_estado_mensual(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vMes VARCHAR(2))
  CALL GP_Reporte_estado('ini', 'gir', p_iAnio, p_iProyectoId, p_vMes, p_vMes)//
CREATE PROCEDURE vw_GP_Presupuesto_ini_Ejecutado_gir_sel_ejecucion_mensual(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vMes VARCHAR(2))
  CALL GP_Reporte_ejecucion_detalle('gir', p_iAnio, p_iProyectoId, p_vMes, p_vMes)//
CREATE PROCEDURE vw_GP_Presupuesto_ini_Ejecutado_gir_sel_estado_trimestral(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vTrimestre VARCHAR(1))
  CALL GP_Reporte_estado('ini', 'gir', p_iAnio, p_iProyectoId, LPAD(p_vTrimestre * 3 - 2, 2, '0'), LPAD(p_vTrimestre * 3, 2, '0'))//
CREATE PROCEDURE vw_GP_Presupuesto_ini_Ejecutado_gir_sel_ejecucion_trimestral(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vTrimestre VARCHAR(1))
  CALL GP_Reporte_ejecucion_detalle('gir', p_iAnio, p_iProyectoId, LPAD(p_vTrimestre * 3 - 2, 2, '0'), LPAD(p_vTrimestre * 3, 2, '0'))//
CREATE PROCEDURE vw_GP_Presupuesto_ini_Ejecutado_gir_sel_estado_anual(IN p_iAnio INT, IN p_iProyectoId INT)
  CALL GP_Reporte_estado('ini', 'gir', p_iAnio, p_iProyectoId, '01', '12')//
CREATE PROCEDURE vw_GP_Presupuesto_act_Ejecutado_com_sel_estado_mensual(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vMes VARCHAR(2))
  CALL GP_Reporte_estado('act', 'com', p_iAnio, p_iProyectoId, p_vMes, p_vMes)//
CREATE PROCEDURE vw_GP_Presupuesto_act_Ejecutado_com_sel_ejecucion_mensual(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vMes VARCHAR(2))
  CALL GP_Reporte_ejecucion_detalle('com', p_iAnio, p_iProyectoId, p_vMes, p_vMes)//
CREATE PROCEDURE vw_GP_Presupuesto_act_Ejecutado_com_sel_estado_trimestral(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vTrimestre VARCHAR(1))
  CALL GP_Reporte_estado('act', 'com', p_iAnio, p_iProyectoId, LPAD(p_vTrimestre * 3 - 2, 2, '0'), LPAD(p_vTrimestre * 3, 2, '0'))//
CREATE PROCEDURE vw_GP_Presupuesto_act_Ejecutado_com_sel_ejecucion_trimestral(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vTrimestre VARCHAR(1))
  CALL GP_Reporte_ejecucion_detalle('com', p_iAnio, p_iProyectoId, LPAD(p_vTrimestre * 3 - 2, 2, '0'), LPAD(p_vTrimestre * 3, 2, '0'))//
CREATE PROCEDURE vw_GP_Presupuesto_act_Ejecutado_com_sel_estado_anual(IN p_iAnio INT, IN p_iProyectoId INT)
  CALL GP_Reporte_estado('act', 'com', p_iAnio, p_iProyectoId, '01', '12')//
CREATE PROCEDURE vw_GP_Presupuesto_act_Ejecutado_gir_sel_estado_mensual(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vMes VARCHAR(2))
  CALL GP_Reporte_estado('act', 'gir', p_iAnio, p_iProyectoId, p_vMes, p_vMes)//
CREATE PROCEDURE vw_GP_Presupuesto_act_Ejecutado_gir_sel_ejecucion_mensual(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vMes VARCHAR(2))
  CALL GP_Reporte_ejecucion_detalle('gir', p_iAnio, p_iProyectoId, p_vMes, p_vMes)//
CREATE PROCEDURE vw_GP_Presupuesto_act_Ejecutado_gir_sel_estado_trimestral(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vTrimestre VARCHAR(1))
  CALL GP_Reporte_estado('act', 'gir', p_iAnio, p_iProyectoId, LPAD(p_vTrimestre * 3 - 2, 2, '0'), LPAD(p_vTrimestre * 3, 2, '0'))//
CREATE PROCEDURE vw_GP_Presupuesto_act_Ejecutado_gir_sel_ejecucion_trimestral(IN p_iAnio INT, IN p_iProyectoId INT, IN p_vTrimestre VARCHAR(1))
  CALL GP_Reporte_ejecucion_detalle('gir', p_iAnio, p_iProyectoId, LPAD(p_vTrimestre * 3 - 2, 2, '0'), LPAD(p_vTrimestre * 3, 2, '0'))//
CREATE PROCEDURE vw_GP_Presupuesto_act_Ejecutado_gir_sel_estado_anual(IN p_iAnio INT, IN p_iProyectoId INT)
  CALL GP_Reporte_estado('act', 'gir', p_iAnio, p_iProyectoId, '01', '12')//
DELIMITER ;
