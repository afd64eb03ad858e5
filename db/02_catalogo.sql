-- Catalog procedures: goals (Proyecto), components, activities, budget lines, memo templates.
DELIMITER //
CREATE PROCEDURE GP_Proyecto_sel_lista()
BEGIN
  SELECT iProyectoId, vNombre, vAbreviatura, tDescripcion, vPoblacionBeneficiaria, iOrden, iEstado
  FROM Proyecto WHERE iEstado = 1 ORDER BY iOrden;
END//
CREATE PROCEDURE GP_Proyecto_sel(IN p_iProyectoId INT)
BEGIN
  SELECT vNombre, iOrden, iEstado FROM Proyecto WHERE iProyectoId = p_iProyectoId;
END//
CREATE PROCEDURE GP_Componente_sel_lista(IN p_iProyectoId VARCHAR(10))
BEGIN
  SELECT iComponenteId, iProyectoId, vNombre, iOrden, iEstado
  FROM Componente WHERE iEstado = 1 AND iProyectoId = p_iProyectoId ORDER BY iOrden;
END//
CREATE PROCEDURE GP_Componente_sel(IN p_iComponenteId INT)
BEGIN
  SELECT vNombre, iOrden, iEstado FROM Componente WHERE iComponenteId = p_iComponenteId;
END//
CREATE PROCEDURE GP_Actividad_sel_lista(IN p_iComponenteId VARCHAR(10))
BEGIN
  SELECT iActividadId, iComponenteId, iProyectoId, vNombre, iOrden, iEstado
  FROM Actividad WHERE iEstado = 1 AND iComponenteId = p_iComponenteId ORDER BY iOrden;
END//
CREATE PROCEDURE GP_Actividad_sel(IN p_iActividadId INT)
BEGIN
  SELECT iProyectoId, iComponenteId, vNombre, iOrden, iUnidadMedida, iEstado
  FROM Actividad WHERE iActividadId = p_iActividadId;
END//
-- Budget lines with a budget in the year for the activity; "0" or "" means every year or activity.
CREATE PROCEDURE GP_Partida_sel_lista(IN p_iAnio VARCHAR(10), IN p_iActividadId VARCHAR(10))
BEGIN
  SELECT p.vPartidaId, p.vNombre FROM Partida p
  WHERE EXISTS (SELECT 1 FROM Presupuesto pr WHERE pr.vPartidaId = p.vPartidaId
                AND (p_iAnio IN ('', '0') OR pr.iAnio = p_iAnio)
                AND (p_iActividadId IN ('', '0') OR pr.iActividadId = p_iActividadId))
  ORDER BY p.vPartidaId;
END//
CREATE PROCEDURE GP_Partida_sel(IN p_vPartidaId VARCHAR(20))
BEGIN
  SELECT vNombre FROM Partida WHERE vPartidaId = p_vPartidaId;
END//
CREATE PROCEDURE GP_PlantillaMemo_sel_lista(IN p_iMovimientoTipoId VARCHAR(10))
BEGIN
  SELECT iPlantillaMemoId, vAsunto FROM PlantillaMemo
  WHERE p_iMovimientoTipoId IN ('', '0') OR iMovimientoTipoId = p_iMovimientoTipoId ORDER BY iPlantillaMemoId;
END//
DELIMITER ;
