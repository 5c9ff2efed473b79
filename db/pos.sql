-- Base de datos del POS (ICGFRONTREST, esquema dbo) en PostgreSQL: tablas, procedimientos
-- almacenados como funciones con el nombre del procedimiento y filas de ejemplo.
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;

-- Funciones y conversiones de SQL Server que usan los textos T-SQL del proyecto.
UPDATE pg_cast SET castcontext = 'a'
WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;  -- BIT acepta 0 y 1

CREATE FUNCTION GETDATE() RETURNS timestamp LANGUAGE sql AS $$ SELECT localtimestamp::timestamp(3) $$;
CREATE FUNCTION DATEADD(pParte text, pNumero integer, pFecha timestamp) RETURNS timestamp
LANGUAGE sql AS $$ SELECT pFecha + pNumero * ('1 ' || pParte)::interval $$;
CREATE FUNCTION CONVERT(pTipo text, pHora time, pEstilo integer) RETURNS text
LANGUAGE sql AS $$ SELECT to_char(pHora, 'HH24:MI:SS') WHERE pEstilo = 108 $$;
CREATE FUNCTION CONVERT(pTipo text, pFecha timestamp, pEstilo integer) RETURNS text
LANGUAGE sql AS $$ SELECT to_char(pFecha, 'HH24:MI:SS') WHERE pEstilo = 108 $$;
CREATE FUNCTION ISNULL(pValor anyelement, pReemplazo anyelement) RETURNS anyelement
LANGUAGE sql AS $$ SELECT coalesce(pValor, pReemplazo) $$;
CREATE FUNCTION IIF(pCondicion boolean, pSi anyelement, pNo anyelement) RETURNS anyelement
LANGUAGE sql AS $$ SELECT CASE WHEN pCondicion THEN pSi ELSE pNo END $$;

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
    ('Puerto SMTP', 'SMTP_PUERTO', 'NUMERO', '58025'),
    ('Clave SMTP', 'SMTP_CLAVE', 'TEXTO', '<SMTP_PASSWORD>'),
    ('SMTP con SSL', 'SMTP_SSL', 'BOOL', 'False'),
    ('Llave API web', 'API_LLAVE', 'TEXTO', '<api-key>');

-- Documentos emitidos por el POS (tiquets, facturas y creditos fiscales), sus totales por tipo de
-- tasa y sus pagos. Z = 0 mientras el documento no ha entrado en un corte Z.
CREATE TABLE VENDEDORES (
    CODVENDEDOR integer PRIMARY KEY,
    NOMBRE      varchar(100)
);

CREATE TABLE TIQUETSCAB (
    FO                 integer NOT NULL,
    SERIE              varchar(10) NOT NULL,
    NUMERO             integer NOT NULL,
    N                  varchar(1) NOT NULL,
    TIPODOCUMENTO      varchar(20) NOT NULL,
    NUMFACTURA         integer,
    SALA               integer,
    MESA               integer,
    FECHA              timestamp NOT NULL DEFAULT now(),
    CODVENDEDOR        integer,
    CAJA               integer NOT NULL,
    TOTALNETO          double precision NOT NULL DEFAULT 0,
    Z                  integer NOT NULL DEFAULT 0,
    IDTARJETA          integer,
    CODALMACEN         varchar(10),
    FECHAREAL          timestamp,
    IDSUCURSALVALTANEX integer,
    PROCESADO          boolean NOT NULL DEFAULT false,
    ANULADO            boolean NOT NULL DEFAULT false,
    PRIMARY KEY (FO, SERIE, NUMERO, N)
);

CREATE TABLE TIPOSTASA (
    CODTIPOTASA integer PRIMARY KEY,
    NOMBRE      varchar(20) NOT NULL
);

CREATE TABLE TIQUETSTOT (
    FO          integer NOT NULL,
    SERIE       varchar(10) NOT NULL,
    NUMERO      integer NOT NULL,
    N           varchar(1) NOT NULL,
    CODTIPOTASA integer NOT NULL REFERENCES TIPOSTASA,
    TOTAL       double precision NOT NULL,
    PRIMARY KEY (FO, SERIE, NUMERO, N, CODTIPOTASA)
);

CREATE TABLE TIQUETSPAG (
    FO           integer NOT NULL,
    SERIE        varchar(10) NOT NULL,
    NUMERO       integer NOT NULL,
    N            varchar(1) NOT NULL,
    CODFORMAPAGO integer NOT NULL,
    IMPORTE      double precision NOT NULL
);

-- Datos fiscales de la sucursal y resolucion de numeracion de cada caja.
CREATE TABLE SUCURSALARQUEO (
    CODIGO integer PRIMARY KEY, NOMBRE varchar(150), NOMBRECOMERCIAL varchar(150), NIT varchar(20),
    TELEFONO1 varchar(20), TELEFONO2 varchar(20), NRC varchar(20), DIRECCION varchar(250), CP varchar(10),
    DEPARTAMENTO varchar(50), MUNICIPIO varchar(50), EMAIL varchar(100), NOMBRESUCURSAL varchar(100),
    GIRO varchar(150), WEB varchar(100)
);

CREATE TABLE RESOLUCIONESFISCALES (
    FO integer NOT NULL, CAJA integer NOT NULL, CAJAMANAGER varchar(20), SERIE varchar(10),
    NUMSERIE varchar(30), RESOLUCION varchar(50), FECHAAUTORIZACION timestamp,
    NUMEROINICIAL integer, NUMEROFINAL integer,
    PRIMARY KEY (FO, CAJA)
);

-- Cortes X y Z guardados, con sus totales y rangos (mismas columnas que el modelo Arqueos).
CREATE TABLE ARQUEOS (
    IDARQUEO serial PRIMARY KEY,
    ARQUEO varchar(1), CAJA integer, NUMERO double precision, FO integer, CORREUNICO integer,
    CAJAMANAGER varchar(20), CODVENDEDOR integer, NOMBREVENDEDOR varchar(100), FECHA timestamp, HORA varchar(8),
    NOMBRECOMERCIAL varchar(150), NOMBRE varchar(150), NIT varchar(20), TELEFONO varchar(20), NRC varchar(20),
    DIRECCION varchar(250), GIRO varchar(150), NOMBRESUCURSAL varchar(100), RESOLUCION varchar(50),
    NUMSERIE varchar(30), FECHARESOLUCION timestamp, NUMEROINICIAL integer, NUMEROFINAL integer,
    TKINICIAL integer, TKFINAL integer, FCINICIAL integer, FCFINAL integer, CCFINICIAL integer, CCFFINAL integer,
    TKGRAVADO double precision, TKEXENTO double precision, TKNOSUJETO double precision,
    XTKGRAVADO double precision, XTKEXENTO double precision, XTKNOSUJETO double precision,
    FCGRAVADO double precision, FCEXENTO double precision, FCNOSUJETO double precision,
    XFCGRAVADO double precision, XFCEXENTO double precision, XFCNOSUJETO double precision,
    CCFGRAVADO double precision, CCFEXENTO double precision, CCFNOSUJETO double precision,
    XCCFGRAVADO double precision, XCCFEXENTO double precision, XCCFNOSUJETO double precision,
    TKTRANSACCIONES integer, XTKTRANSACCIONES integer, FCTRANSACCIONES integer,
    XFCTRANSACCIONES integer, CCFTRANSACCIONES integer, XCCFTRANSACCIONES integer,
    IMPRESO boolean, MIGRADO boolean
);

-- Diferencias entre lo vendido y lo cobrado en un corte.
CREATE TABLE DESCUADRES (
    IDDESCUADRE serial PRIMARY KEY, ARQUEO varchar(1), CAJA integer, Z integer, CODVENDEDOR integer,
    TOTALVENTAS double precision, TOTALPAGOS double precision, FECHA timestamp NOT NULL DEFAULT now()
);

-- Documentos de un corte: los de la Z indicada, o los que aun no tienen Z (corte X, Z = 0).
CREATE FUNCTION DOCUMENTOSCORTE(pFO integer, pCaja integer, pZ integer)
RETURNS SETOF TIQUETSCAB
LANGUAGE sql AS $$
    SELECT * FROM TIQUETSCAB c WHERE (pFO IS NULL OR c.FO = pFO) AND c.CAJA = pCaja AND c.Z = pZ;
$$;

CREATE FUNCTION SP_OBTENERARQUEO(pTipoArqueo text, pCaja integer, pZ integer, pCodVendedor integer)
RETURNS TABLE (Arqueo text, Caja integer, Numero double precision, FO integer, CorreUnico integer,
               CodVendedor integer, NombreVendedor varchar, Fecha timestamp, Hora text)
LANGUAGE sql AS $$
    SELECT pTipoArqueo, pCaja, pZ::double precision,
           SP_OBTENERIDFRONT(),
           (SELECT coalesce(max(a.CORREUNICO), 0) + 1 FROM ARQUEOS a)::integer,
           pCodVendedor,
           (SELECT v.NOMBRE FROM VENDEDORES v WHERE v.CODVENDEDOR = pCodVendedor),
           coalesce((SELECT max(c.FECHA)::date FROM DOCUMENTOSCORTE(NULL, pCaja, pZ) c WHERE pTipoArqueo = 'Z'),
                    date_trunc('second', localtimestamp)),
           to_char(localtimestamp, 'HH24:MI:SS')
    WHERE pTipoArqueo IN ('X', 'Z');
$$;

CREATE FUNCTION SP_INSERTARARQUEO(pFO integer, pDatos text)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    r ARQUEOS;
BEGIN
    SELECT * INTO r FROM json_populate_record(NULL::ARQUEOS,
        (SELECT json_object_agg(lower(key), value) FROM json_each(pDatos::json)));
    r.IDARQUEO := nextval(pg_get_serial_sequence('arqueos', 'idarqueo'));
    r.FO := pFO;
    INSERT INTO ARQUEOS VALUES (r.*);
    RETURN 1;
END
$$;

CREATE FUNCTION SP_OBTENERARQUEOSMENSUALES(pCaja integer, pFO integer, pMes integer, pAnio integer)
RETURNS SETOF ARQUEOS
LANGUAGE sql AS $$
    SELECT * FROM ARQUEOS a
    WHERE a.CAJA = pCaja AND a.FO = pFO AND extract(month FROM a.FECHA) = pMes AND extract(year FROM a.FECHA) = pAnio
    ORDER BY a.FECHA, a.IDARQUEO;
$$;

CREATE FUNCTION SP_VERIFICARFACTURAELECTRONICA()
RETURNS boolean
LANGUAGE sql AS $$
    SELECT coalesce((SELECT lower(VALOR) = 'true' FROM PARAMETROS WHERE CLAVE = 'APL_FACT_ELEC'), false);
$$;

CREATE FUNCTION SP_NOTIFICARDESCUADRE(pTipoArqueo text, pCaja integer, pZ integer, pCodVendedor integer)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vZ integer := CASE WHEN pTipoArqueo = 'Z' THEN pZ ELSE 0 END;
    vVentas double precision;
    vPagos double precision;
BEGIN
    IF coalesce(pTipoArqueo, '') NOT IN ('X', 'Z') THEN
        RETURN 0;
    END IF;
    SELECT coalesce(sum(c.TOTALNETO), 0) INTO vVentas FROM DOCUMENTOSCORTE(NULL, pCaja, vZ) c;
    SELECT coalesce(sum(p.IMPORTE), 0) INTO vPagos
    FROM DOCUMENTOSCORTE(NULL, pCaja, vZ) c JOIN TIQUETSPAG p USING (FO, SERIE, NUMERO, N);
    IF round(vVentas::numeric, 2) = round(vPagos::numeric, 2) THEN
        RETURN 0;
    END IF;
    INSERT INTO DESCUADRES (ARQUEO, CAJA, Z, CODVENDEDOR, TOTALVENTAS, TOTALPAGOS)
    VALUES (pTipoArqueo, pCaja, pZ, pCodVendedor, vVentas, vPagos);
    RETURN 1;
END
$$;

-- Totales por grupo de documento (TICKET, FACTURA, CREDITO FISCAL), orden (1 venta, 2 devolucion)
-- y tipo de tasa. Cada documento cuenta una vez como transaccion, en su primera tasa.
CREATE FUNCTION SP_OBTENERARQUEOSDETALLE(pFO integer, pCaja integer, pZ integer)
RETURNS TABLE (Grupo integer, NombreGrupo text, OrdenDoc integer, TipoDoc text, CodTipoTasa integer,
               NombreTasa varchar, Total double precision, Transacciones integer)
LANGUAGE sql AS $$
    SELECT CASE c.TIPODOCUMENTO WHEN 'TIQUET' THEN 1 WHEN 'FACTURA' THEN 2 ELSE 3 END,
           CASE c.TIPODOCUMENTO WHEN 'TIQUET' THEN 'TICKET' ELSE c.TIPODOCUMENTO END,
           CASE WHEN c.TOTALNETO < 0 THEN 2 ELSE 1 END,
           CASE WHEN c.TOTALNETO < 0 THEN 'DEVOLUCION' ELSE 'VENTA' END,
           t.CODTIPOTASA, t.NOMBRE, sum(t.TOTAL),
           (count(*) FILTER (WHERE t.PRIMERA))::integer
    FROM DOCUMENTOSCORTE(pFO, pCaja, pZ) c
    JOIN (SELECT tt.*, x.NOMBRE,
                 row_number() OVER (PARTITION BY tt.FO, tt.SERIE, tt.NUMERO, tt.N ORDER BY tt.CODTIPOTASA) = 1 AS PRIMERA
          FROM TIQUETSTOT tt JOIN TIPOSTASA x USING (CODTIPOTASA)) t USING (FO, SERIE, NUMERO, N)
    GROUP BY 1, 2, 3, 4, 5, 6
    ORDER BY 1, 3, 5;
$$;

-- Primer y ultimo numero de documento por tipo (TIQUET, FACTURA, CREDITO FISCAL).
CREATE FUNCTION SP_OBTENERARQUEOSRANGO(pFO integer, pCaja integer, pZ integer)
RETURNS TABLE (Tipo varchar, Inicial integer, Final integer)
LANGUAGE sql AS $$
    SELECT c.TIPODOCUMENTO, min(c.NUMFACTURA), max(c.NUMFACTURA)
    FROM DOCUMENTOSCORTE(pFO, pCaja, pZ) c
    GROUP BY c.TIPODOCUMENTO;
$$;

CREATE FUNCTION SP_OBTENERSUCURSALARQUEO()
RETURNS SETOF SUCURSALARQUEO
LANGUAGE sql AS $$
    SELECT * FROM SUCURSALARQUEO;
$$;

CREATE FUNCTION SP_OBTENERRESOLUCIONFISCAL(pFO integer, pCaja integer)
RETURNS TABLE (Caja varchar, Serie varchar, NumSerie varchar, Resolucion varchar, FechaAutorizacion timestamp,
               NumeroInicial integer, NumeroFinal integer)
LANGUAGE sql AS $$
    SELECT r.CAJAMANAGER, r.SERIE, r.NUMSERIE, r.RESOLUCION, r.FECHAAUTORIZACION, r.NUMEROINICIAL, r.NUMEROFINAL
    FROM RESOLUCIONESFISCALES r WHERE r.FO = pFO AND r.CAJA = pCaja;
$$;

INSERT INTO PARAMETROS (NOMBRE, CLAVE, TIPO, VALOR) VALUES
    ('Aplica factura electronica', 'APL_FACT_ELEC', 'BOOL', 'False');

INSERT INTO VENDEDORES VALUES (3, 'Ana Lopez');
INSERT INTO TIPOSTASA VALUES (1, 'GRAVADO'), (2, 'EXENTO'), (3, 'NO SUJETO');

INSERT INTO SUCURSALARQUEO VALUES (7, 'Restaurantes del Valle, S.A. de C.V.', 'Zalle Vel', '0614-010190-101-1',
    '2222-0000', '2222-0001', '123456-7', 'Av. Central 100, San Salvador', '1101', 'San Salvador', 'San Salvador',
    'centro@sucursal.example', 'Sucursal Centro', 'Restaurantes', 'www.sucursal.example');
INSERT INTO RESOLUCIONESFISCALES VALUES (7, 1, 'CAJA-01', 'T1', 'T1-2026', '15-RES-CAJ-001-2026', '2026-01-05', 1, 50000);

-- Caja 1: documentos del corte Z 15 y documentos abiertos (corte X).
INSERT INTO TIQUETSCAB (FO, SERIE, NUMERO, N, TIPODOCUMENTO, NUMFACTURA, SALA, MESA, FECHA, CODVENDEDOR, CAJA, TOTALNETO, Z) VALUES
    (7, 'T1', 101, 'B', 'TIQUET', 101, 1, 2, '2026-12-17 12:10', 3, 1, 11.30, 15),
    (7, 'T1', 102, 'B', 'TIQUET', 102, 1, 3, '2026-12-17 13:25', 3, 1, 25.00, 15),
    (7, 'T1', 103, 'B', 'TIQUET', 103, 1, 3, '2026-12-17 13:40', 3, 1, -4.00, 15),
    (7, 'F1', 55, 'B', 'FACTURA', 55, 1, 4, '2026-12-17 14:05', 3, 1, 40.00, 15),
    (7, 'F1', 56, 'B', 'FACTURA', 56, 1, 6, '2026-12-17 15:30', 3, 1, 12.00, 15),
    (7, 'C1', 8, 'B', 'CREDITO FISCAL', 8, 1, 7, '2026-12-17 16:45', 3, 1, 113.00, 15),
    (7, 'T1', 104, 'B', 'TIQUET', 104, 1, 2, '2026-12-18 11:15', 3, 1, 7.50, 0),
    (7, 'F1', 57, 'B', 'FACTURA', 57, 1, 5, '2026-12-18 11:50', 3, 1, 9.00, 0);
INSERT INTO TIQUETSTOT VALUES
    (7, 'T1', 101, 'B', 1, 11.30),
    (7, 'T1', 102, 'B', 1, 20.00), (7, 'T1', 102, 'B', 2, 5.00),
    (7, 'T1', 103, 'B', 1, -4.00),
    (7, 'F1', 55, 'B', 1, 40.00),
    (7, 'F1', 56, 'B', 3, 12.00),
    (7, 'C1', 8, 'B', 1, 113.00),
    (7, 'T1', 104, 'B', 1, 7.50),
    (7, 'F1', 57, 'B', 2, 9.00);
INSERT INTO TIQUETSPAG VALUES
    (7, 'T1', 101, 'B', 1, 11.30), (7, 'T1', 102, 'B', 1, 25.00), (7, 'T1', 103, 'B', 1, -4.00),
    (7, 'F1', 55, 'B', 2, 40.00), (7, 'F1', 56, 'B', 1, 10.00), (7, 'C1', 8, 'B', 2, 113.00),
    (7, 'T1', 104, 'B', 1, 7.50), (7, 'F1', 57, 'B', 1, 9.00);

-- Sucursales, proveedores y documentos de compra del POS (ICGFRONTREST.dbo).
CREATE TABLE SUCURSALES (
    IDSUCURSAL integer PRIMARY KEY, IDMARCA integer, NOMBRE varchar(100), ABREVIADO varchar(10),
    CODALMACEN varchar(10), FO smallint, IDVALTANEX integer, PRUEBA boolean DEFAULT false, ACTIVO boolean DEFAULT true
);

CREATE TABLE PROVEEDORES (
    CODPROVEEDOR integer PRIMARY KEY, NOMPROVEEDOR varchar(100)
);

CREATE TABLE PROVEEDORESCONFIGURACION (
    IDMARCA integer NOT NULL, IDSUCURSAL integer NOT NULL, DIASMINIMO integer, DIASMAXIMO integer,
    MONTOMINIMO double precision, MONTOMAXIMO double precision, HORARIOMINIMO time, HORARIOMAXIMO time,
    PRIMARY KEY (IDMARCA, IDSUCURSAL)
);

CREATE TABLE VALIDACIONESDOCUMENTO (
    IDVALIDACION serial PRIMARY KEY, TIPODOC varchar(20), FO integer, SERIE varchar(10), NUMERO integer, N varchar(1),
    CODVENDEDOR integer, CODPROVEEDOR integer, RESULTADO boolean, MENSAJE varchar(300), FECHACREACION timestamp
);

CREATE TABLE FORMATOS (
    CODFORMATO integer PRIMARY KEY, DOSIS1 double precision, REFERENCIA varchar(20)
);

CREATE TABLE PEDCOMPRACAB (
    NUMSERIE varchar(10) NOT NULL, NUMPEDIDO integer NOT NULL, N varchar(1) NOT NULL, CODPROVEEDOR integer,
    SERIEALBARAN varchar(10), NUMEROALBARAN integer, NALBARAN varchar(1), FECHAPEDIDO timestamp, FECHAENTREGA timestamp,
    HORA timestamp, SUPEDIDO varchar(20),
    PRIMARY KEY (NUMSERIE, NUMPEDIDO, N)
);

CREATE TABLE PEDCOMPRALIN (
    NUMSERIE varchar(10) NOT NULL, NUMPEDIDO integer NOT NULL, N varchar(1) NOT NULL, NUMLINEA integer NOT NULL,
    CODARTICULO integer, REFERENCIA varchar(20), DESCRIPCION varchar(100), UNID1 double precision, UNID4 double precision,
    UNIDADESTOTAL double precision, PRECIO double precision, TOTALLINEA double precision, CODFORMATO integer,
    PRIMARY KEY (NUMSERIE, NUMPEDIDO, N, NUMLINEA)
);

CREATE TABLE ALBCOMPRACAB (
    NUMSERIE varchar(10) NOT NULL, NUMALBARAN integer NOT NULL, N varchar(1) NOT NULL, CODPROVEEDOR integer,
    FECHAALBARAN timestamp, FECHAENTRADA timestamp, SUALBARAN varchar(20),
    PRIMARY KEY (NUMSERIE, NUMALBARAN, N)
);

CREATE TABLE ALBCOMPRALIN (
    NUMSERIE varchar(10) NOT NULL, NUMALBARAN integer NOT NULL, N varchar(1) NOT NULL, NUMLIN integer NOT NULL,
    CODARTICULO integer, REFERENCIA varchar(20), DESCRIPCION varchar(100), UNID1 double precision, UNID4 double precision,
    UNIDADESTOTAL double precision, PRECIO double precision, TOTAL double precision, CODFORMATO integer,
    PRIMARY KEY (NUMSERIE, NUMALBARAN, N, NUMLIN)
);

INSERT INTO SUCURSALES VALUES (31, 2, 'Sucursal Centro', 'CEN', '07', 7, 131, false, true);
INSERT INTO PROVEEDORES VALUES (9994, 'PLANTA DULCE'), (9995, 'PLANTA ALMACEN'), (9996, 'PLANTA PASTELES'),
    (9997, 'PLANTA PAN'), (9998, 'PLANTA ALIMENTOS'), (120, 'DISTRIBUIDORA LACTEA');
-- La marca pide con 1 dia de anticipacion, de 06:00 a 23:59; la sucursal 31 tiene su propio horario.
INSERT INTO PROVEEDORESCONFIGURACION VALUES (2, 0, 1, 7, 0, 100000, '06:00', '23:59:59'),
    (2, 31, 1, 7, 0, 100000, '06:00', '20:00');
INSERT INTO FORMATOS VALUES (1, 12, 'DOC'), (2, 6, 'MED');

-- Pedido PC01/501 a la planta de pan, con entrega en 2 dias, hecho a las 10:15.
INSERT INTO PEDCOMPRACAB VALUES ('PC01', 501, 'B', 9997, NULL, NULL, NULL, '2026-12-18', '2026-12-20', '2026-12-18 10:15', NULL);
INSERT INTO PEDCOMPRALIN VALUES
    ('PC01', 501, 'B', 1, 2001, 'PAN-FR', 'PAN FRANCES', 10, 12, 120, 0.10, 12.00, 1),
    ('PC01', 501, 'B', 2, 2002, 'PAN-DL', 'PAN DULCE', 4, 6, 24, 0.25, 6.00, 2);

-- Pedido PC01/500 ya recibido con el albaran AC01/300 (despacho 7001 del Cotizador).
INSERT INTO PEDCOMPRACAB VALUES ('PC01', 500, 'B', 9997, 'AC01', 300, 'B', '2026-12-15', '2026-12-17', '2026-12-15 09:00', '7001');
INSERT INTO PEDCOMPRALIN VALUES
    ('PC01', 500, 'B', 1, 2001, 'PAN-FR', 'PAN FRANCES', 10, 12, 120, 0.10, 12.00, 1),
    ('PC01', 500, 'B', 2, 2002, 'PAN-DL', 'PAN DULCE', 4, 6, 24, 0.25, 6.00, 2);
INSERT INTO ALBCOMPRACAB VALUES ('AC01', 300, 'B', 9997, '2026-12-17', '2026-12-17 08:30', '7001');
INSERT INTO ALBCOMPRALIN VALUES
    ('AC01', 300, 'B', 1, 2001, 'PAN-FR', 'PAN FRANCES', 10, 12, 120, 0.10, 12.00, 1),
    ('AC01', 300, 'B', 2, 2002, 'PAN-DL', 'PAN DULCE', 3, 6, 18, 0.25, 4.50, 2);

-- Lineas de los documentos; TIPO es el tipo de motivo de una linea gratis (I invitacion, C consumo).
CREATE TABLE TIQUETSLIN (
    FO integer NOT NULL, SERIE varchar(10) NOT NULL, NUMERO integer NOT NULL, N varchar(1) NOT NULL,
    NUMLINEA integer NOT NULL, CODARTICULO integer, DESCRIPCION varchar(100), UNIDADES double precision,
    PRECIO double precision, PRECIOIVA double precision, PRECIODEFECTO double precision, TIPO varchar(1),
    TIPODELIVERY integer DEFAULT 0,
    PRIMARY KEY (FO, SERIE, NUMERO, N, NUMLINEA)
);

-- Beneficios asociados a la minuta (cuenta abierta) que quedan en el documento al guardarlo.
CREATE TABLE CERTIFICADOSREGALOMINUTAS (
    IDMINUTA bigint, IDCERTIFICADOREGALO integer NOT NULL, FO integer, SERIE varchar(10), NUMERO integer, N varchar(1),
    IDTIPOTRANSACCION integer NOT NULL, FECHA timestamp NOT NULL DEFAULT localtimestamp, MONTO numeric(12,2) NOT NULL,
    PROCESADO boolean NOT NULL DEFAULT false, FECHAPROCESADO timestamp, ANULADO boolean NOT NULL DEFAULT false,
    FECHAANULADO timestamp, SALDO numeric(12,2)
);

CREATE TABLE MEMBRESIASMINUTAS (
    IDMINUTA bigint, IDCLIENTE integer, DOCUMENTO varchar(20), MEMBRESIA varchar(30), FO integer, SERIE varchar(10),
    NUMERO integer, N varchar(1), FECHA timestamp NOT NULL DEFAULT localtimestamp, TOKENCANJE varchar(20),
    SALDOPUNTOS numeric(12,2), SALDODINERO numeric(12,2), MONTOPUNTOS numeric(12,2), MONTODINERO numeric(12,2),
    PROCESADO boolean NOT NULL DEFAULT false, FECHAPROCESADO timestamp, ANULADO boolean NOT NULL DEFAULT false,
    FECHAANULADO timestamp, IDPROMOCION integer
);

CREATE TABLE MEMBRESIASTRANSACCIONES (
    IDTRANSACCION serial PRIMARY KEY, IDCLIENTE integer, MEMBRESIA varchar(30), IDTIPOTRANSACCION integer, IDSUCURSAL integer,
    FO integer, SERIE varchar(10), NUMERO integer, N varchar(1), TIPODOCUMENTO varchar(20), FECHACAJA timestamp,
    MONTO numeric(12,2), TOTAL numeric(12,2), PROCESADO boolean NOT NULL DEFAULT false, FECHA timestamp NOT NULL DEFAULT localtimestamp,
    CODVENDEDOR integer, VENDEDOR varchar(100), CAJA integer, IDPROMOCION integer, ANULADO boolean NOT NULL DEFAULT false
);

CREATE TABLE EMPLEADOSMINUTAS (
    IDMINUTA bigint, IDEMPLEADO integer, DOCUMENTO varchar(20), PIN varchar(10), FO integer, SERIE varchar(10),
    NUMERO integer, N varchar(1), FECHA timestamp NOT NULL DEFAULT localtimestamp, TOKEN varchar(10),
    SALDOCREDITO numeric(12,2), SALDOCUPON numeric(12,2), SALDOMENSUAL numeric(12,2), MONTOCREDITO numeric(12,2),
    MONTOCUPON numeric(12,2), MONTOMENSUAL numeric(12,2), APLICACUPONCUMPLEANERO boolean NOT NULL DEFAULT false,
    PROCESADO boolean NOT NULL DEFAULT false, FECHAPROCESADO timestamp, ANULADO boolean NOT NULL DEFAULT false, FECHAANULADO timestamp
);

CREATE TABLE EMPLEADOSTRANSACCIONES (
    IDTRANSACCION serial PRIMARY KEY, IDEMPLEADO integer, IDTIPOTRANSACCION integer, IDSUCURSAL integer, FO integer,
    SERIE varchar(10), NUMERO integer, N varchar(1), TIPODOCUMENTO varchar(20), FECHACAJA timestamp,
    MONTOCREDITO numeric(12,2), MONTOCUPON numeric(12,2), TOTAL numeric(12,2), PROCESADO boolean NOT NULL DEFAULT false,
    FECHA timestamp NOT NULL DEFAULT localtimestamp, CAJA integer, ANULADO boolean NOT NULL DEFAULT false
);

-- Motivos de las lineas gratis (TIPO I invitacion, C consumo) y las invitaciones registradas.
CREATE TABLE MOTIVOS (
    IDMOTIVO integer PRIMARY KEY, NOMBRE varchar(50), DESCRIPCION varchar(150), U_CONCEPTO varchar(20),
    FECHACREACION timestamp NOT NULL DEFAULT localtimestamp, ACTIVO boolean NOT NULL DEFAULT true, TIPO varchar(1) NOT NULL
);

CREATE TABLE INVITACIONES (
    FO integer, SERIE varchar(10), NUMERO integer, N varchar(1), NUMLINEA integer, IDMOTIVO integer,
    OBSERVACION varchar(250), FECHA timestamp NOT NULL DEFAULT localtimestamp, MIGRADO boolean NOT NULL DEFAULT false
);

-- Abonos registrados del distribuidor.
CREATE TABLE ABONOS (
    FO integer, SERIE varchar(10), NUMERO integer, N varchar(1), IMPORTE double precision,
    FECHA timestamp NOT NULL DEFAULT localtimestamp
);

CREATE FUNCTION SP_ABONARDOCUMENTOVENTA(pFO integer, pSerie text, pNumero integer, pN text)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vFilas integer;
BEGIN
    INSERT INTO ABONOS (FO, SERIE, NUMERO, N, IMPORTE)
    SELECT c.FO, c.SERIE, c.NUMERO, c.N, c.TOTALNETO FROM TIQUETSCAB c
    WHERE c.FO = pFO AND c.SERIE = pSerie AND c.NUMERO = pNumero AND c.N = pN;
    GET DIAGNOSTICS vFilas = ROW_COUNT;
    RETURN vFilas;
END
$$;

-- Una factura es valida si existe y sus pagos cuadran con su total.
CREATE FUNCTION SP_VALIDARFACTVENTA(pFO integer, pSerie text, pNumero integer, pN text)
RETURNS TABLE (Resultado boolean, Mensaje text, Codigo integer)
LANGUAGE sql AS $$
    SELECT CASE WHEN c.FO IS NULL THEN false
                WHEN round(c.TOTALNETO::numeric, 2) <> round(coalesce(p.TOTAL, 0)::numeric, 2) THEN false ELSE true END,
           CASE WHEN c.FO IS NULL THEN '- DOCUMENTO NO ENCONTRADO'
                WHEN round(c.TOTALNETO::numeric, 2) <> round(coalesce(p.TOTAL, 0)::numeric, 2)
                THEN '- LOS PAGOS (' || to_char(coalesce(p.TOTAL, 0), 'FM999990.00') || ') NO CUADRAN CON EL TOTAL DEL DOCUMENTO ('
                     || to_char(c.TOTALNETO, 'FM999990.00') || ')'
                ELSE '- FACTURA VALIDA' END,
           CASE WHEN c.FO IS NULL THEN 1 WHEN round(c.TOTALNETO::numeric, 2) <> round(coalesce(p.TOTAL, 0)::numeric, 2) THEN 2 ELSE 0 END
    FROM (SELECT 1) x
    LEFT JOIN TIQUETSCAB c ON c.FO = pFO AND c.SERIE = pSerie AND c.NUMERO = pNumero AND c.N = pN
    LEFT JOIN (SELECT sum(IMPORTE) AS TOTAL FROM TIQUETSPAG
               WHERE FO = pFO AND SERIE = pSerie AND NUMERO = pNumero AND N = pN) p ON true;
$$;

CREATE FUNCTION SP_OBTENERCERTIFICADOREGALOMINUTATIQUET(pFO integer, pSerie text, pNumero integer, pN text)
RETURNS SETOF CERTIFICADOSREGALOMINUTAS
LANGUAGE sql AS $$
    SELECT * FROM CERTIFICADOSREGALOMINUTAS
    WHERE FO = pFO AND SERIE = pSerie AND NUMERO = pNumero AND N = pN AND NOT PROCESADO AND NOT ANULADO;
$$;

CREATE FUNCTION SP_PROCESARCERTIFICADOREGALOMINUTA(pFO integer, pSerie text, pNumero integer, pN text,
                                                   pIdCertificadoRegalo integer, pIdTipoTransaccion integer)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vFilas integer;
BEGIN
    UPDATE CERTIFICADOSREGALOMINUTAS SET PROCESADO = true, FECHAPROCESADO = localtimestamp
    WHERE FO = pFO AND SERIE = pSerie AND NUMERO = pNumero AND N = pN
      AND IDCERTIFICADOREGALO = pIdCertificadoRegalo AND IDTIPOTRANSACCION = pIdTipoTransaccion AND NOT ANULADO;
    GET DIAGNOSTICS vFilas = ROW_COUNT;
    RETURN vFilas;
END
$$;

CREATE FUNCTION SP_OBTENERMEMBRESIAMINUTATIQUET(pFO integer, pSerie text, pNumero integer, pN text)
RETURNS TABLE (IdMinuta bigint, IdCliente integer, Documento varchar, Membresia varchar, FO integer, Serie varchar,
               Numero integer, N varchar, Fecha timestamp, TokenCanje varchar, SaldoPuntos numeric, SaldoDinero numeric,
               MontoPuntos numeric, MontoDinero numeric, Procesado boolean, FechaProcesado timestamp, Anulado boolean,
               FechaAnulado timestamp)
LANGUAGE sql AS $$
    SELECT m.IDMINUTA, m.IDCLIENTE, m.DOCUMENTO, m.MEMBRESIA, m.FO, m.SERIE, m.NUMERO, m.N, m.FECHA, m.TOKENCANJE,
           m.SALDOPUNTOS, m.SALDODINERO, m.MONTOPUNTOS, m.MONTODINERO, m.PROCESADO, m.FECHAPROCESADO, m.ANULADO, m.FECHAANULADO
    FROM MEMBRESIASMINUTAS m
    WHERE m.FO = pFO AND m.SERIE = pSerie AND m.NUMERO = pNumero AND m.N = pN AND NOT m.PROCESADO AND NOT m.ANULADO;
$$;

-- Deja la membresia procesada con los puntos finales y registra su acumulacion.
CREATE FUNCTION SP_PROCESARMEMBRESIAMINUTA(pFO integer, pSerie text, pNumero integer, pN text, pIdCliente integer,
                                           pMembresia text, pIdPromocion integer, pMontoPuntos numeric)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vFilas integer;
BEGIN
    UPDATE MEMBRESIASMINUTAS SET PROCESADO = true, FECHAPROCESADO = localtimestamp, IDPROMOCION = pIdPromocion,
           MONTOPUNTOS = pMontoPuntos
    WHERE FO = pFO AND SERIE = pSerie AND NUMERO = pNumero AND N = pN AND IDCLIENTE = pIdCliente AND MEMBRESIA = pMembresia;
    GET DIAGNOSTICS vFilas = ROW_COUNT;
    INSERT INTO MEMBRESIASTRANSACCIONES (IDCLIENTE, MEMBRESIA, IDTIPOTRANSACCION, IDSUCURSAL, FO, SERIE, NUMERO, N,
                                         TIPODOCUMENTO, FECHACAJA, MONTO, TOTAL, CODVENDEDOR, VENDEDOR, CAJA, IDPROMOCION)
    SELECT pIdCliente, pMembresia, 1, s.IDSUCURSAL, c.FO, c.SERIE, c.NUMERO, c.N, c.TIPODOCUMENTO, c.FECHA, pMontoPuntos,
           c.TOTALNETO, c.CODVENDEDOR, v.NOMBRE, c.CAJA, pIdPromocion
    FROM TIQUETSCAB c
    LEFT JOIN SUCURSALES s ON s.FO = c.FO
    LEFT JOIN VENDEDORES v ON v.CODVENDEDOR = c.CODVENDEDOR
    WHERE c.FO = pFO AND c.SERIE = pSerie AND c.NUMERO = pNumero AND c.N = pN AND vFilas > 0;
    RETURN vFilas;
END
$$;

CREATE FUNCTION SP_OBTENEREMPLEADOMINUTATIQUET(pFO integer, pSerie text, pNumero integer, pN text)
RETURNS SETOF EMPLEADOSMINUTAS
LANGUAGE sql AS $$
    SELECT * FROM EMPLEADOSMINUTAS
    WHERE FO = pFO AND SERIE = pSerie AND NUMERO = pNumero AND N = pN AND NOT PROCESADO AND NOT ANULADO;
$$;

-- Deja el beneficio del empleado procesado y registra el consumo de credito y cupon del documento.
CREATE FUNCTION SP_PROCESAREMPLEADOMINUTA(pFO integer, pSerie text, pNumero integer, pN text, pIdEmpleado integer, pPin text)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vFilas integer;
BEGIN
    INSERT INTO EMPLEADOSTRANSACCIONES (IDEMPLEADO, IDTIPOTRANSACCION, IDSUCURSAL, FO, SERIE, NUMERO, N, TIPODOCUMENTO,
                                        FECHACAJA, MONTOCREDITO, MONTOCUPON, TOTAL, CAJA)
    SELECT e.IDEMPLEADO, 1, s.IDSUCURSAL, c.FO, c.SERIE, c.NUMERO, c.N, c.TIPODOCUMENTO, c.FECHA, e.MONTOCREDITO,
           e.MONTOCUPON, c.TOTALNETO, c.CAJA
    FROM EMPLEADOSMINUTAS e
    JOIN TIQUETSCAB c ON c.FO = e.FO AND c.SERIE = e.SERIE AND c.NUMERO = e.NUMERO AND c.N = e.N
    LEFT JOIN SUCURSALES s ON s.FO = c.FO
    WHERE e.FO = pFO AND e.SERIE = pSerie AND e.NUMERO = pNumero AND e.N = pN AND e.IDEMPLEADO = pIdEmpleado
      AND e.PIN = pPin AND NOT e.PROCESADO;
    UPDATE EMPLEADOSMINUTAS SET PROCESADO = true, FECHAPROCESADO = localtimestamp
    WHERE FO = pFO AND SERIE = pSerie AND NUMERO = pNumero AND N = pN AND IDEMPLEADO = pIdEmpleado AND PIN = pPin;
    GET DIAGNOSTICS vFilas = ROW_COUNT;
    RETURN vFilas;
END
$$;

CREATE FUNCTION SP_PROCESARFACTVENTA(pFO integer, pSerie text, pNumero integer, pN text)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vFilas integer;
BEGIN
    UPDATE TIQUETSCAB SET PROCESADO = true, FECHAREAL = localtimestamp
    WHERE FO = pFO AND SERIE = pSerie AND NUMERO = pNumero AND N = pN;
    GET DIAGNOSTICS vFilas = ROW_COUNT;
    RETURN vFilas;
END
$$;

-- Lineas que venden o recargan certificados de regalo (articulo del parametro ART_CERT_REG).
CREATE FUNCTION SP_OBTENERCERTIFICADOSREGALOTIQUETLIN(pFO integer, pSerie text, pNumero integer, pN text)
RETURNS TABLE (FO integer, Serie varchar, Numero integer, N varchar, NumLinea integer, CodArticulo integer,
               Descripcion varchar, Unidades double precision, Precio double precision, PrecioIVA double precision,
               PrecioDefecto double precision, Tipo varchar, TipoDelivery integer)
LANGUAGE sql AS $$
    SELECT l.FO, l.SERIE, l.NUMERO, l.N, l.NUMLINEA, l.CODARTICULO, l.DESCRIPCION, l.UNIDADES, l.PRECIO, l.PRECIOIVA,
           l.PRECIODEFECTO, l.TIPO, l.TIPODELIVERY
    FROM TIQUETSLIN l
    WHERE l.FO = pFO AND l.SERIE = pSerie AND l.NUMERO = pNumero AND l.N = pN
      AND l.CODARTICULO::text = (SELECT VALOR FROM PARAMETROS WHERE CLAVE = 'ART_CERT_REG')
    ORDER BY l.NUMLINEA;
$$;

-- Lineas gratis del documento, con el motivo ya registrado si lo hay (0 si no).
CREATE FUNCTION SP_OBTENERTIQUETSLINGRATIS(pFO integer, pSerie text, pNumero integer, pN text)
RETURNS TABLE (FO integer, Serie varchar, Numero integer, N varchar, NumLinea integer, CodArticulo integer,
               Descripcion varchar, Unidades double precision, Precio double precision, PrecioIVA double precision,
               PrecioDefecto double precision, Tipo varchar, TipoDelivery integer, IdMotivo integer, Motivo varchar,
               Observacion varchar)
LANGUAGE sql AS $$
    SELECT l.FO, l.SERIE, l.NUMERO, l.N, l.NUMLINEA, l.CODARTICULO, l.DESCRIPCION, l.UNIDADES, l.PRECIO, l.PRECIOIVA,
           l.PRECIODEFECTO, l.TIPO, l.TIPODELIVERY, coalesce(i.IDMOTIVO, 0), m.NOMBRE, i.OBSERVACION
    FROM TIQUETSLIN l
    LEFT JOIN INVITACIONES i ON i.FO = l.FO AND i.SERIE = l.SERIE AND i.NUMERO = l.NUMERO AND i.N = l.N AND i.NUMLINEA = l.NUMLINEA
    LEFT JOIN MOTIVOS m ON m.IDMOTIVO = i.IDMOTIVO
    WHERE l.FO = pFO AND l.SERIE = pSerie AND l.NUMERO = pNumero AND l.N = pN AND l.PRECIO = 0
    ORDER BY l.NUMLINEA;
$$;

CREATE FUNCTION SP_INSERTARINVITACIONES(pFO integer, pSerie text, pNumero integer, pN text, pNumLinea integer,
                                        pIdMotivo integer, pObservacion text)
RETURNS integer
LANGUAGE sql AS $$
    INSERT INTO INVITACIONES (FO, SERIE, NUMERO, N, NUMLINEA, IDMOTIVO, OBSERVACION)
    VALUES (pFO, pSerie, pNumero, pN, pNumLinea, pIdMotivo, pObservacion)
    RETURNING 1;
$$;

CREATE FUNCTION SP_OBTENERMOTIVOSINVITACION(pIdMotivo integer)
RETURNS TABLE (IdMotivo integer, Nombre varchar, Descripcion varchar, U_Concepto varchar, FechaCreacion timestamp, Activo boolean)
LANGUAGE sql AS $$
    SELECT m.IDMOTIVO, m.NOMBRE, m.DESCRIPCION, m.U_CONCEPTO, m.FECHACREACION, m.ACTIVO FROM MOTIVOS m
    WHERE m.TIPO = 'I' AND m.ACTIVO AND (pIdMotivo = 0 OR m.IDMOTIVO = pIdMotivo) ORDER BY m.IDMOTIVO;
$$;

CREATE FUNCTION SP_OBTENERMOTIVOSCONSUMO(pIdMotivo integer)
RETURNS TABLE (IdMotivo integer, Nombre varchar, Descripcion varchar, U_Concepto varchar, FechaCreacion timestamp, Activo boolean)
LANGUAGE sql AS $$
    SELECT m.IDMOTIVO, m.NOMBRE, m.DESCRIPCION, m.U_CONCEPTO, m.FECHACREACION, m.ACTIVO FROM MOTIVOS m
    WHERE m.TIPO = 'C' AND m.ACTIVO AND (pIdMotivo = 0 OR m.IDMOTIVO = pIdMotivo) ORDER BY m.IDMOTIVO;
$$;

-- Recarga de un certificado vendido en el documento.
CREATE FUNCTION SP_INSERTARCERTIFICADOREGALOTIQUET(pFO integer, pSerie text, pNumero integer, pN text,
                                                   pIdCertificadoRegalo integer, pIdTipoTransaccion integer, pMonto numeric)
RETURNS integer
LANGUAGE sql AS $$
    INSERT INTO CERTIFICADOSREGALOMINUTAS (IDCERTIFICADOREGALO, FO, SERIE, NUMERO, N, IDTIPOTRANSACCION, MONTO,
                                           PROCESADO, FECHAPROCESADO)
    VALUES (pIdCertificadoRegalo, pFO, pSerie, pNumero, pN, pIdTipoTransaccion, pMonto, true, localtimestamp)
    RETURNING 1;
$$;

INSERT INTO PARAMETROS (NOMBRE, CLAVE, TIPO, VALOR) VALUES
    ('Articulo certificado de regalo', 'ART_CERT_REG', 'NUMERO', '9001');

INSERT INTO MOTIVOS (IDMOTIVO, NOMBRE, DESCRIPCION, U_CONCEPTO, TIPO) VALUES
    (10, 'CORTESIA GERENCIA', 'Cortesia autorizada por gerencia', 'INV-GER', 'I'),
    (11, 'CUMPLEANOS', 'Postre de cumpleanos', 'INV-CUM', 'I'),
    (25, 'CARGO A HABITACION', 'Consumo cargado a la habitacion del huesped', 'INV-HAB', 'I'),
    (30, 'CONSUMO EMPLEADO', 'Consumo de personal', 'CON-EMP', 'C'),
    (31, 'PRUEBA DE COCINA', 'Prueba de calidad', 'CON-COC', 'C');

-- Factura F001/1001 de la caja 1: certificado 5001 usado, membresia con puntos, empleado con credito,
-- un certificado vendido (articulo 9001) y dos lineas gratis.
INSERT INTO TIQUETSCAB (FO, SERIE, NUMERO, N, TIPODOCUMENTO, NUMFACTURA, SALA, MESA, FECHA, CODVENDEDOR, CAJA, TOTALNETO, Z) VALUES
    (7, 'F001', 1001, 'B', 'FACTURA', 58, 1, 5, '2026-12-18 12:30', 3, 1, 60.00, 0),
    (7, 'F001', 1002, 'B', 'FACTURA', 59, 1, 6, '2026-12-18 12:45', 3, 1, 30.00, 0),
    (8, 'A001', 77, 'B', 'ABONO', 77, 0, 0, '2026-12-18 09:00', 3, 1, 150.00, 0);
INSERT INTO TIQUETSTOT VALUES (7, 'F001', 1001, 'B', 1, 60.00), (7, 'F001', 1002, 'B', 1, 30.00);
INSERT INTO TIQUETSPAG VALUES (7, 'F001', 1001, 'B', 1, 35.00), (7, 'F001', 1001, 'B', 12, 25.00), (7, 'F001', 1002, 'B', 1, 20.00);
INSERT INTO TIQUETSLIN (FO, SERIE, NUMERO, N, NUMLINEA, CODARTICULO, DESCRIPCION, UNIDADES, PRECIO, PRECIOIVA, PRECIODEFECTO, TIPO) VALUES
    (7, 'F001', 1001, 'B', 1, 3001, 'PLATO DEL DIA', 2, 10.00, 11.30, 11.30, NULL),
    (7, 'F001', 1001, 'B', 2, 9001, 'CERTIFICADO DE REGALO', 1, 25.00, 25.00, 25.00, NULL),
    (7, 'F001', 1001, 'B', 3, 3050, 'POSTRE DE LA CASA', 1, 0, 0, 3.50, 'I'),
    (7, 'F001', 1001, 'B', 4, 3060, 'CAFE AMERICANO', 2, 0, 0, 1.75, 'I');
INSERT INTO CERTIFICADOSREGALOMINUTAS (IDMINUTA, IDCERTIFICADOREGALO, FO, SERIE, NUMERO, N, IDTIPOTRANSACCION, MONTO, SALDO) VALUES
    (501, 5001, 7, 'F001', 1001, 'B', 2, 25.00, 75.00);
INSERT INTO MEMBRESIASMINUTAS (IDMINUTA, IDCLIENTE, DOCUMENTO, MEMBRESIA, FO, SERIE, NUMERO, N, FECHA, SALDOPUNTOS, SALDODINERO, MONTOPUNTOS, MONTODINERO) VALUES
    (501, 801, '01234567-8', 'CE-000801', 7, 'F001', 1001, 'B', '2026-12-18 12:30', 120.00, 12.00, 60.00, 0);
INSERT INTO EMPLEADOSMINUTAS (IDMINUTA, IDEMPLEADO, DOCUMENTO, PIN, FO, SERIE, NUMERO, N, TOKEN, SALDOCREDITO, SALDOCUPON, SALDOMENSUAL, MONTOCREDITO, MONTOCUPON, MONTOMENSUAL) VALUES
    (501, 4401, '04567890-1', '8842', 7, 'F001', 1001, 'B', '9999', 150.00, 20.00, 0, 15.00, 5.00, 0);

-- Minutas (cuentas abiertas) por sala, mesa y cliente del POS.
CREATE TABLE MINUTASCAB (
    IDMINUTA bigint PRIMARY KEY, SALA integer NOT NULL, MESA integer NOT NULL, CODCLIENTE integer NOT NULL,
    SERIE varchar(10), NUMERO integer, N varchar(1), TOTALNETO double precision DEFAULT 0, PORCCARGO double precision DEFAULT 0,
    IDMOTIVODTO integer DEFAULT 0, PROPINADEF double precision DEFAULT 0, FECHAINI timestamp NOT NULL DEFAULT localtimestamp
);

CREATE TABLE MARCAS (IDMARCA integer PRIMARY KEY, NOMBRE varchar(50), IDVALTANEX integer);

-- Empleados con beneficios (copia local) y codigos de verificacion enviados.
CREATE TABLE EMPLEADOS (
    IDEMPLEADO integer PRIMARY KEY, PIN varchar(10), IDTARJETA integer, BANDA varchar(100), NOMBRES varchar(100),
    APELLIDOS varchar(100), DUI varchar(20), NIT varchar(20), DOMICILIO varchar(200), TELEFONO varchar(20), CELULAR varchar(20),
    EMAIL varchar(100), IMAGEN bytea, LIMITECREDITO numeric(12,2) DEFAULT 0, MONTOCREDITO numeric(12,2) DEFAULT 0,
    LIMITECUPON numeric(12,2) DEFAULT 0, MONTOCUPON numeric(12,2) DEFAULT 0, ACTIVO boolean DEFAULT true,
    FIRMAPENDIENTE boolean DEFAULT false, NOTIFICACIONTEL varchar(20), PINSEGURIDAD varchar(10)
);

CREATE TABLE EMPLEADOSTOKENS (
    IDEMPLEADOTOKEN serial PRIMARY KEY, IDEMPLEADO integer, CELULAR varchar(20), CODIGOVERIFICACION varchar(10), IDMINUTA bigint,
    FECHAINI timestamp, FO integer, SERIE varchar(10), NUMERO integer, N varchar(1), CODVENDEDOR integer,
    FECHACREACION timestamp NOT NULL DEFAULT localtimestamp, PROCESADO boolean NOT NULL DEFAULT false, FECHAPROCESADO timestamp
);

CREATE FUNCTION SP_OBTENERMINUTACAB(pSala integer, pMesa integer, pCodCliente integer)
RETURNS TABLE (Sala integer, Mesa integer, CodCliente integer, Serie varchar, Numero integer, N varchar, IdMinuta bigint,
               TotalNeto double precision, PorcCargo double precision, IdMotivoDto integer, PropinaDef double precision, FechaIni timestamp)
LANGUAGE sql AS $$
    SELECT m.SALA, m.MESA, m.CODCLIENTE, m.SERIE, m.NUMERO, m.N, m.IDMINUTA, m.TOTALNETO, m.PORCCARGO, m.IDMOTIVODTO,
           m.PROPINADEF, m.FECHAINI
    FROM MINUTASCAB m WHERE m.SALA = pSala AND m.MESA = pMesa AND m.CODCLIENTE = pCodCliente;
$$;

CREATE FUNCTION SP_OBTENERSUCURSALVALTANEX(pFO integer)
RETURNS TABLE (IdSucursal integer, NombreSucursal varchar, AbreviadoSucursal varchar, IdValtanexSucursal integer,
               IdMarca integer, NombreMarca varchar, IdValtanexMarca integer, FO integer)
LANGUAGE sql AS $$
    SELECT s.IDSUCURSAL, s.NOMBRE, s.ABREVIADO, s.IDVALTANEX, m.IDMARCA, m.NOMBRE, m.IDVALTANEX, s.FO::integer
    FROM SUCURSALES s JOIN MARCAS m ON m.IDMARCA = s.IDMARCA WHERE s.FO = pFO;
$$;

CREATE FUNCTION SP_OBTENEREMPLEADOFILTRO(pTipoFiltro text, pValorFiltro text)
RETURNS SETOF EMPLEADOS
LANGUAGE sql AS $$
    SELECT * FROM EMPLEADOS
    WHERE (pTipoFiltro = 'DUI' AND replace(DUI, '-', '') = replace(pValorFiltro, '-', '')) OR (pTipoFiltro = 'BANDA' AND BANDA = pValorFiltro);
$$;

CREATE FUNCTION SP_OBTENEREMPLEADOS(pIdEmpleado integer, pBanda text)
RETURNS SETOF EMPLEADOS
LANGUAGE sql AS $$
    SELECT * FROM EMPLEADOS
    WHERE (pIdEmpleado = 0 OR IDEMPLEADO = pIdEmpleado) AND (coalesce(pBanda, '') = '' OR BANDA = pBanda);
$$;

-- Asocia el empleado a la minuta abierta; devuelve 1, o 0 si no hay minuta.
CREATE FUNCTION SP_INSERTAREMPLEADOMINUTA(pSala integer, pMesa integer, pCodCliente integer, pIdEmpleado integer, pDUI text,
    pPin text, pNombres text, pApellidos text, pToken text, pSaldoCredito numeric, pSaldoCupon numeric, pSaldoMensual integer,
    pAplicaCuponCumpleanero boolean)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vMinuta MINUTASCAB;
BEGIN
    SELECT * INTO vMinuta FROM MINUTASCAB WHERE SALA = pSala AND MESA = pMesa AND CODCLIENTE = pCodCliente;
    IF vMinuta.IDMINUTA IS NULL THEN
        RETURN 0;
    END IF;
    DELETE FROM EMPLEADOSMINUTAS WHERE IDMINUTA = vMinuta.IDMINUTA AND NOT PROCESADO;
    INSERT INTO EMPLEADOSMINUTAS (IDMINUTA, IDEMPLEADO, DOCUMENTO, PIN, FO, SERIE, NUMERO, N, TOKEN, SALDOCREDITO, SALDOCUPON,
                                  SALDOMENSUAL, MONTOCREDITO, MONTOCUPON, MONTOMENSUAL, APLICACUPONCUMPLEANERO)
    VALUES (vMinuta.IDMINUTA, pIdEmpleado, pDUI, pPin, SP_OBTENERIDFRONT(), vMinuta.SERIE, vMinuta.NUMERO, vMinuta.N, pToken, pSaldoCredito,
            pSaldoCupon, pSaldoMensual, 0, 0, 0, pAplicaCuponCumpleanero);
    RETURN 1;
END
$$;

CREATE FUNCTION SP_INSERTAREMPLEADOSTOKENS(pIdEmpleado integer, pCelular text, pCodigo text, pIdMinuta bigint,
                                           pFechaIni timestamp, pCodVendedor integer)
RETURNS integer
LANGUAGE sql AS $$
    INSERT INTO EMPLEADOSTOKENS (IDEMPLEADO, CELULAR, CODIGOVERIFICACION, IDMINUTA, FECHAINI, FO, CODVENDEDOR)
    VALUES (pIdEmpleado, pCelular, pCodigo, pIdMinuta, pFechaIni, SP_OBTENERIDFRONT(), pCodVendedor)
    RETURNING 1;
$$;

-- El codigo debe ser el ultimo enviado al empleado en la sucursal, de los ultimos 10 minutos.
CREATE FUNCTION SP_VALIDAREMPLEADOTOKEN(pIdEmpleado integer, pFO integer, pCodigo text)
RETURNS TABLE (Resultado boolean, Mensaje text, Codigo integer)
LANGUAGE plpgsql AS $$
DECLARE
    vToken EMPLEADOSTOKENS;
BEGIN
    SELECT * INTO vToken FROM EMPLEADOSTOKENS t
    WHERE t.IDEMPLEADO = pIdEmpleado AND t.FO = pFO AND NOT t.PROCESADO ORDER BY t.IDEMPLEADOTOKEN DESC LIMIT 1;
    IF vToken.IDEMPLEADOTOKEN IS NULL OR vToken.CODIGOVERIFICACION <> pCodigo THEN
        RETURN QUERY SELECT false, 'Código de verificación incorrecto'::text, 1;
    ELSIF vToken.FECHACREACION < localtimestamp - interval '10 minutes' THEN
        RETURN QUERY SELECT false, 'Código de verificación vencido'::text, 2;
    ELSE
        UPDATE EMPLEADOSTOKENS SET PROCESADO = true, FECHAPROCESADO = localtimestamp WHERE IDEMPLEADOTOKEN = vToken.IDEMPLEADOTOKEN;
        RETURN QUERY SELECT true, '- CODIGO VALIDO'::text, 0;
    END IF;
END
$$;

-- El cupon cumpleanero se usa una vez al ano.
CREATE FUNCTION SP_VALIDARCUPONCUMPLEANERO(pIdEmpleado integer, pFO integer)
RETURNS TABLE (Resultado boolean, Mensaje text, Codigo integer)
LANGUAGE sql AS $$
    SELECT NOT EXISTS (SELECT 1 FROM EMPLEADOSMINUTAS e WHERE e.IDEMPLEADO = pIdEmpleado AND e.APLICACUPONCUMPLEANERO
                       AND e.PROCESADO AND NOT e.ANULADO AND extract(year FROM e.FECHA) = extract(year FROM localtimestamp)),
           CASE WHEN EXISTS (SELECT 1 FROM EMPLEADOSMINUTAS e WHERE e.IDEMPLEADO = pIdEmpleado AND e.APLICACUPONCUMPLEANERO
                             AND e.PROCESADO AND NOT e.ANULADO AND extract(year FROM e.FECHA) = extract(year FROM localtimestamp))
                THEN 'El empleado ya utilizó su cupón cumpleañero este año' ELSE '- CUPON DISPONIBLE' END,
           0;
$$;

INSERT INTO MARCAS VALUES (2, 'ZALLE VEL', 12);
INSERT INTO MINUTASCAB (IDMINUTA, SALA, MESA, CODCLIENTE, SERIE, NUMERO, N, TOTALNETO, PORCCARGO) VALUES
    (9001, 1, 5, 0, 'F001', 1010, 'B', 42.50, 0),
    (9002, 2, 1, 0, 'F001', 1011, 'B', 30.00, 10);
-- Tiquet F001/1010 que el POS escribe al cerrar la minuta 9001, pendiente de guardar.
INSERT INTO TIQUETSCAB (FO, SERIE, NUMERO, N, TIPODOCUMENTO, NUMFACTURA, SALA, MESA, FECHA, CODVENDEDOR, CAJA, TOTALNETO, Z) VALUES
    (7, 'F001', 1010, 'B', 'FACTURA', 60, 1, 5, '2026-12-18 13:10', 3, 1, 42.50, 0);
INSERT INTO TIQUETSTOT VALUES (7, 'F001', 1010, 'B', 1, 42.50);
INSERT INTO TIQUETSPAG VALUES (7, 'F001', 1010, 'B', 1, 42.50);
INSERT INTO EMPLEADOS (IDEMPLEADO, PIN, IDTARJETA, BANDA, NOMBRES, APELLIDOS, DUI, CELULAR, EMAIL, LIMITECREDITO, MONTOCREDITO,
                       LIMITECUPON, MONTOCUPON) VALUES
    (4402, 'E4402', 0, 'b4402^castro mario^000000000000000000000000', 'MARIO', 'CASTRO', '045678901', '7123-4567',
     'mario@empresa.example', 150, 30, 25, 5);

-- Tarjeta (cliente estrella o empleado) asignada a la minuta.
CREATE TABLE TARJETAMINUTAS (
    SALA integer NOT NULL, MESA integer NOT NULL, CODCLIENTE integer NOT NULL, IDTARJETA integer, ALIASTARJETA varchar(30),
    IDTIPOTARJETA integer, CUPONCUMPLEANERO integer, FECHA timestamp NOT NULL DEFAULT localtimestamp,
    PRIMARY KEY (SALA, MESA, CODCLIENTE)
);

CREATE FUNCTION SP_INSERTARTARJETAMINUTA(pSala integer, pMesa integer, pCodCliente integer, pAlias text, pIdTipoTarjeta integer,
                                         pCuponCumpleanero integer)
RETURNS integer
LANGUAGE sql AS $$
    INSERT INTO TARJETAMINUTAS (SALA, MESA, CODCLIENTE, ALIASTARJETA, IDTIPOTARJETA, CUPONCUMPLEANERO)
    VALUES (pSala, pMesa, pCodCliente, pAlias, pIdTipoTarjeta, pCuponCumpleanero)
    ON CONFLICT (SALA, MESA, CODCLIENTE) DO UPDATE SET ALIASTARJETA = pAlias, IDTIPOTARJETA = pIdTipoTarjeta,
        CUPONCUMPLEANERO = pCuponCumpleanero, FECHA = localtimestamp
    RETURNING 1;
$$;

-- Quita la tarjeta de la minuta; devuelve 0 solo si la minuta no existe.
CREATE FUNCTION SP_BORRARTARJETAMINUTA(pSala integer, pMesa integer, pCodCliente integer)
RETURNS integer
LANGUAGE sql AS $$
    DELETE FROM TARJETAMINUTAS WHERE SALA = pSala AND MESA = pMesa AND CODCLIENTE = pCodCliente;
    SELECT count(*)::integer FROM MINUTASCAB WHERE SALA = pSala AND MESA = pMesa AND CODCLIENTE = pCodCliente;
$$;

-- Transacciones de documentos anulados en el POS que aun no se han anulado.
CREATE FUNCTION SP_ANULAREMPLEADOSTRANSACCIONES()
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vFilas integer;
BEGIN
    UPDATE EMPLEADOSTRANSACCIONES t SET ANULADO = true
    FROM TIQUETSCAB c WHERE c.FO = t.FO AND c.SERIE = t.SERIE AND c.NUMERO = t.NUMERO AND c.N = t.N AND c.ANULADO AND NOT t.ANULADO;
    GET DIAGNOSTICS vFilas = ROW_COUNT;
    RETURN vFilas;
END
$$;

CREATE FUNCTION SP_ANULARMEMBRESIASTRANSACCIONES()
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vFilas integer;
BEGIN
    UPDATE MEMBRESIASTRANSACCIONES t SET ANULADO = true
    FROM TIQUETSCAB c WHERE c.FO = t.FO AND c.SERIE = t.SERIE AND c.NUMERO = t.NUMERO AND c.N = t.N AND c.ANULADO AND NOT t.ANULADO;
    GET DIAGNOSTICS vFilas = ROW_COUNT;
    RETURN vFilas;
END
$$;

-- Certificados cobrados en documentos anulados, con el movimiento contrario para devolverlos.
CREATE FUNCTION SP_OBTENERCERTIFICADOSREGALOANULACIONES()
RETURNS TABLE (IdMinuta bigint, IdCertificadoRegalo integer, FO integer, Serie varchar, Numero integer, N varchar,
               IdTipoTransaccion integer, Monto numeric)
LANGUAGE sql AS $$
    SELECT m.IDMINUTA, m.IDCERTIFICADOREGALO, m.FO, m.SERIE, m.NUMERO, m.N,
           CASE WHEN m.IDTIPOTRANSACCION = 1 THEN 2 ELSE 1 END, m.MONTO
    FROM CERTIFICADOSREGALOMINUTAS m
    JOIN TIQUETSCAB c ON c.FO = m.FO AND c.SERIE = m.SERIE AND c.NUMERO = m.NUMERO AND c.N = m.N
    WHERE c.ANULADO AND m.PROCESADO AND NOT m.ANULADO;
$$;

CREATE FUNCTION SP_ANULARCERTIFICADOREGALOMINUTA(pFO integer, pSerie text, pNumero integer, pN text, pIdCertificadoRegalo integer)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vFilas integer;
BEGIN
    UPDATE CERTIFICADOSREGALOMINUTAS SET ANULADO = true, FECHAANULADO = localtimestamp
    WHERE FO = pFO AND SERIE = pSerie AND NUMERO = pNumero AND N = pN AND IDCERTIFICADOREGALO = pIdCertificadoRegalo AND NOT ANULADO;
    GET DIAGNOSTICS vFilas = ROW_COUNT;
    RETURN vFilas;
END
$$;

-- Cupones OKY de la minuta.
CREATE TABLE CUPONESOKYMINUTAS (
    IDMINUTA bigint, IDCUPONOKY integer NOT NULL, FO smallint, SERIE varchar(10), NUMERO integer, N varchar(1),
    CODIGO varchar(50), NOMBRE varchar(100), SALDO numeric(12,2), SKU varchar(50), IDTIPOTRANSACCION integer,
    MONTO numeric(12,2), IDCANJE varchar(50), CODIGOCONFIRMACIONCANJE varchar(50), IDANULACION varchar(50),
    FECHA timestamp NOT NULL DEFAULT localtimestamp, PROCESADO boolean NOT NULL DEFAULT false, ANULADO boolean NOT NULL DEFAULT false
);

CREATE FUNCTION SP_INSERTARCUPONOKYMINUTA(pSala integer, pMesa integer, pCodCliente integer, pIdCuponOKY integer, pCodigo text,
    pNombre text, pSaldo numeric, pSKU text, pIdTipoTransaccion integer, pMonto numeric)
RETURNS integer
LANGUAGE sql AS $$
    INSERT INTO CUPONESOKYMINUTAS (IDMINUTA, IDCUPONOKY, FO, SERIE, NUMERO, N, CODIGO, NOMBRE, SALDO, SKU, IDTIPOTRANSACCION, MONTO)
    SELECT m.IDMINUTA, pIdCuponOKY, SP_OBTENERIDFRONT(), m.SERIE, m.NUMERO, m.N, pCodigo,
           pNombre, pSaldo, pSKU, pIdTipoTransaccion, pMonto
    FROM MINUTASCAB m WHERE m.SALA = pSala AND m.MESA = pMesa AND m.CODCLIENTE = pCodCliente
    RETURNING 1;
$$;

CREATE FUNCTION SP_OBTENERCUPONOKYMINUTATIQUET(pFO integer, pSerie text, pNumero integer, pN text)
RETURNS SETOF CUPONESOKYMINUTAS
LANGUAGE sql AS $$
    SELECT * FROM CUPONESOKYMINUTAS
    WHERE FO = pFO AND SERIE = pSerie AND NUMERO = pNumero AND N = pN AND NOT PROCESADO AND NOT ANULADO;
$$;

-- Deja el cupon procesado con el canje que devolvio OKY.
CREATE FUNCTION SP_PROCESARCUPONOKYMINUTA(pFO integer, pSerie text, pNumero integer, pN text, pIdCuponOKY integer, pCodigo text,
                                          pIdTipoTransaccion integer, pIdCanje text, pCodigoConfirmacionCanje text)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vFilas integer;
BEGIN
    UPDATE CUPONESOKYMINUTAS SET PROCESADO = true, IDCANJE = pIdCanje, CODIGOCONFIRMACIONCANJE = pCodigoConfirmacionCanje
    WHERE FO = pFO AND SERIE = pSerie AND NUMERO = pNumero AND N = pN AND IDCUPONOKY = pIdCuponOKY AND CODIGO = pCodigo
      AND IDTIPOTRANSACCION = pIdTipoTransaccion AND NOT PROCESADO AND NOT ANULADO;
    GET DIAGNOSTICS vFilas = ROW_COUNT;
    RETURN vFilas;
END
$$;

CREATE FUNCTION SP_OBTENERCUPONESOKYANULACIONES()
RETURNS SETOF CUPONESOKYMINUTAS
LANGUAGE sql AS $$
    SELECT o.* FROM CUPONESOKYMINUTAS o
    JOIN TIQUETSCAB c ON c.FO = o.FO AND c.SERIE = o.SERIE AND c.NUMERO = o.NUMERO AND c.N = o.N
    WHERE c.ANULADO AND o.PROCESADO AND NOT o.ANULADO AND o.IDCANJE IS NOT NULL;
$$;

CREATE FUNCTION SP_ANULARCUPONOKYMINUTA(pFO smallint, pSerie text, pNumero integer, pN text, pIdCuponOKY integer, pIdAnulacion text)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vFilas integer;
BEGIN
    UPDATE CUPONESOKYMINUTAS SET ANULADO = true, IDANULACION = pIdAnulacion
    WHERE FO = pFO AND SERIE = pSerie AND NUMERO = pNumero AND N = pN AND IDCUPONOKY = pIdCuponOKY;
    GET DIAGNOSTICS vFilas = ROW_COUNT;
    RETURN vFilas;
END
$$;

-- Fajas de efectivo de la caja pendientes de procesar.
CREATE TABLE FAJAS (IDFAJA serial PRIMARY KEY, CAJA integer, MONTO numeric(12,2), FECHA timestamp NOT NULL DEFAULT localtimestamp,
                    PROCESADA boolean NOT NULL DEFAULT false);

CREATE FUNCTION SP_VERIFICARFAJAS(pCaja integer)
RETURNS TABLE (Cantidad integer, MontoFaja numeric)
LANGUAGE sql AS $$
    SELECT count(*)::integer, coalesce(sum(MONTO), 0) FROM FAJAS WHERE CAJA = pCaja AND NOT PROCESADA;
$$;

-- Datos fiscales del cliente del POS que factura la minuta.
CREATE TABLE CLIENTESFACTURACION (CODCLIENTE integer PRIMARY KEY, NOMBRE varchar(100), NIT varchar(20), NRC varchar(20), GIRO varchar(100));

CREATE FUNCTION SP_VERIFICARREQUISITOSFACTURACION(pSala integer, pMesa integer, pCodCliente integer)
RETURNS TABLE (Mensaje text)
LANGUAGE sql AS $$
    SELECT string_agg(x.FALTA, '') FROM (
        SELECT '- El cliente ' || f.NOMBRE || ' no tiene ' || v.CAMPO || E'.\n' AS FALTA
        FROM MINUTASCAB m JOIN CLIENTESFACTURACION f ON f.CODCLIENTE = m.CODCLIENTE
        CROSS JOIN LATERAL (VALUES ('NIT', f.NIT), ('NRC', f.NRC), ('giro', f.GIRO)) v(CAMPO, VALOR)
        WHERE m.SALA = pSala AND m.MESA = pMesa AND m.CODCLIENTE = pCodCliente AND coalesce(v.VALOR, '') = '') x
    HAVING count(*) > 0;
$$;

-- Motivos de descuento y lineas de la minuta que permiten descuento.
CREATE TABLE MOTIVOSDESCUENTO (IDMOTIVO integer PRIMARY KEY, DESCRIPCION varchar(100), DTO double precision, DTOMODIFICABLE boolean DEFAULT false,
                               APLICABLE integer DEFAULT 1, TIPO integer DEFAULT 1, ACCIONARTICULONODTO integer DEFAULT 0);

CREATE TABLE MINUTASLIN (SALA integer, MESA integer, CODCLIENTE integer, NUMLINEA integer, CODARTICULO integer, DESCRIPCION varchar(100),
                         PRECIO double precision, PERMITEDESCUENTO boolean NOT NULL DEFAULT true);

CREATE FUNCTION SP_OBTENERMOTIVOSDESCUENTO()
RETURNS SETOF MOTIVOSDESCUENTO
LANGUAGE sql AS $$ SELECT * FROM MOTIVOSDESCUENTO WHERE APLICABLE = 1 ORDER BY IDMOTIVO $$;

CREATE FUNCTION SP_OBTENERAPLICADESCUENTO(pSala integer, pMesa integer, pCodCliente integer)
RETURNS TABLE (Sala integer, Mesa integer, CodCliente integer, NumLinea integer, CodArticulo integer, Descripcion varchar)
LANGUAGE sql AS $$
    SELECT l.SALA, l.MESA, l.CODCLIENTE, l.NUMLINEA, l.CODARTICULO, l.DESCRIPCION FROM MINUTASLIN l
    WHERE l.SALA = pSala AND l.MESA = pMesa AND l.CODCLIENTE = pCodCliente AND l.PERMITEDESCUENTO ORDER BY l.NUMLINEA;
$$;

CREATE FUNCTION SP_APLICARDESCUENTOMINUTASCAB(pSala integer, pMesa integer, pCodCliente integer, pIdMotivoDto integer)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    vFilas integer;
BEGIN
    UPDATE MINUTASCAB m SET IDMOTIVODTO = d.IDMOTIVO, PORCCARGO = d.DTO
    FROM MOTIVOSDESCUENTO d WHERE d.IDMOTIVO = pIdMotivoDto AND m.SALA = pSala AND m.MESA = pMesa AND m.CODCLIENTE = pCodCliente;
    GET DIAGNOSTICS vFilas = ROW_COUNT;
    RETURN vFilas;
END
$$;

-- Clientes que reciben avisos por SMS de su pedido.
CREATE TABLE CLIENTES (IDCLIENTE serial PRIMARY KEY, NOMBRE varchar(100), MOVIL varchar(20) UNIQUE,
                       FECHACREACION timestamp NOT NULL DEFAULT localtimestamp, FECHAMODIFICACION timestamp);
CREATE TABLE NOTIFICACIONESCLIENTECAB (IDCLIENTE integer, IDMINUTA bigint, FINALIZADO boolean NOT NULL DEFAULT false,
                                       FECHACREACION timestamp NOT NULL DEFAULT localtimestamp, PRIMARY KEY (IDCLIENTE, IDMINUTA));
CREATE TABLE NOTIFICACIONESCLIENTELIN (IDCLIENTE integer, IDMINUTA bigint, NUMLIN serial, MENSAJE varchar(300),
                                       FECHA timestamp NOT NULL DEFAULT localtimestamp);

CREATE FUNCTION SP_OBTENERCLIENTES(pMovil text)
RETURNS TABLE (IdCliente integer, Nombre varchar, Movil varchar, FechaCreacion timestamp, FechaModificacion timestamp)
LANGUAGE sql AS $$ SELECT c.IDCLIENTE, c.NOMBRE, c.MOVIL, c.FECHACREACION, c.FECHAMODIFICACION FROM CLIENTES c WHERE c.MOVIL = pMovil $$;

CREATE FUNCTION SP_INSERTARCLIENTES(pNombre text, pMovil text)
RETURNS integer
LANGUAGE sql AS $$ INSERT INTO CLIENTES (NOMBRE, MOVIL) VALUES (pNombre, pMovil) RETURNING 1 $$;

CREATE FUNCTION SP_ACTUALIZARCLIENTES(pIdCliente integer, pNombre text, pMovil text)
RETURNS integer
LANGUAGE sql AS $$
    UPDATE CLIENTES SET NOMBRE = pNombre, MOVIL = pMovil, FECHAMODIFICACION = localtimestamp WHERE IDCLIENTE = pIdCliente RETURNING 1;
$$;

CREATE FUNCTION SP_INSERTARNOTIFICACIONESCLIENTECAB(pIdCliente integer, pIdMinuta bigint)
RETURNS integer
LANGUAGE sql AS $$
    INSERT INTO NOTIFICACIONESCLIENTECAB (IDCLIENTE, IDMINUTA) VALUES (pIdCliente, pIdMinuta) ON CONFLICT DO NOTHING RETURNING 1;
$$;

CREATE FUNCTION SP_INSERTARNOTIFICACIONESCLIENTELIN(pIdCliente integer, pIdMinuta bigint, pMensaje text)
RETURNS integer
LANGUAGE sql AS $$
    INSERT INTO NOTIFICACIONESCLIENTELIN (IDCLIENTE, IDMINUTA, MENSAJE) VALUES (pIdCliente, pIdMinuta, pMensaje) RETURNING 1;
$$;

-- Cupones de descuento de promocion: cabecera con la regla y un codigo por cupon.
CREATE TABLE CUPONDESCUENTOCAB (IDCUPONDESCUENTOCAB integer PRIMARY KEY, NOMBRE varchar(100), DESCRIPCION varchar(200),
    IDEMPRESAMARCA integer, TIPO smallint, VALOR numeric(12,2), FECHAINICIO timestamp, FECHAFINAL timestamp,
    MONTOMINIMO numeric(12,2), ACTIVO boolean NOT NULL DEFAULT true);
CREATE TABLE CUPONDESCUENTOLIN (IDCUPONDESCUENTOLIN serial PRIMARY KEY, IDCUPONDESCUENTOCAB integer REFERENCES CUPONDESCUENTOCAB,
    CODIGO varchar(30) UNIQUE, USADO boolean NOT NULL DEFAULT false, FOUSO integer, SERIEUSO varchar(10), NUMEROUSO integer,
    NUSO varchar(1), FECHAUSO timestamp, FOCREACION integer, SERIECREACION varchar(10), NUMEROCREACION integer,
    NCREACION varchar(1), FECHACREACION timestamp NOT NULL DEFAULT localtimestamp, IDMINUTAUSO bigint);

CREATE FUNCTION SP_OBTENERCUPONDESCUENTO(pCodigo text, pFO integer, pFecha timestamp)
RETURNS TABLE (IdCuponDescuentoCab integer, Nombre varchar, Descripcion varchar, IdEmpresaMarca integer, Tipo smallint, Valor numeric,
               FechaInicio timestamp, FechaFinal timestamp, MontoMinimo numeric, Activo boolean, IdCuponDescuentoLin integer,
               Codigo varchar, Usado boolean)
LANGUAGE sql AS $$
    SELECT c.IDCUPONDESCUENTOCAB, c.NOMBRE, c.DESCRIPCION, c.IDEMPRESAMARCA, c.TIPO, c.VALOR, c.FECHAINICIO, c.FECHAFINAL,
           c.MONTOMINIMO, c.ACTIVO, l.IDCUPONDESCUENTOLIN, l.CODIGO, l.USADO
    FROM CUPONDESCUENTOLIN l JOIN CUPONDESCUENTOCAB c USING (IDCUPONDESCUENTOCAB)
    WHERE upper(l.CODIGO) = upper(pCodigo) AND c.ACTIVO AND pFecha BETWEEN c.FECHAINICIO AND c.FECHAFINAL;
$$;

-- Aplica un cupon a la minuta: debe existir, estar vigente, sin usar y la minuta alcanzar el minimo.
CREATE FUNCTION SP_INSERTARMINUTACUPON(pSala integer, pMesa integer, pCodCliente integer, pCupon text)
RETURNS TABLE (Resultado boolean, Mensaje text, Codigo integer)
LANGUAGE plpgsql AS $$
DECLARE
    vMinuta MINUTASCAB;
    vCupon record;
BEGIN
    SELECT * INTO vMinuta FROM MINUTASCAB WHERE SALA = pSala AND MESA = pMesa AND CODCLIENTE = pCodCliente;
    SELECT l.IDCUPONDESCUENTOLIN, l.USADO, c.VALOR, c.MONTOMINIMO, c.FECHAINICIO, c.FECHAFINAL, c.ACTIVO INTO vCupon
    FROM CUPONDESCUENTOLIN l JOIN CUPONDESCUENTOCAB c USING (IDCUPONDESCUENTOCAB) WHERE upper(l.CODIGO) = upper(pCupon);
    IF vCupon.IDCUPONDESCUENTOLIN IS NULL OR NOT vCupon.ACTIVO OR localtimestamp NOT BETWEEN vCupon.FECHAINICIO AND vCupon.FECHAFINAL THEN
        RETURN QUERY SELECT false, '- CUPON NO VALIDO O VENCIDO'::text, 1;
    ELSIF vCupon.USADO THEN
        RETURN QUERY SELECT false, '- EL CUPON YA FUE UTILIZADO'::text, 2;
    ELSIF vMinuta.IDMINUTA IS NULL OR vMinuta.TOTALNETO < vCupon.MONTOMINIMO THEN
        RETURN QUERY SELECT false, ('- LA CUENTA NO ALCANZA EL MONTO MINIMO DE $' || to_char(vCupon.MONTOMINIMO, 'FM999990.00'))::text, 3;
    ELSE
        UPDATE CUPONDESCUENTOLIN SET USADO = true, FECHAUSO = localtimestamp, IDMINUTAUSO = vMinuta.IDMINUTA
        WHERE IDCUPONDESCUENTOLIN = vCupon.IDCUPONDESCUENTOLIN;
        RETURN QUERY SELECT true, '- CUPON APLICADO'::text, 0;
    END IF;
END
$$;

CREATE FUNCTION SP_INSERTARMEMBRESIAMINUTA(pSala integer, pMesa integer, pCodCliente integer, pIdCliente integer, pDocumento text,
    pMembresia text, pTokenCanje text, pSaldoPuntos numeric, pSaldoDinero numeric)
RETURNS integer
LANGUAGE sql AS $$
    DELETE FROM MEMBRESIASMINUTAS WHERE IDMINUTA = (SELECT IDMINUTA FROM MINUTASCAB WHERE SALA = pSala AND MESA = pMesa AND CODCLIENTE = pCodCliente)
      AND NOT PROCESADO;
    INSERT INTO MEMBRESIASMINUTAS (IDMINUTA, IDCLIENTE, DOCUMENTO, MEMBRESIA, FO, SERIE, NUMERO, N, TOKENCANJE, SALDOPUNTOS, SALDODINERO,
                                   MONTOPUNTOS, MONTODINERO)
    SELECT m.IDMINUTA, pIdCliente, pDocumento, pMembresia, SP_OBTENERIDFRONT(), m.SERIE, m.NUMERO, m.N, pTokenCanje, pSaldoPuntos, pSaldoDinero, m.TOTALNETO, 0
    FROM MINUTASCAB m WHERE m.SALA = pSala AND m.MESA = pMesa AND m.CODCLIENTE = pCodCliente;
    SELECT count(*)::integer FROM MINUTASCAB WHERE SALA = pSala AND MESA = pMesa AND CODCLIENTE = pCodCliente;
$$;

CREATE FUNCTION SP_INSERTARCERTIFICADOREGALOMINUTA(pSala integer, pMesa integer, pCodCliente integer, pIdCertificadoRegalo integer,
    pIdTipoTransaccion integer, pMonto numeric, pSaldo numeric)
RETURNS integer
LANGUAGE sql AS $$
    INSERT INTO CERTIFICADOSREGALOMINUTAS (IDMINUTA, IDCERTIFICADOREGALO, FO, SERIE, NUMERO, N, IDTIPOTRANSACCION, MONTO, SALDO)
    SELECT m.IDMINUTA, pIdCertificadoRegalo, SP_OBTENERIDFRONT(), m.SERIE, m.NUMERO, m.N, pIdTipoTransaccion, pMonto, pSaldo
    FROM MINUTASCAB m WHERE m.SALA = pSala AND m.MESA = pMesa AND m.CODCLIENTE = pCodCliente
    RETURNING 1;
$$;

INSERT INTO MOTIVOSDESCUENTO VALUES (1, 'DESCUENTO TERCERA EDAD', 25, false, 1, 1, 0), (2, 'DESCUENTO CORPORATIVO', 10, false, 1, 1, 0);
INSERT INTO MINUTASLIN VALUES (1, 5, 0, 1, 3001, 'PLATO DEL DIA', 10.00, true), (1, 5, 0, 2, 3100, 'BEBIDA', 2.50, true),
                              (3, 2, 0, 1, 9001, 'CERTIFICADO DE REGALO', 25.00, false);
INSERT INTO MINUTASCAB (IDMINUTA, SALA, MESA, CODCLIENTE, SERIE, NUMERO, N, TOTALNETO, PORCCARGO) VALUES
    (9003, 3, 2, 0, 'F001', 1012, 'B', 25.00, 0), (9004, 4, 1, 15, 'F001', 1013, 'B', 18.00, 0);
INSERT INTO CLIENTESFACTURACION VALUES (15, 'COMERCIAL LOS ANDES', '0614-250690-102-3', NULL, NULL);
INSERT INTO FAJAS (CAJA, MONTO) VALUES (1, 100.00), (1, 100.00);
INSERT INTO CUPONDESCUENTOCAB VALUES (1, 'DESCUENTO DICIEMBRE', '$5 en consumos de $20 o mas', 2, 1, 5.00, '2026-12-01', '2099-12-31', 20.00, true);
INSERT INTO CUPONDESCUENTOLIN (IDCUPONDESCUENTOCAB, CODIGO) VALUES (1, 'DIC-0001'), (1, 'DIC-0002'), (1, 'DIC-0003');
-- Factura anulada en el POS con certificado, empleado, membresia y cupon OKY ya procesados.
INSERT INTO TIQUETSCAB (FO, SERIE, NUMERO, N, TIPODOCUMENTO, NUMFACTURA, CAJA, TOTALNETO, PROCESADO, ANULADO) VALUES
    (7, 'F001', 990, 'B', 'FACTURA', 990, 1, 30.00, true, true);
INSERT INTO CERTIFICADOSREGALOMINUTAS (IDMINUTA, IDCERTIFICADOREGALO, FO, SERIE, NUMERO, N, IDTIPOTRANSACCION, MONTO, PROCESADO) VALUES
    (990, 5002, 7, 'F001', 990, 'B', 2, 10.00, true);
INSERT INTO EMPLEADOSTRANSACCIONES (IDEMPLEADO, FO, SERIE, NUMERO, N, MONTOCREDITO, MONTOCUPON, TOTAL) VALUES (4402, 7, 'F001', 990, 'B', 10, 0, 30);
INSERT INTO MEMBRESIASTRANSACCIONES (IDCLIENTE, MEMBRESIA, FO, SERIE, NUMERO, N, MONTO, TOTAL) VALUES (801, 'CE-000801', 7, 'F001', 990, 'B', 30, 30);
INSERT INTO CUPONESOKYMINUTAS (IDMINUTA, IDCUPONOKY, FO, SERIE, NUMERO, N, CODIGO, NOMBRE, SALDO, SKU, IDTIPOTRANSACCION, MONTO, IDCANJE, CODIGOCONFIRMACIONCANJE, PROCESADO) VALUES
    (990, 7701, 7, 'F001', 990, 'B', 'OKY-7701', 'CAFE GRATIS', 3.50, 'SKU-CAFE', 2, 3.50, 'TX-7701', 'CONF-7701', true);
-- Cupon OKY de la minuta de la factura F001/1001, que se canjea al guardarla.
INSERT INTO CUPONESOKYMINUTAS (IDMINUTA, IDCUPONOKY, FO, SERIE, NUMERO, N, CODIGO, NOMBRE, SALDO, SKU, IDTIPOTRANSACCION, MONTO) VALUES
    (501, 7704, 7, 'F001', 1001, 'B', 'OKY-7704', 'ENTRADA GRATIS', 3.00, 'SKU-ENTRADA', 2, 3.00);
INSERT INTO MINUTASCAB (IDMINUTA, SALA, MESA, CODCLIENTE, SERIE, NUMERO, N, TOTALNETO, PORCCARGO) VALUES (9005, 5, 1, 0, 'F001', 1014, 'B', 36.00, 0);
INSERT INTO MINUTASLIN VALUES (5, 1, 0, 1, 3001, 'PLATO DEL DIA', 10.00, true);
