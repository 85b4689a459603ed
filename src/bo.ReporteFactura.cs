/*
 * Produces invoice report rows from the database. GetData turns a comma-separated list of invoice
 * ids into named parameters and runs one SQL query that joins the invoice, shipment, customer,
 * service charge, service and tax tables. It maps each result row to a ReporteFacturaBO. Once
 * every row is read, it writes the same Total, the sum of all rows' Monto, into each row.
 * ToReporteFactura copies one row into the ReporteFactura transport object, and
 * ToReporteFacturaCollection does this for a whole array, such as the one GetData returns.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Castle.ActiveRecord;
using Microsoft.Practices.EnterpriseLibrary.Data;

using DataAccess;
using TransportObjects;
using System.Data;
using System.Data.Common;

namespace DataAccess
{
    /// <summary>
    /// Has no ActiveRecord mapping. Instances are filled only by GetData or by a caller setting
    /// properties, and nothing here saves them.
    /// </summary>
    public class ReporteFacturaBO
    {
        private int _idFactura;
        private int _numFactura;
        private string _NROCASILLERO;
        private string _nombreCliente;
        private string _correoElectronico;
        private string _nroTelefono1;
        private string _descripcionProducto;
        private string _origen;
        private decimal _valorDeclarado;
        private decimal _pesoTotal;
        private string _guiaAreaHija;
        private int _piezas;
        private string _nombreServicio;
        private decimal _Monto;
        private string _impuesto;
        private decimal _porcentajeImpuesto;
        private string _cedulaCliente;
        /// <summary>
        /// GetData sets this to the sum of Monto over every row of one call, not over the rows of a
        /// single invoice.
        /// </summary>
        private decimal _total;
        private int _idServicioEnvio;
        private decimal _tipoCambio;

        public int IdFactura
        {
            get { return _idFactura; }
            set { _idFactura = value; }
        }

        public int NumFactura
        {
            get { return _numFactura; }
            set { _numFactura = value; }
        }

        public string NROCASILLERO
        {
            get { return _NROCASILLERO; }
            set { _NROCASILLERO = value; }
        }

        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        public string CorreoElectronico
        {
            get { return _correoElectronico; }
            set { _correoElectronico = value; }
        }

        public string NroTelefono1
        {
            get { return _nroTelefono1; }
            set { _nroTelefono1 = value; }
        }

        public string DescripcionProducto
        {
            get { return _descripcionProducto; }
            set { _descripcionProducto = value; }
        }

        public string Origen
        {
            get { return _origen; }
            set { _origen = value; }
        }

        public decimal ValorDeclarado
        {
            get { return _valorDeclarado; }
            set { _valorDeclarado = value; }
        }

        public decimal PesoTotal
        {
            get { return _pesoTotal; }
            set { _pesoTotal = value; }
        }

        public string GuiaAreaHija
        {
            get { return _guiaAreaHija; }
            set { _guiaAreaHija = value; }
        }

        public int Piezas
        {
            get { return _piezas; }
            set { _piezas = value; }
        }

        public string NombreServicio
        {
            get { return _nombreServicio; }
            set { _nombreServicio = value; }
        }

        public decimal Monto
        {
            get { return _Monto; }
            set { _Monto = value; }
        }

        public string Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }

        public decimal PorcentajeImpuesto
        {
            get { return _porcentajeImpuesto; }
            set { _porcentajeImpuesto = value; }
        }

        public string CedulaCliente
        {
            get { return _cedulaCliente; }
            set { _cedulaCliente = value; }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public int IdServicioEnvio
        {
            get { return _idServicioEnvio; }
            set { _idServicioEnvio = value; }
        }

        public decimal TipoCambio { get => _tipoCambio; set => _tipoCambio = value; }

        public ReporteFacturaBO()
        {
        }

        /// <summary>
        /// Copies all twenty properties, Total and TipoCambio included, into a new ReporteFactura.
        /// </summary>
        public ReporteFactura ToReporteFactura()
        {
            ReporteFactura reporteFactura = new ReporteFactura();

            reporteFactura.CorreoElectronico = this.CorreoElectronico;
            reporteFactura.DescripcionProducto = this.DescripcionProducto;
            reporteFactura.GuiaAreaHija = this.GuiaAreaHija;
            reporteFactura.IdFactura = this.IdFactura;
            reporteFactura.Impuesto = this.Impuesto;
            reporteFactura.Monto = this.Monto;
            reporteFactura.NombreCliente = this.NombreCliente;
            reporteFactura.NombreServicio = this.NombreServicio;
            reporteFactura.NROCASILLERO = this.NROCASILLERO;
            reporteFactura.NroTelefono1 = this.NroTelefono1;
            reporteFactura.NumFactura = this.NumFactura;
            reporteFactura.Origen = this.Origen;
            reporteFactura.PesoTotal = this.PesoTotal;
            reporteFactura.Piezas = this.Piezas;
            reporteFactura.PorcentajeImpuesto = this.PorcentajeImpuesto;
            reporteFactura.ValorDeclarado = this.ValorDeclarado;
            reporteFactura.CedulaCliente = this.CedulaCliente;
            reporteFactura.Total = this.Total;
            reporteFactura.IdServicioEnvio = this.IdServicioEnvio;
            reporteFactura.TipoCambio = this.TipoCambio;

            return reporteFactura;
        }

        /// <summary>
        /// A null array yields an empty collection rather than null. The array's order is kept, and
        /// a null element throws when ToReporteFactura is called on it.
        /// </summary>
        public static ReporteFacturaCollection ToReporteFacturaCollection(ReporteFacturaBO[] array)
        {
            ReporteFacturaCollection rfc = new ReporteFacturaCollection();

            if (array != null)
            {
                foreach (ReporteFacturaBO bo in array)
                {
                    rfc.Add(bo.ToReporteFactura());
                }
            }
            return rfc;
        }

        /// <summary>
        /// Precondition: ids is a non-null, comma-separated list of integers. Each piece is trimmed
        /// and parsed with int.Parse before the command executes. An empty piece, as in "5," or "",
        /// throws FormatException, and a value outside the Int32 range throws OverflowException, in
        /// both cases before any query runs. A null ids throws on Split.
        /// </summary>
        public static ReporteFacturaBO[] GetData(string ids)
        {
            decimal totalMonto = 0;

            // Uses the default database configured for Enterprise Library's DatabaseFactory.
            Database db = DatabaseFactory.CreateDatabase();

            List<ReporteFacturaBO> lista = new List<ReporteFacturaBO>();

            string[] listaIds = ids.Split(',');
            // Builds one parameter name per id. For "5, 8" the names are @id0 and @id1, so the SQL
            // gets IN (@id0, @id1) and the ids never enter the query text.
            string[] nombresParametros = new string[listaIds.Length];
            for (int i = 0; i < listaIds.Length; i++)
            {
                nombresParametros[i] = "@id" + i;
            }

            // The inner joins drop any invoice that lacks a shipment, customer, service charge,
            // service, or tax row for the shipment's country. The join with ServicioEnvio gives
            // one row per service charge, so one invoice can appear several times with different
            // Monto and IdServicioEnvio. Only taxes named 'Impuesto de Venta' are joined. IN
            // matches each invoice once, so a repeated id such as "5,5" adds no rows. Rows are
            // ordered by NumFactura only, so rows that share one NumFactura come in no fixed
            // order.
            string query =
                "SELECT    dbo.Factura.IdFactura, " +
                    "dbo.Factura.NumFactura, dbo.ClienteBox.NOMBRE + ' ' + dbo.ClienteBox.APELLIDO1 + ' ' + dbo.ClienteBox.APELLIDO2 AS NOMBRECOMPLETO," +
                    "dbo.ClienteBox.CODIGO, " +
                    "dbo.ClienteBox.NUMERODOCUMENTO, " +
                    "dbo.ClienteBox.CorreoElectronico, " +
                    "dbo.ClienteBox.NroTelefono1, " +
                    "dbo.Envio.DescripcionProducto, " +
                    "dbo.Envio.Origen, " +
                    "dbo.Envio.ValorDeclarado, " +
                    "dbo.Envio.PesoTotal, " +
                    "dbo.Envio.GuiaAereahija, " +
                    "dbo.Envio.Piezas, " +
                    "dbo.Servicio.Nombre AS NombreServicio, " +
                    "dbo.ServicioEnvio.Monto, " +
                    "dbo.ServicioEnvio.IdServicioEnvio," +
                    "dbo.Impuesto.Nombre AS Impuesto, " +
                    "dbo.Impuesto.PorcentajeImpuesto, " +
                    "dbo.Factura.Tipocambio " +
                    "FROM         dbo.Factura INNER JOIN " +
                    "dbo.Envio ON dbo.Factura.IdEnvio = dbo.Envio.IdEnvio INNER JOIN " +
                    "dbo.ClienteBox ON dbo.Envio.ID = dbo.ClienteBox.ID INNER JOIN " +
                    "dbo.ServicioEnvio ON dbo.Envio.IdEnvio = dbo.ServicioEnvio.IdEnvio INNER JOIN " +
                    "dbo.Servicio ON dbo.ServicioEnvio.IdServicio = dbo.Servicio.IdServicio  INNER JOIN " +
                    "dbo.Impuesto ON dbo.Envio.PAI_ID = dbo.Impuesto.PAI_ID " +
                    "WHERE  (dbo.Impuesto.Nombre = 'Impuesto de Venta') " +
                    " AND (dbo.Factura.IdFactura IN (" + string.Join(", ", nombresParametros) + ")) " +
                    " ORDER BY dbo.Factura.NumFactura";

            DbCommand dbCommand = db.GetSqlStringCommand(query);

            for (int i = 0; i < listaIds.Length; i++)
            {
                // Trim lets ids carry spaces around the commas. The value for @idN comes from the
                // Nth piece, which matches the name built above.
                db.AddInParameter(dbCommand, nombresParametros[i], DbType.Int32, int.Parse(listaIds[i].Trim()));
            }
            
            // The using block disposes the reader even if mapping a row throws.
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    ReporteFacturaBO item = new ReporteFacturaBO();

                    // Each column is read by its alias or name from the SELECT list and converted
                    // by DataHelper.GetValue.
                    item.CorreoElectronico = DataHelper.GetValue<string>(reader["CorreoElectronico"]);
                    item.DescripcionProducto = DataHelper.GetValue<string>(reader["DescripcionProducto"]);
                    item.GuiaAreaHija = DataHelper.GetValue<string>(reader["GuiaAereahija"]);
                    item.IdFactura = DataHelper.GetValue<int>(reader["IdFactura"]);
                    item.Impuesto = DataHelper.GetValue<string>(reader["Impuesto"]);
                    item.Monto = DataHelper.GetValue<decimal>(reader["Monto"]);
                    // SQL builds NOMBRECOMPLETO by joining NOMBRE, APELLIDO1 and APELLIDO2 with
                    // single spaces. Under SQL Server's default null concatenation, a null part
                    // makes the whole name null.
                    item.NombreCliente = DataHelper.GetValue<string>(reader["NOMBRECOMPLETO"]);
                    item.NombreServicio = DataHelper.GetValue<string>(reader["NombreServicio"]);
                    // The customer's CODIGO column fills NROCASILLERO, and NUMERODOCUMENTO below
                    // fills CedulaCliente.
                    item.NROCASILLERO = DataHelper.GetValue<string>(reader["CODIGO"]);
                    item.NroTelefono1 = DataHelper.GetValue<string>(reader["NroTelefono1"]);
                    item.NumFactura = DataHelper.GetValue<int>(reader["NumFactura"]);
                    item.Origen = DataHelper.GetValue<string>(reader["Origen"]);
                    item.CedulaCliente = DataHelper.GetValue<string>(reader["NUMERODOCUMENTO"]);
                    item.PesoTotal = DataHelper.GetValue<decimal>(reader["PesoTotal"]);
                    item.Piezas = DataHelper.GetValue<int>(reader["Piezas"]);
                    item.PorcentajeImpuesto = DataHelper.GetValue<decimal>(reader["PorcentajeImpuesto"]);
                    item.ValorDeclarado = DataHelper.GetValue<decimal>(reader["ValorDeclarado"]);
                    item.IdServicioEnvio = DataHelper.GetValue<int>(reader["IdServicioEnvio"]);
                    item.TipoCambio = DataHelper.GetValue<decimal>(reader["TipoCambio"]);

                    // The running sum covers every row read, across all the requested invoices.
                    totalMonto += item.Monto;
                    lista.Add(item);
                }
            }

            // Total can only be assigned after the reader is exhausted, because the sum is not
            // known before then. Example: rows with Monto 10.00, 15.50 and 4.50 give totalMonto
            // 30.00, and all three rows get Total 30.00.
            foreach (ReporteFacturaBO reporteFacturaBO in lista)
            {
                reporteFacturaBO.Total = totalMonto;
            }

            // Returns an empty array, not null, when no row matches.
            return lista.ToArray();
        }
    }
}
