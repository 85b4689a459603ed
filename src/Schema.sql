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
