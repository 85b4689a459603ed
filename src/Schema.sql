-- Database objects that the given SQL reads and no mapping creates; applied after GenerateSchema().

DROP TABLE IF EXISTS Factura;
CREATE TABLE Factura (
    IdFactura serial PRIMARY KEY,
    NumFactura int NOT NULL,
    IdEnvio int NOT NULL,
    Tipocambio numeric(19, 5) NOT NULL
);

-- A client with its first e-mail and first phone.
CREATE OR REPLACE VIEW ClienteBox AS
SELECT c.*,
    coalesce((SELECT e.EMAIL FROM ESI_EMAIL_SISTEMA e WHERE e.TUPLA_ID = c.ID ORDER BY e.ID LIMIT 1), '') AS CorreoElectronico,
    coalesce((SELECT t.TELEFONO FROM TSI_TELEFONO_SISTEMA t WHERE t.TUPLA_ID = c.ID ORDER BY t.ID LIMIT 1), '') AS NroTelefono1
FROM CLI_CLIENTE c;

-- A row per service charged on a shipment.
CREATE OR REPLACE VIEW uvConciliacionMensual AS
SELECT row_number() OVER (ORDER BY se.IdServicioEnvio) AS IdConsolidacionMensual,
    coalesce(s.Nombre, '') AS NombreServicio, s.IdServicio, e.IdEnvio, e.Piezas, e.PesoTotal,
    coalesce(e.FechaArribo, '0001-01-01') AS FechaArribo, se.Monto
FROM ServicioEnvio se
JOIN Servicio s ON s.IdServicio = se.IdServicio
JOIN Envio e ON e.IdEnvio = se.IdEnvio;

-- A row per dispatched shipment, with its master waybill, summed services and days in stock.
CREATE OR REPLACE VIEW vwProformaFactura AS
SELECT coalesce(e.GuiaAereahija, '') AS GuiaAereahija, coalesce(e.Carrier, '') AS Carrier,
    coalesce(c.CODIGO, '') AS CODIGO, coalesce(c.NOMBRE, '') AS NOMBRE, coalesce(c.APELLIDO1, '') AS APELLIDO1,
    coalesce(e.DescripcionProducto, '') AS DescripcionProducto, e.Piezas, e.ValorDeclarado, e.PesoNeto,
    e.PesoVolumetrico, e.PesoTotal, coalesce(g.NroGuiaMadre, '') AS NroGuiaMadre,
    g.FechaDespachoGuia AS FechaDespacho,
    coalesce((SELECT sum(se.Monto) FROM ServicioEnvio se WHERE se.IdEnvio = e.IdEnvio), 0) AS Monto,
    g.FechaDespachoGuia::date - coalesce(e.FechaArribo, g.FechaDespachoGuia)::date AS Diasstock,
    coalesce(t.Nombre, '') AS TipoEnvio, coalesce(e.PAI_ID, 0) AS PAI_ID
FROM Envio e
JOIN GuiaAereaMadre g ON g.IdguaAereaMadre = e.IdguaAereaMadre
JOIN CLI_CLIENTE c ON c.ID = e.ID
LEFT JOIN TipoEnvio t ON t.IdTipoEnvio = e.IdTipoEnvio
WHERE g.FechaDespachoGuia IS NOT NULL;

-- The stored procedures that CSDataAccess calls, as functions (the SQL Server stand-in runs
-- SELECT * FROM name(...)); an empty string or 0 filters nothing.
DROP FUNCTION IF EXISTS usp_GetPaquetesCliente(text, text, int);
CREATE FUNCTION usp_GetPaquetesCliente(cliente text, courier text, numero int)
RETURNS TABLE (IdEnvio int, Codigo varchar, Carrier varchar, Origen varchar, DescripcionProducto varchar,
    Piezas int, PesoTotal numeric, FechaArribo timestamp) AS $$
    SELECT e.IdEnvio, c.CODIGO, e.Carrier, e.Origen, e.DescripcionProducto, e.Piezas, e.PesoTotal, e.FechaArribo
    FROM Envio e
    JOIN CLI_CLIENTE c ON c.ID = e.ID
    WHERE (cliente = '' OR c.CODIGO = cliente)
        AND (courier = '' OR e.Carrier = courier)
        AND (numero = 0 OR e.IdEnvio = numero)
    ORDER BY e.IdEnvio
$$ LANGUAGE sql STABLE;

DROP FUNCTION IF EXISTS usp_GetFiltraPaquetes(text, int, text, text, text, text);
CREATE FUNCTION usp_GetFiltraPaquetes(nombreCodigo text, numeroPaquete int, nombrePais text, proveedor text,
    courier text, gateway text)
RETURNS TABLE (IdEnvio int, Codigo varchar, Cliente varchar, Pais varchar, Origen varchar, Carrier varchar,
    Piezas int, PesoTotal numeric, FechaArribo timestamp) AS $$
    SELECT e.IdEnvio, c.CODIGO, c.NOMBRE, p.NOMBRE, e.Origen, e.Carrier, e.Piezas, e.PesoTotal, e.FechaArribo
    FROM Envio e
    JOIN CLI_CLIENTE c ON c.ID = e.ID
    LEFT JOIN PAI_PAIS p ON p.ID = e.PAI_ID
    WHERE (nombreCodigo = '' OR c.NOMBRE = nombreCodigo OR c.CODIGO = nombreCodigo)
        AND (numeroPaquete = 0 OR e.IdEnvio = numeroPaquete)
        AND (nombrePais = '' OR p.NOMBRE = nombrePais)
        AND (proveedor = '' OR e.Origen = proveedor)
        AND (courier = '' OR e.Carrier = courier)
        AND (gateway = '' OR p.INICIAL = gateway)
    ORDER BY e.IdEnvio
$$ LANGUAGE sql STABLE;

DROP FUNCTION IF EXISTS usp_GetPaqueteTracking(int);
CREATE FUNCTION usp_GetPaqueteTracking(noPaquete int)
RETURNS TABLE (IdTracking int, IdEnvio int, FechaEstado timestamp, Estado varchar) AS $$
    SELECT t.IdTracking, t.IdEnvio, t.FechaEstado, s.Nombre
    FROM TrackingEnvio t
    LEFT JOIN EstadoEnvio s ON s.IdEstadoEnvio = t.IdEstadoEnvio
    WHERE noPaquete = 0 OR t.IdEnvio = noPaquete
    ORDER BY t.FechaEstado, t.IdTracking
$$ LANGUAGE sql STABLE;
