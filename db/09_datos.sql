-- Starting catalog: no page enters goals, components, activities, budget lines or budgets.
INSERT INTO Proyecto VALUES
 (1, 'Fortalecimiento de capacidades regionales', 'META 1', 'Capacitación y asistencia técnica', 'Gobiernos regionales', 1, 1),
 (2, 'Gestión de información territorial', 'META 2', 'Estudios y mapas temáticos', 'Gobiernos locales', 2, 1);
INSERT INTO Componente VALUES
 (1, 1, 'Capacitación', 1, 1), (2, 1, 'Asistencia técnica', 2, 1),
 (3, 2, 'Estudios', 1, 1), (4, 2, 'Difusión', 2, 1);
INSERT INTO Actividad VALUES
 (1, 1, 1, 'Cursos de gestión pública', 2, 1, 1),
 (2, 1, 1, 'Talleres descentralizados', 9, 2, 1),
 (3, 2, 1, 'Planes de trabajo regionales', 7, 1, 1),
 (4, 3, 2, 'Estudios temáticos', 4, 1, 1),
 (5, 3, 2, 'Mapas temáticos', 6, 2, 1),
 (6, 4, 2, 'Boletines informativos', 1, 1, 1);
INSERT INTO Partida VALUES
 ('2.3.1.5.1', 'Materiales y útiles de oficina'), ('2.3.2.1.2', 'Viajes domésticos'),
 ('2.3.2.7.2', 'Consultorías'), ('2.3.2.2.4', 'Servicio de publicidad e impresiones');
-- The current year's budget: 1000 a month on two budget lines of each activity.
INSERT INTO Presupuesto (iAnio, iActividadId, vPartidaId, vMes, dInicial, dActual)
SELECT YEAR(CURDATE()), a.iActividadId, p.vPartidaId, m.vMes, 1000, 1000
FROM Actividad a
JOIN Partida p ON p.vPartidaId IN (IF(a.iComponenteId IN (1, 2), '2.3.1.5.1', '2.3.2.7.2'),
                                   IF(a.iComponenteId IN (1, 2), '2.3.2.1.2', '2.3.2.2.4'))
JOIN (SELECT '01' vMes UNION SELECT '02' UNION SELECT '03' UNION SELECT '04' UNION SELECT '05' UNION SELECT '06'
      UNION SELECT '07' UNION SELECT '08' UNION SELECT '09' UNION SELECT '10' UNION SELECT '11' UNION SELECT '12') m;
-- Memo templates by movement type; their ids agree with DataXML/PlantillaMemo.xml.
INSERT INTO PlantillaMemo VALUES
 (1, 'Pago de compra', NULL, 1), (2, 'Pago de servicio', NULL, 2), (3, 'Pago de viáticos', NULL, 3), (4, 'Encargo interno', NULL, 4);
-- One expected result of each activity every quarter's last month of the current year.
INSERT INTO ResultadoEsperado (iAnio, iActividadId, vMes, iCantidad)
SELECT YEAR(CURDATE()), a.iActividadId, m.vMes, 1 FROM Actividad a
JOIN (SELECT '03' vMes UNION SELECT '06' UNION SELECT '09' UNION SELECT '12') m;
