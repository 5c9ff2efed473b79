-- Base de datos del POS (ICGFRONTREST, esquema dbo) en PostgreSQL: tablas, procedimientos
-- almacenados como funciones con el nombre del procedimiento y filas de ejemplo.
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;

CREATE TABLE PARAMETROS (
    IDPARAMETRO   serial PRIMARY KEY,
    NOMBRE        varchar(100),
    CLAVE         varchar(50) NOT NULL UNIQUE,
    DESCRIPCION   varchar(250),
    TIPO          varchar(20),
    VALOR         varchar(500),
    FECHACREACION timestamp NOT NULL DEFAULT now()
);

CREATE TABLE REM_CONFIG (
    IDCONFIG integer PRIMARY KEY,
    VALOR    varchar(100)
);

CREATE FUNCTION SP_OBTENERPARAMETROS(pAbreviado text)
RETURNS TABLE (IdParametro integer, Nombre varchar, Clave varchar, Descripcion varchar, Tipo varchar, Valor varchar, FechaCreacion timestamp)
LANGUAGE sql AS $$
    SELECT p.IDPARAMETRO, p.NOMBRE, p.CLAVE, p.DESCRIPCION, p.TIPO, p.VALOR, p.FECHACREACION
    FROM PARAMETROS p
    WHERE coalesce(pAbreviado, '') = '' OR p.CLAVE = pAbreviado
    ORDER BY p.IDPARAMETRO;
$$;

CREATE FUNCTION SP_OBTENERIDFRONT()
RETURNS integer
LANGUAGE sql AS $$
    SELECT VALOR::integer FROM REM_CONFIG WHERE IDCONFIG = 31;
$$;

INSERT INTO REM_CONFIG (IDCONFIG, VALOR) VALUES (31, '7');

INSERT INTO PARAMETROS (NOMBRE, CLAVE, TIPO, VALOR) VALUES
    ('Forma de pago lealtad', 'FDP_LEALTAD', 'TEXTO', '12'),
    ('Aplica credito empleado', 'APL_CRED_EMPL', 'BOOL', 'True'),
    ('Aplica descuento empleado', 'APL_DESC_EMPL', 'BOOL', 'True'),
    ('Aplica acumulacion lealtad', 'APL_ACUM_LEALTAD', 'BOOL', 'True'),
    ('Aplica canje lealtad', 'APL_CANJE_LEALTAD', 'BOOL', 'True'),
    ('Aplica notificaciones cliente', 'APL_NOTIF_CLIEN', 'BOOL', 'True'),
    ('Mensaje pedido bienvenida', 'MSJ_PED_BNV', 'TEXTO', 'Gracias por su compra, le avisaremos cuando su pedido este listo.'),
    ('Mensaje pedido listo', 'MSJ_PED_LST', 'TEXTO', 'Su pedido esta listo, puede pasar a recogerlo.'),
    ('URL API SMS', 'SMS_API_URL', 'TEXTO', 'http://127.0.0.1:58080/sms/send'),
    ('Llave API SMS', 'SMS_API_KEY', 'TEXTO', 'clave-sms-local'),
    ('Aplica certificado regalo', 'APL_CERT_REG', 'BOOL', 'True'),
    ('Aplica token empleado', 'APL_TOK_EMPL', 'BOOL', 'True'),
    ('Aplica cupones promocion', 'APL_CUP_PROM', 'BOOL', 'True'),
    ('Correo pedidos pendientes', 'COR_PED_PEND', 'TEXTO', 'gerencia@sucursal.example;bodega@sucursal.example'),
    ('URL API lealtad', 'FS_API_URL', 'TEXTO', 'http://127.0.0.1:58080/clienteestrella/'),
    ('FO distribuidor', 'FO_DISTRIBUIDOR', 'NUMERO', '8'),
    ('URL API OKY', 'OKY_API_URL', 'TEXTO', 'http://127.0.0.1:58080'),
    ('Llave API OKY', 'OKY_API_KEY', 'TEXTO', 'token-oky-local'),
    ('Usuario OKY', 'OKY_USUARIO', 'TEXTO', 'cajero.oky'),
    ('Sucursal OKY', 'OKY_SUCURSAL', 'TEXTO', 'SUC-07'),
    ('Aplica cupones OKY', 'APL_CUP_OKY', 'BOOL', 'True'),
    ('Conexion central', 'CNX_CENTRAL', 'TEXTO', 'Host=127.0.0.1;Port=55432;Username=pgdba;Password=<password>;Database=valtanex;Search Path=valtanex'),
    ('Conexion hotel', 'CNX_PRIMAVERA', 'TEXTO', 'Data Source=127.0.0.1,55432;Initial Catalog=db_obvirix;User ID=ralvibex;Password=<password>;'),
    ('URL API cotizador', 'COT_API_URL', 'TEXTO', 'http://127.0.0.1:58080/cotizador/api'),
    ('Llave API cotizador', 'COT_API_KEY', 'TEXTO', 'clave-cotizador-local'),
    ('URL API empleados', 'EMP_API_URL', 'TEXTO', 'http://127.0.0.1:58080/empleados/api/'),
    ('Servidor SMTP', 'SMTP_SERVIDOR', 'TEXTO', '127.0.0.1'),
    ('Puerto SMTP', 'SMTP_PUERTO', 'NUMERO', '58025');
