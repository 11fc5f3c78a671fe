-- Sample data for a person starting the program: a site, a profile with a working day of two marks (and a summer
-- alternative), three workers (one with a user of their own), their calendars for the last and the current month and
-- their punches (one day misses its exit).
INSERT INTO PAC_Persona (ID, Nombre, Apellidos, NombreCompleto, PIN) VALUES
    (1, 'Ana', 'García López', 'García López, Ana', '1001'),
    (2, 'Luis', 'Martín Pérez', 'Martín Pérez, Luis', '1002'),
    (3, 'Marta', 'Ruiz Sanz', 'Ruiz Sanz, Marta', '1003');
INSERT INTO PGT_Usuario (ID, Nombre) VALUES (1, 'ana');
INSERT INTO TRA_Trabajador (IDPersona, IDUsuario) VALUES (1, 1), (2, NULL), (3, NULL);
INSERT INTO PREA_Grupo (ID, Nombre, Descripcion, IDGrupoPadre) VALUES (1, 'Oficina', 'Personal de oficina', NULL), (2, 'Almacén', 'Personal de almacén', NULL);
INSERT INTO PREA_Grupo_Trabajador (ID, IDTrabajador, IDGrupo, EsResponsable) VALUES (1, 1, 1, true), (2, 2, 1, false), (3, 3, 2, false);
INSERT INTO PREA_Calendario (ID, Descripcion, IDTrabajador) VALUES (1, 'Sede Madrid', NULL), (2, 'General', NULL), (3, 'Horario libre Madrid', NULL);
INSERT INTO PREA_Sede (ID, Nombre, Descripcion, IDCalendario) VALUES (1, 'Madrid', 'Oficinas de Madrid', 1);
INSERT INTO PREA_Perfil (ID, Nombre, Descripcion, EsHorarioLibre, TiempoNotificacionFichajePendiente, MinutosInicioJornada, MinutosFinJornada, MinutosFlexibilidad, IDTipoHora, IDCalendario)
    VALUES (1, 'General', 'Jornada de 9:00 a 17:00', false, 10, 540, 1020, 15, -1, 2),
           (2, 'Horario libre Madrid', 'Horario libre de Madrid', true, 10, NULL, NULL, NULL, -1, 3);
INSERT INTO PREA_Perfil_Sede (ID, IDPerfil, IDSede) VALUES (1, 1, 1), (2, 2, 1);
INSERT INTO PREA_TipoJornada (ID, Nombre, Descripcion, Codigo, Color, IDTipoHora, DiaCompleto, JornadaLaboral, JornadaFlexible, IgnorarMarcasOptativas, Eliminable, Modificable)
    VALUES (1, 'Jornada normal', 'De 9:00 a 17:00', 'N', 'FF92D050', -1, false, true, false, false, true, true);
INSERT INTO PREA_GrupoMarcaPeriodoTipoJornada (ID, IDTipoJornada, Nombre, Principal, Eliminado) VALUES (1, 1, 'Horario habitual', true, false), (2, 1, 'Horario de verano', false, false);
INSERT INTO PREA_MarcaPeriodoTipoJornada (ID, IDGrupoMarca, Minutos, MinutosAsignacionPRE, MinutosAsignacionPOST, Automatico, Eliminada, IDTipoHora, IDTipoIncidencia)
    VALUES (1, 1, 540, 60, 60, false, false, -1, -1), (2, 1, 1020, 60, 60, false, false, NULL, -2),
           (3, 2, 480, 60, 60, false, false, -1, -1), (4, 2, 900, 60, 60, false, false, NULL, -2);
INSERT INTO PREA_RuedaTurno (ID, Nombre, Descripcion) VALUES (1, 'Semana laboral', 'Cinco días de jornada normal');
INSERT INTO PREA_RuedaTurnosJornada (ID, IDRuedaTurnos, IDTipoJornada, Posicion) VALUES (1, 1, 1, 0), (2, 1, 1, 1), (3, 1, 1, 2), (4, 1, 1, 3), (5, 1, 1, 4);
INSERT INTO PREA_VacacionesCentro (ID, Anyo, Dias, IDTipoVacaciones) VALUES (1, EXTRACT(YEAR FROM CURRENT_DATE), 22, -2);
-- Workers 1 and 2 have the profile General since the first of last month, with calendars of their own under it.
INSERT INTO PREA_Perfil_Trabajador (ID, IDTrabajador, IDPerfil) VALUES (1, 1, 1), (2, 2, 1);
INSERT INTO PREA_HistoricoPerfilTrabajador (ID, IDTrabajador, IDPerfil, FechaInicio, FechaFin)
    VALUES (1, 1, 1, date_trunc('month', CURRENT_DATE) - interval '1 month', NULL), (2, 2, 1, date_trunc('month', CURRENT_DATE) - interval '1 month', NULL);
INSERT INTO PREA_Calendario (ID, Descripcion, IDTrabajador) VALUES (4, 'Calendario de García López, Ana', 1), (5, 'Calendario de Martín Pérez, Luis', 2);
-- The profile's weekdays of the last and the current month are normal working days.
INSERT INTO PREA_DiasCalendario (IDCalendario, Fecha, IDTipoJornada, AplicarATrabajadores)
    SELECT 2, d, 1, false FROM generate_series(date_trunc('month', CURRENT_DATE) - interval '1 month', date_trunc('month', CURRENT_DATE) + interval '1 month - 1 day', interval '1 day') d
    WHERE EXTRACT(ISODOW FROM d) < 6;
-- Expected punches of both workers for the working days up to today, and their real punches: Luis forgot to clock out
-- on the last working day before today.
INSERT INTO PREA_FichajeTeorico (IDTrabajador, Fecha, Minutos, IDMarca)
    SELECT t, d.Fecha + m.Minutos * interval '1 minute', m.Minutos, m.ID
    FROM (VALUES (1), (2)) w(t) CROSS JOIN PREA_DiasCalendario d CROSS JOIN PREA_MarcaPeriodoTipoJornada m
    WHERE d.IDCalendario = 2 AND d.Fecha <= CURRENT_DATE AND m.IDGrupoMarca = 1;
INSERT INTO PREA_Fichaje (IDTrabajador, Fecha, EsFichajeManual, Deshabilitado, IDTipoIncidencia)
    SELECT f.IDTrabajador, f.Fecha + ((f.IDTrabajador * 3 + EXTRACT(DAY FROM f.Fecha)::int) % 11 - 5) * interval '1 minute', false, false, m.IDTipoIncidencia
    FROM PREA_FichajeTeorico f JOIN PREA_MarcaPeriodoTipoJornada m ON m.ID = f.IDMarca
    WHERE f.Fecha < now() AND NOT (f.IDTrabajador = 2 AND m.Minutos = 1020 AND f.Fecha::date = (SELECT MAX(Fecha) FROM PREA_DiasCalendario WHERE IDCalendario = 2 AND Fecha < CURRENT_DATE));
-- Ana took the last working day of last week as vacations; Marta, without a profile yet, clocked in today; a supervisor
-- (Ana) entered one of her own punches by hand; Marta is waiting for her deferred registration on the Virdi reader.
INSERT INTO PREA_DiasCalendario (IDCalendario, Fecha, IDTipoJornada, AplicarATrabajadores)
    SELECT 4, MAX(Fecha), -1, false FROM PREA_DiasCalendario WHERE IDCalendario = 2 AND Fecha < date_trunc('week', CURRENT_DATE);
INSERT INTO PREA_Fichaje (IDTrabajador, Fecha, EsFichajeManual, Deshabilitado, IDTipoIncidencia) VALUES (3, CURRENT_DATE + interval '1 minute', false, false, -1);
INSERT INTO VIR_Persona (IDPersona, AltaDiferida, EsAdministradorVirdi, FichajeConHuella, FichajeConPIN, FichajeConTarjeta, UsarTodosMecanismos)
    VALUES (3, true, false, true, false, false, false);
-- A ZKTeco reader at this machine, and Ana's RFID card.
INSERT INTO REC_Recurso (ID, Nombre, IDTipoRecurso, IDPersona, Configuracion) VALUES
    (1, 'Lector ZKTeco de la entrada', -80, NULL, '<LectorZKTeco><DireccionIP>127.0.0.1</DireccionIP><Puerto>4370</Puerto></LectorZKTeco>'),
    (2, 'Tarjeta 0001', -2, 1, NULL);
UPDATE PREA_Fichaje SET EsFichajeManual = true, IDTrabajadorSupervisor = 1 WHERE ID = (SELECT MIN(ID) FROM PREA_Fichaje WHERE IDTrabajador = 1);

-- Sequences continue after the rows given here.
DO $$
DECLARE r record;
BEGIN
    FOR r IN SELECT c.relname AS tabla, a.attname AS columna FROM pg_class c JOIN pg_attribute a ON a.attrelid = c.oid
             WHERE c.relkind = 'r' AND c.relnamespace = 'public'::regnamespace AND a.attnum > 0 AND pg_get_serial_sequence(c.relname, a.attname) IS NOT NULL
    LOOP
        EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), GREATEST(1, (SELECT COALESCE(MAX(%I), 0) FROM %I)))', r.tabla, r.columna, r.columna, r.tabla);
    END LOOP;
END $$;
