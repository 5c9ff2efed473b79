-- Base web de Cliente Estrella (DSN web_server_gl), en MariaDB.
CREATE TABLE tipo_cliente (id_tipo_cliente int PRIMARY KEY, tipo_cliente varchar(50));
CREATE TABLE membresias (
    id_membresia int PRIMARY KEY, membresia varchar(30) NOT NULL UNIQUE, activo char(1) NOT NULL DEFAULT '0',
    activo_cajero char(1) NOT NULL DEFAULT '0', activo_cliente char(1) NOT NULL DEFAULT '0', bloqueado char(1) NOT NULL DEFAULT '0',
    id_sucursal_activacion int NULL, fecha_activacion datetime NULL
);
CREATE TABLE clientes (
    id_cliente int PRIMARY KEY, id_membresia int NOT NULL, dui varchar(20), nombres varchar(100), apellidos varchar(100),
    celular varchar(20), email varchar(100), fecha_nacimiento date, id_tipo_cliente int, estado varchar(20)
);
CREATE TABLE puntos (id int AUTO_INCREMENT PRIMARY KEY, id_cliente int, id_sucursal int, entrada decimal(12,2) NOT NULL DEFAULT 0,
                     salida decimal(12,2) NOT NULL DEFAULT 0, fecha datetime, concepto varchar(100));
CREATE TABLE dinero (id int AUTO_INCREMENT PRIMARY KEY, id_cliente int, entrada decimal(12,2) NOT NULL DEFAULT 0,
                     salida decimal(12,2) NOT NULL DEFAULT 0, fecha datetime);

-- Activa la tarjeta en caja y le carga sus puntos iniciales; responde success y response.
DELIMITER //
CREATE PROCEDURE sp_api_membresia_activar_cajero(IN p_membresia varchar(30), IN p_sucursal varchar(10), IN p_puntos varchar(20),
                                                 IN p_usuario varchar(50), IN p_llave varchar(100))
BEGIN
    DECLARE v_id int;
    DECLARE v_cliente int;
    DECLARE v_cajero char(1);
    DECLARE v_bloqueado char(1);
    SELECT M.id_membresia, C.id_cliente, M.activo_cajero, M.bloqueado INTO v_id, v_cliente, v_cajero, v_bloqueado
    FROM membresias M LEFT JOIN clientes C ON C.id_membresia = M.id_membresia WHERE M.membresia = p_membresia;
    IF v_id IS NULL THEN
        SELECT 0 AS success, CONCAT('La membresía ', p_membresia, ' no existe') AS response;
    ELSEIF v_bloqueado = '1' THEN
        SELECT 0 AS success, CONCAT('La membresía ', p_membresia, ' se encuentra bloqueada') AS response;
    ELSEIF v_cajero = '1' THEN
        SELECT 0 AS success, CONCAT('La membresía ', p_membresia, ' ya fue activada') AS response;
    ELSE
        UPDATE membresias SET activo = '1', activo_cajero = '1', id_sucursal_activacion = p_sucursal, fecha_activacion = NOW()
        WHERE id_membresia = v_id;
        INSERT INTO puntos (id_cliente, id_sucursal, entrada, fecha, concepto)
        VALUES (v_cliente, p_sucursal, CAST(p_puntos AS DECIMAL(12,2)), NOW(), 'PUNTOS INICIALES');
        SELECT 1 AS success, CONCAT('La membresía ', p_membresia, ' fue activada') AS response;
    END IF;
END //
DELIMITER ;

INSERT INTO tipo_cliente VALUES (1, 'CLIENTE ESTRELLA');
INSERT INTO membresias (id_membresia, membresia, activo, activo_cajero, activo_cliente, bloqueado) VALUES
    (801, 'CE-000801', '1', '1', '1', '0'), (901, 'CE-000901', '1', '0', '1', '0'), (903, 'CE-000903', '1', '0', '1', '1');
INSERT INTO clientes VALUES
    (801, 801, '01234567-8', 'ANA', 'MARTINEZ', '+50370001111', 'ana@correo.example', '1990-04-12', 1, 'ACTIVO'),
    (901, 901, '02345678-9', 'LUIS', 'HERRERA', '+50371112222', 'luis@correo.example', '1985-09-30', 1, 'ACTIVO'),
    (903, 903, '03456789-0', 'SARA', 'LOPEZ', '+50372223333', 'sara@correo.example', '1992-01-15', 1, 'ACTIVO');
INSERT INTO puntos (id_cliente, id_sucursal, entrada, salida, fecha, concepto) VALUES (801, 31, 150, 30, '2026-11-20', 'COMPRA');
INSERT INTO dinero (id_cliente, entrada, salida, fecha) VALUES (801, 12, 0, '2026-11-20');
