-- Base del hotel (db_obvirix, esquema dbo): habitaciones ocupadas, reservas, huespedes y cargos.
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;

CREATE TABLE HABITACION (HABITACION_ID integer PRIMARY KEY, NOMBRE varchar(50), ESTADO_HABITACION_ID integer);
CREATE TABLE HUESPED (HUESPED_ID integer PRIMARY KEY, NOMBRE varchar(100), autorizado_cargo_restaurante varchar(1) NOT NULL DEFAULT '0');
CREATE TABLE RESERVA (
    RESERVA_ID integer PRIMARY KEY, NUMERO_RESERVA integer, HABITACION_ID integer REFERENCES HABITACION,
    FECHA_INGRESO timestamp, FECHA_SALIDA timestamp, EMPRESA_CLIENTE_ID integer, TITULAR_HUESPED_ID integer REFERENCES HUESPED
);
CREATE TABLE RESERVA_HUESPED (RESERVA_ID integer REFERENCES RESERVA, HUESPED_ID integer REFERENCES HUESPED);
CREATE TABLE CARGO_HABITACION (
    CARGO_ID serial PRIMARY KEY, FECHA timestamp, NUMERO integer, CONCEPTO varchar(200), CARGO double precision,
    RESERVA_ID integer, HABITACION_ID integer, EMPRESA_CLIENTE_ID integer, HUESPED_ID integer, CAJA integer, FO integer,
    DETALLE text
);

-- Habitaciones ocupadas (estado 2) con su reserva vigente.
CREATE FUNCTION sp_caja_obtener_habitacion_reserva()
RETURNS TABLE (HABITACION_ID integer, NOMBRE varchar, estado_habitacion_id integer, NUMERO_RESERVA integer,
               FECHA_INGRESO timestamp, FECHA_SALIDA timestamp, RESERVA_ID integer, EMPRESA_CLIENTE_ID integer,
               titular_huesped_id integer)
LANGUAGE sql AS $$
    SELECT h.HABITACION_ID, h.NOMBRE, h.ESTADO_HABITACION_ID, r.NUMERO_RESERVA, r.FECHA_INGRESO, r.FECHA_SALIDA,
           r.RESERVA_ID, r.EMPRESA_CLIENTE_ID, r.TITULAR_HUESPED_ID
    FROM HABITACION h JOIN RESERVA r ON r.HABITACION_ID = h.HABITACION_ID
    WHERE h.ESTADO_HABITACION_ID = 2 AND localtimestamp BETWEEN r.FECHA_INGRESO AND r.FECHA_SALIDA
    ORDER BY h.NOMBRE;
$$;

CREATE FUNCTION SP_CAJA_OBTENER_RESERVA_HUESPED(pReservaId integer)
RETURNS TABLE (HUESPED varchar, TITULAR varchar, HUESPED_ID integer)
LANGUAGE sql AS $$
    SELECT g.NOMBRE, t.NOMBRE, g.HUESPED_ID
    FROM RESERVA r
    JOIN RESERVA_HUESPED rh ON rh.RESERVA_ID = r.RESERVA_ID
    JOIN HUESPED g ON g.HUESPED_ID = rh.HUESPED_ID
    JOIN HUESPED t ON t.HUESPED_ID = r.TITULAR_HUESPED_ID
    WHERE r.RESERVA_ID = pReservaId
    ORDER BY g.NOMBRE;
$$;

CREATE FUNCTION SP_CAJA_INSERTAR_CARGO_HABITACION(pFecha timestamp, pNumero integer, pConcepto text, pCargo double precision,
    pReservaId integer, pHabitacionId integer, pEmpresaClienteId integer, pHuespedId integer, pCaja integer, pFO integer,
    pDetalle text)
RETURNS integer
LANGUAGE sql AS $$
    INSERT INTO CARGO_HABITACION (FECHA, NUMERO, CONCEPTO, CARGO, RESERVA_ID, HABITACION_ID, EMPRESA_CLIENTE_ID,
                                  HUESPED_ID, CAJA, FO, DETALLE)
    VALUES (pFecha, pNumero, pConcepto, pCargo, pReservaId, pHabitacionId, pEmpresaClienteId, pHuespedId, pCaja, pFO, pDetalle)
    RETURNING 1;
$$;

INSERT INTO HABITACION VALUES (101, 'HAB 101', 2), (102, 'HAB 102', 2), (103, 'HAB 103', 1);
INSERT INTO HUESPED VALUES (9001, 'CARLOS RIVAS', '1'), (9002, 'ELENA RIVAS', '1'), (9003, 'PEDRO SOLIS', '0');
INSERT INTO RESERVA VALUES
    (7001, 3301, 101, localtimestamp - interval '2 days', localtimestamp + interval '3 days', 55, 9001),
    (7002, 3302, 102, localtimestamp - interval '1 day', localtimestamp + interval '1 day', 0, 9003);
INSERT INTO RESERVA_HUESPED VALUES (7001, 9001), (7001, 9002), (7002, 9003);
