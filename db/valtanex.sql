-- Base central (valtanex): certificados de regalo.
CREATE SCHEMA IF NOT EXISTS valtanex;
SET search_path = valtanex, public;

CREATE TABLE certificado (
    certificado_id integer PRIMARY KEY,
    empresa_id     integer NOT NULL,
    pin            text,
    banda          text NOT NULL,
    valor          numeric(12,2) NOT NULL DEFAULT 0,
    estatus        integer NOT NULL,
    impreso        smallint NOT NULL DEFAULT 0,
    fecha_creacion timestamp NOT NULL DEFAULT localtimestamp
);

INSERT INTO certificado VALUES
    (5001, 1, '4821', 'gc5001a', 100.00, 2, 1, '2026-06-01'),
    (5002, 1, '7310', 'gc5002b', 0.00, 1, 1, '2026-06-01'),
    (5003, 1, '1199', 'gc5003c', 40.00, 2, 1, '2026-06-01'),
    (5004, 1, '5570', 'gc5004d', 60.00, 3, 1, '2026-06-01'),
    (5005, 1, '6021', 'gc5005e', 35.00, 2, 1, '2026-06-01'),
    (5006, 1, '6388', 'gc5006f', 20.00, 2, 1, '2026-06-01'),
    (5007, 1, '6754', 'gc5007g', 10.00, 2, 1, '2026-06-01');

-- Membresias y ventas de la sucursal (DSN valtanex_sucursal).
CREATE TABLE membresias (
    id_membresia integer PRIMARY KEY, membresia text NOT NULL, id_cliente integer, dui text, nombres text, apellidos text,
    pasaporte text, celular text, email text, saldo_puntos numeric(12,2) NOT NULL DEFAULT 0,
    saldo_dinero numeric(12,2) NOT NULL DEFAULT 0, activo smallint NOT NULL DEFAULT 0, activo_cajero smallint NOT NULL DEFAULT 0,
    activo_cliente smallint NOT NULL DEFAULT 0, bloqueado smallint NOT NULL DEFAULT 0
);
CREATE TABLE comanda (
    comanda_id integer PRIMARY KEY, empresa_id integer, fecha timestamp, efectivo numeric(12,2) DEFAULT 0,
    cheque numeric(12,2) DEFAULT 0, remesa numeric(12,2) DEFAULT 0, credito numeric(12,2) DEFAULT 0,
    tarjeta numeric(12,2) DEFAULT 0, propina numeric(12,2) DEFAULT 0
);
CREATE TABLE ticket (comanda_id integer REFERENCES comanda, documento text, fecha timestamp, fecha_caja timestamp);
CREATE TABLE factura (comanda_id integer REFERENCES comanda, documento text, fecha timestamp);

INSERT INTO membresias VALUES
    (801, 'CE-000801', 801, '01234567-8', 'ANA', 'MARTINEZ', NULL, '+50370001111', 'ana@correo.example', 120, 12, 1, 1, 1, 0),
    (901, 'CE-000901', 901, '02345678-9', 'LUIS', 'HERRERA', NULL, '+50371112222', 'luis@correo.example', 0, 0, 1, 0, 1, 0);
INSERT INTO comanda VALUES
    (61001, 1, localtimestamp - interval '2 hours', 25.50, 0, 0, 0, 0, 2.00),
    (61002, 1, localtimestamp - interval '1 day', 0, 0, 0, 0, 48.00, 0),
    (61003, 1, localtimestamp - interval '60 days', 99.00, 0, 0, 0, 0, 0);
INSERT INTO ticket VALUES (61001, 'T1-00105', localtimestamp - interval '2 hours', current_date), (61003, 'T1-00001', localtimestamp - interval '60 days', current_date - 60);
INSERT INTO factura VALUES (61002, 'F1-00060', current_date - 1);
