-- Tables of the business database (MariaDB). Months are kept as text "01".."12", dates as yyyyMMdd.
CREATE TABLE Proyecto (
  iProyectoId INT PRIMARY KEY, vNombre VARCHAR(200) NOT NULL, vAbreviatura VARCHAR(30) NOT NULL,
  tDescripcion TEXT, vPoblacionBeneficiaria VARCHAR(200), iOrden INT NOT NULL, iEstado INT NOT NULL DEFAULT 1);
CREATE TABLE Componente (
  iComponenteId INT PRIMARY KEY, iProyectoId INT NOT NULL, vNombre VARCHAR(200) NOT NULL,
  iOrden INT NOT NULL, iEstado INT NOT NULL DEFAULT 1);
CREATE TABLE Actividad (
  iActividadId INT PRIMARY KEY, iComponenteId INT NOT NULL, iProyectoId INT NOT NULL,
  vNombre VARCHAR(200) NOT NULL, iUnidadMedida INT NOT NULL, iOrden INT NOT NULL, iEstado INT NOT NULL DEFAULT 1);
CREATE TABLE Partida (vPartidaId VARCHAR(20) PRIMARY KEY, vNombre VARCHAR(200) NOT NULL);
-- Budget of a year, activity and budget line for each month: the initial figure and the current one.
CREATE TABLE Presupuesto (
  iAnio INT NOT NULL, iActividadId INT NOT NULL, vPartidaId VARCHAR(20) NOT NULL, vMes CHAR(2) NOT NULL,
  dInicial DECIMAL(14,2) NOT NULL DEFAULT 0, dActual DECIMAL(14,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (iAnio, iActividadId, vPartidaId, vMes));
CREATE TABLE PlantillaMemo (
  iPlantillaMemoId INT PRIMARY KEY, vAsunto VARCHAR(200) NOT NULL, vNota VARCHAR(200), iMovimientoTipoId INT NOT NULL);
-- iEstado: 0 deleted, 1 enabled, 2 annulled. iEstadoDGA: 1 not executed, 2 executed.
CREATE TABLE Movimiento (
  iMovimientoId BIGINT AUTO_INCREMENT PRIMARY KEY, iTipo INT NOT NULL, iAnio INT NOT NULL, vMes CHAR(2) NOT NULL,
  iAnioGirado INT NOT NULL DEFAULT 0, vMesGirado CHAR(2) NOT NULL DEFAULT '', tConcepto TEXT, dMonto DECIMAL(14,2) NOT NULL,
  vProveedor VARCHAR(200), vArchivoDigital VARCHAR(200) NOT NULL DEFAULT '', iArchivoDigitalTamanio INT NOT NULL DEFAULT 0,
  vFecha CHAR(8), iEncargoId INT NOT NULL DEFAULT 0, vComprobante VARCHAR(50), iPlantillaMemoId INT NOT NULL DEFAULT 0,
  iDestinatario INT NOT NULL DEFAULT 0, iEstado INT NOT NULL DEFAULT 1, iEstadoDGA INT NOT NULL DEFAULT 1);
CREATE TABLE MovimientoActividadPartida (
  iMovimientoId BIGINT NOT NULL, iProyectoId INT NOT NULL, iComponenteId INT NOT NULL, iActividadId INT NOT NULL,
  vPartidaId VARCHAR(20) NOT NULL, dMonto DECIMAL(14,2) NOT NULL, PRIMARY KEY (iMovimientoId, iActividadId, vPartidaId));
CREATE TABLE Bitacora (
  iBitacoraId BIGINT AUTO_INCREMENT PRIMARY KEY, vUsuarioId VARCHAR(100), vTabla VARCHAR(50), vEvento VARCHAR(100),
  iRegistro BIGINT, vFecha CHAR(8), vHora VARCHAR(12));
CREATE TABLE Resultado (
  iResultadoId BIGINT AUTO_INCREMENT PRIMARY KEY, iAnio INT NOT NULL, vMes CHAR(2) NOT NULL, iActividadId INT NOT NULL,
  vTitulo VARCHAR(300) NOT NULL, vSitioWeb VARCHAR(300), tDescripcion TEXT, vFecha CHAR(8), iEstado INT NOT NULL DEFAULT 1);
CREATE TABLE ResultadoParticipante (
  iResultadoParticipanteId BIGINT AUTO_INCREMENT PRIMARY KEY, iResultadoId BIGINT NOT NULL, vNombre VARCHAR(200), vTipo VARCHAR(50));
CREATE TABLE ResultadoArchivo (
  iResultadoId BIGINT NOT NULL, iOrden INT NOT NULL, vArchivo VARCHAR(200), vTamanio VARCHAR(30), vTitulo VARCHAR(300),
  vUbicacionFisica VARCHAR(300), PRIMARY KEY (iResultadoId, iOrden));
-- Results expected of an activity in a month of a year.
CREATE TABLE ResultadoEsperado (
  iAnio INT NOT NULL, iActividadId INT NOT NULL, vMes CHAR(2) NOT NULL, iCantidad INT NOT NULL,
  PRIMARY KEY (iAnio, iActividadId, vMes));
