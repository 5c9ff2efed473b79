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
    (5004, 1, '5570', 'gc5004d', 60.00, 3, 1, '2026-06-01');
