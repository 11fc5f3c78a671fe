-- Schema of the BD stand-in: one table per entity, the columns the module uses. No foreign keys are enforced:
-- the module stores placeholder links (a profile link to profile -1).
CREATE TABLE PGT_Modulo (
    ID integer PRIMARY KEY,
    Nombre text,
    Configuracion text
);
CREATE TABLE PGT_Usuario (
    ID integer PRIMARY KEY,
    Nombre text
);
CREATE TABLE PAC_Imagen (
    ID serial PRIMARY KEY,
    Imagen bytea,
    Formato text
);
CREATE TABLE PAC_Persona (
    ID serial PRIMARY KEY,
    Nombre text,
    Apellidos text,
    NombreCompleto text,
    PIN text,
    Observaciones text,
    IDImagen integer
);
CREATE TABLE TRA_Trabajador (
    IDPersona integer PRIMARY KEY,
    IDUsuario integer
);
CREATE TABLE PREA_Sede (
    ID serial PRIMARY KEY,
    Nombre text,
    Descripcion text,
    IDCalendario integer
);
CREATE TABLE PREA_Perfil (
    ID serial PRIMARY KEY,
    Nombre text,
    Descripcion text,
    EsHorarioLibre boolean NOT NULL,
    TiempoNotificacionFichajePendiente integer NOT NULL,
    MinutosTeoricosDia integer,
    MinutosInicioJornada integer,
    MinutosFinJornada integer,
    MinutosFlexibilidad integer,
    IDTipoHora integer NOT NULL,
    IDTipoHoraRetraso integer,
    IDTipoHoraAusencia integer,
    IDCalendario integer
);
CREATE TABLE PREA_Perfil_Sede (
    ID serial PRIMARY KEY,
    IDPerfil integer NOT NULL,
    IDSede integer NOT NULL
);
CREATE TABLE PREA_Perfil_Trabajador (
    ID serial PRIMARY KEY,
    IDTrabajador integer NOT NULL,
    IDPerfil integer NOT NULL
);
CREATE TABLE PREA_HistoricoPerfilTrabajador (
    ID serial PRIMARY KEY,
    IDTrabajador integer NOT NULL,
    IDPerfil integer NOT NULL,
    FechaInicio timestamp NOT NULL,
    FechaFin timestamp
);
CREATE TABLE PREA_Grupo (
    ID serial PRIMARY KEY,
    Nombre text,
    Descripcion text,
    IDGrupoPadre integer
);
CREATE TABLE PREA_Grupo_Trabajador (
    ID serial PRIMARY KEY,
    IDTrabajador integer NOT NULL,
    IDGrupo integer NOT NULL,
    EsResponsable boolean NOT NULL
);
CREATE TABLE PREA_ControlPresencia_GrupoResponsabilidad (
    ID serial PRIMARY KEY,
    IDTrabajador integer NOT NULL,
    IDGrupo integer NOT NULL
);
CREATE TABLE PREA_TipoHora (
    ID serial PRIMARY KEY,
    Nombre text,
    Descripcion text,
    Codigo text,
    FactorCorreccion numeric NOT NULL,
    Color text,
    Eliminable boolean NOT NULL,
    Modificable boolean NOT NULL,
    Posicion integer
);
CREATE TABLE PREA_Contador (
    ID serial PRIMARY KEY,
    Nombre text,
    Descripcion text,
    Codigo text,
    Posicion integer,
    IDTipoHora integer
);
CREATE TABLE PREA_TipoAccion (
    ID integer PRIMARY KEY,
    Nombre text
);
CREATE TABLE PREA_TipoIncidencia (
    ID serial PRIMARY KEY,
    Nombre text,
    Descripcion text,
    Codigo text,
    CodigoVirdi text,
    CodigoZKTeco integer,
    Color text,
    ActivarSalida boolean NOT NULL,
    IncidenciaOptativa boolean NOT NULL,
    IDTipoAccion integer NOT NULL,
    IDTipoHora integer,
    Eliminable boolean NOT NULL,
    Modificable boolean NOT NULL
);
CREATE TABLE PREA_TipoVacacione (
    ID serial PRIMARY KEY,
    Nombre text
);
CREATE TABLE PREA_VacacionesCentro (
    ID serial PRIMARY KEY,
    Anyo integer NOT NULL,
    Dias numeric NOT NULL,
    IDTipoVacaciones integer
);
CREATE TABLE PREA_Vacaciones_Sede (
    ID serial PRIMARY KEY,
    IDSede integer NOT NULL,
    Anyo integer NOT NULL,
    Dias numeric NOT NULL,
    IDTipoVacaciones integer
);
CREATE TABLE PREA_Vacaciones_Perfil (
    ID serial PRIMARY KEY,
    IDPerfil integer NOT NULL,
    Anyo integer NOT NULL,
    Dias numeric NOT NULL,
    IDTipoVacaciones integer
);
CREATE TABLE PREA_Vacaciones_Trabajador (
    ID serial PRIMARY KEY,
    IDTrabajador integer NOT NULL,
    Anyo integer NOT NULL,
    Dias numeric NOT NULL,
    IDTipoVacaciones integer
);
CREATE TABLE PREA_Calendario (
    ID serial PRIMARY KEY,
    Descripcion text,
    IDTrabajador integer
);
CREATE TABLE PREA_DiasCalendario (
    ID serial PRIMARY KEY,
    IDCalendario integer NOT NULL,
    Fecha timestamp NOT NULL,
    IDTipoJornada integer,
    AplicarATrabajadores boolean NOT NULL
);
CREATE TABLE PREA_TipoJornada (
    ID serial PRIMARY KEY,
    Nombre text,
    Descripcion text,
    Codigo text,
    Color text,
    IDTipoHora integer,
    DiaCompleto boolean NOT NULL,
    JornadaLaboral boolean NOT NULL,
    JornadaFlexible boolean,
    IgnorarMarcasOptativas boolean,
    Eliminable boolean NOT NULL,
    Modificable boolean NOT NULL
);
CREATE TABLE PREA_GrupoMarcaPeriodoTipoJornada (
    ID serial PRIMARY KEY,
    IDTipoJornada integer NOT NULL,
    Nombre text,
    Principal boolean NOT NULL,
    Eliminado boolean
);
CREATE TABLE PREA_MarcaPeriodoTipoJornada (
    ID serial PRIMARY KEY,
    IDGrupoMarca integer NOT NULL,
    Minutos integer NOT NULL,
    MinutosAsignacionPRE integer NOT NULL,
    MinutosAsignacionPOST integer NOT NULL,
    Automatico boolean,
    Eliminada boolean,
    FechaEliminacion timestamp,
    IDTipoHora integer,
    IDTipoIncidencia integer,
    IDTipoHoraPrevioJornada integer,
    IDTipoHoraFueraJornada integer
);
CREATE TABLE PREA_RuedaTurno (
    ID serial PRIMARY KEY,
    Nombre text,
    Descripcion text
);
CREATE TABLE PREA_RuedaTurnosJornada (
    ID serial PRIMARY KEY,
    IDRuedaTurnos integer NOT NULL,
    IDTipoJornada integer NOT NULL,
    Posicion integer NOT NULL
);
CREATE TABLE PREA_IntercambioTurno (
    ID serial PRIMARY KEY,
    IDTrabajador integer NOT NULL,
    IDTrabajadorCambio integer NOT NULL,
    IDDiasCalendarioOrigen integer NOT NULL,
    IDDiasCalendarioCambio integer NOT NULL,
    FechaSolicitudIntercambio timestamp NOT NULL
);
CREATE TABLE PREA_Fichaje (
    ID serial PRIMARY KEY,
    IDTrabajador integer NOT NULL,
    Fecha timestamp NOT NULL,
    EsFichajeManual boolean NOT NULL,
    Deshabilitado boolean NOT NULL,
    IDRecursoLector integer,
    IDTrabajadorSupervisor integer,
    IDTipoIncidencia integer
);
CREATE TABLE PREA_FichajeTeorico (
    ID serial PRIMARY KEY,
    IDTrabajador integer NOT NULL,
    Fecha timestamp NOT NULL,
    Minutos integer NOT NULL,
    IDMarca integer
);
CREATE TABLE PREA_Fichaje_FichajeTeorico (
    ID serial PRIMARY KEY,
    IDFichajeReal integer NOT NULL,
    IDFichajeTeorico integer NOT NULL,
    EsFichajeManual boolean NOT NULL
);
CREATE TABLE PREA_GrupoMarcasFijado (
    ID serial PRIMARY KEY,
    IDTrabajador integer NOT NULL,
    IDTipoJornada integer NOT NULL,
    IDGrupoMarca integer NOT NULL,
    Fecha timestamp NOT NULL
);
CREATE TABLE PREA_ComentarioJornada (
    ID serial PRIMARY KEY,
    IDTrabajador integer NOT NULL,
    Fecha timestamp NOT NULL,
    Texto text
);
CREATE TABLE PREA_TipoEventoNotificacion (
    ID integer PRIMARY KEY,
    Nombre text,
    Descripcion text
);
CREATE TABLE PREA_ReglaNotificacion (
    ID serial PRIMARY KEY,
    IDTipoEventoNotificacion integer NOT NULL,
    Descripcion text,
    IDFichajeTeorico integer,
    IDTipoIncidencia integer,
    Configuracion text
);
CREATE TABLE DOC_Documento (
    ID serial PRIMARY KEY,
    Nombre text,
    Descripcion text,
    FechaSubida timestamp NOT NULL,
    IDPersonaAsociada integer,
    IDPersonaResponsable integer,
    IDImagen integer,
    IDModulo integer NOT NULL
);
CREATE TABLE PLA_Zona (
    ID serial PRIMARY KEY,
    Nombre text,
    IDImagen integer
);
CREATE TABLE REC_Recurso (
    ID serial PRIMARY KEY,
    Nombre text,
    IDTipoRecurso integer NOT NULL,
    IDPersona integer,
    Configuracion text
);
CREATE TABLE VIR_Persona (
    ID serial PRIMARY KEY,
    IDPersona integer NOT NULL,
    AltaDiferida boolean NOT NULL,
    EsAdministradorVirdi boolean NOT NULL,
    FichajeConHuella boolean NOT NULL,
    FichajeConPIN boolean NOT NULL,
    FichajeConTarjeta boolean NOT NULL,
    UsarTodosMecanismos boolean NOT NULL
);
CREATE TABLE VIR_Huella (
    ID serial PRIMARY KEY,
    IDPersona integer NOT NULL,
    FingerID integer NOT NULL,
    DatosHuella bytea
);
CREATE TABLE ZK_Persona (
    ID serial PRIMARY KEY,
    IDPersona integer NOT NULL,
    AltaDiferida boolean NOT NULL,
    EsAdministrador boolean NOT NULL,
    FichajeConHuella boolean NOT NULL,
    FichajeConPIN boolean NOT NULL,
    FichajeConTarjeta boolean NOT NULL,
    EstiloVerificacion integer NOT NULL
);
CREATE TABLE ZK_Huella (
    ID serial PRIMARY KEY,
    IDZKPersona integer NOT NULL,
    IDPersona integer NOT NULL,
    FingerID integer NOT NULL,
    Plantilla text
);
CREATE TABLE KIM_Persona (
    ID serial PRIMARY KEY,
    IDPersona integer NOT NULL,
    FichaConHuella integer NOT NULL,
    CodigoAlta text,
    Pin text,
    DatosHuella bytea
);
CREATE TABLE ZK_ProfaceX_Persona (
    ID serial PRIMARY KEY,
    IDPersona integer NOT NULL,
    EsAdministrador boolean NOT NULL,
    UsaCara boolean NOT NULL,
    UsaPalma boolean NOT NULL,
    UsaPassword boolean
);
CREATE TABLE ZK_ProfaceX_Cara (
    ID serial PRIMARY KEY,
    IDPersona integer NOT NULL,
    Plantilla text
);
CREATE TABLE ZK_ProfaceX_Biometric (
    ID serial PRIMARY KEY,
    IDPersona integer NOT NULL,
    Tipo text,
    Plantilla text
);
CREATE TABLE SUP_Persona (
    ID serial PRIMARY KEY,
    IDPersona integer NOT NULL,
    ModoIdentificacion integer
);

-- Rows the module expects to exist.
INSERT INTO PGT_Usuario (ID, Nombre) VALUES (-1, 'Administrador');
INSERT INTO PGT_Modulo (ID, Nombre, Configuracion) VALUES (11000, 'Control de presencia', NULL);
INSERT INTO PREA_TipoHora (ID, Nombre, Descripcion, Codigo, FactorCorreccion, Color, Eliminable, Modificable, Posicion)
    VALUES (-1, 'Horas normales', 'Tipo de hora del sistema', 'HN', 1, 'FF4472C4', false, true, 1);
INSERT INTO PREA_TipoVacacione (ID, Nombre) VALUES (-2, 'Tipo calendario');
INSERT INTO PREA_TipoAccion (ID, Nombre) VALUES (0, 'Inicio de periodo'), (1, 'Fin de subperiodo optativo'), (2, 'Inicio de subperiodo optativo'), (3, 'Cambio de tipo de hora'), (4, 'Fin de periodo');
INSERT INTO PREA_TipoIncidencia (ID, Nombre, Descripcion, Codigo, CodigoVirdi, Color, ActivarSalida, IncidenciaOptativa, IDTipoAccion, IDTipoHora, Eliminable, Modificable)
    VALUES (-1, 'Entrada', 'Entrada al trabajo', '0001', NULL, 'FF00B050', false, false, 0, -1, false, false),
           (-2, 'Salida', 'Salida del trabajo', '0002', NULL, 'FFC00000', true, false, 4, NULL, false, false),
           (-3, 'Fichaje del sistema', 'Incidencia del sistema, fuera de las reglas', '0003', NULL, 'FF808080', false, true, 3, NULL, false, false);
INSERT INTO PREA_TipoJornada (ID, Nombre, Descripcion, Codigo, Color, IDTipoHora, DiaCompleto, JornadaLaboral, JornadaFlexible, IgnorarMarcasOptativas, Eliminable, Modificable)
    VALUES (-1, 'Vacaciones', 'Día de vacaciones', 'V', 'FF00B0F0', NULL, true, false, false, false, false, true),
           (-3, 'Festivo', 'Día festivo', 'F', 'FFFF0000', NULL, true, false, false, false, false, true),
           (-4, 'Baja', 'Baja laboral', 'B', 'FFFFC000', NULL, true, false, false, false, false, true);
INSERT INTO PREA_TipoEventoNotificacion (ID, Nombre, Descripcion) VALUES (1, 'Fichaje pendiente', 'Falta un fichaje esperado'), (2, 'Incidencia', 'Se ha producido una incidencia');
INSERT INTO PREA_Calendario (ID, Descripcion, IDTrabajador) VALUES (-1, 'Calendario de empresa', NULL), (-2, 'Sede del sistema', NULL), (-3, 'Horario libre', NULL);
INSERT INTO PREA_Sede (ID, Nombre, Descripcion, IDCalendario) VALUES (-1, 'Sede del sistema', 'Sede del sistema', -2);
INSERT INTO PREA_Perfil (ID, Nombre, Descripcion, EsHorarioLibre, TiempoNotificacionFichajePendiente, IDTipoHora, IDCalendario)
    VALUES (-2, 'Horario libre', 'Perfil de horario libre de la sede del sistema', true, 10, -1, -3);
INSERT INTO PREA_Perfil_Sede (ID, IDPerfil, IDSede) VALUES (-1, -2, -1);
