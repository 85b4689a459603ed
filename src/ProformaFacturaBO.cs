/*
 * Builds proforma invoice rows by reading the vwProformaFactura view through the Enterprise
 * Library data block, not through ActiveRecord. GetData reads every row of the view, fills the
 * private fields of a new ProformaFacturaBO from named columns, and keeps only rows whose dispatch
 * date falls in the requested range. ToProformaFactura then copies a row into a
 * TransportObjects.ProformaFactura. Several properties take their value from columns with a
 * different name, so the mapping inside GetData decides what each property holds.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using TransportObjects;

namespace DataAccess
{
	/// <summary>
	/// Plain data holder with no table mapping; GetData is its only source of filled instances.
	/// </summary>
	public class ProformaFacturaBO
	{
		/// <summary>
		/// Not set by GetData and not copied by ToProformaFactura, so it stays 0 unless set by
		/// hand.
		/// </summary>
		private int _idProformaFactura;
		public int IdProformaFactura
		{
			get { return _idProformaFactura; }
			set { _idProformaFactura = value; }
		}


		private string _guiaAreaHija;
		public string GuiaAreaHija
		{
			get { return _guiaAreaHija; }
			set { _guiaAreaHija = value; }
		}

		private string _nombreProveedor;
		public string NombreProveedor
		{
			get { return _nombreProveedor; }
			set { _nombreProveedor = value; }
		}

		private string _NROCASILLERO;
		public string NROCASILLERO
		{
			get { return _NROCASILLERO; }
			set { _NROCASILLERO = value; }
		}
		
		private string _nombreCliente;
		public string NombreCliente
		{
			get { return _nombreCliente; }
			set { _nombreCliente = value; }
		}
		
		private string _APELLIDO1;
		/// <summary>
		/// PrimeApellido is backed by the field _APELLIDO1, which GetData fills from the APELLIDO1
		/// column.
		/// </summary>
		public string PrimeApellido
		{
			get { return _APELLIDO1; }
			set { _APELLIDO1 = value; }
		}
		private string _APELLIDO2;
		/// <summary>
		/// GetData does not fill this property and ToProformaFactura does not copy it.
		/// </summary>
		public string APELLIDO2
		{
			get { return _APELLIDO2; }
			set { _APELLIDO2 = value; }
		}

		private string _descripcionProducto;
		public string DescripcionProducto
		{
			get { return _descripcionProducto; }
			set { _descripcionProducto = value; }
		}

		private int _piezas;
		public int Piezas
		{
			get { return _piezas; }
			set { _piezas = value; }
		}

		private decimal _valorDeclarado;
		public decimal ValorDeclarado
		{
			get { return _valorDeclarado; }
			set { _valorDeclarado = value; }
		}

		private decimal _pesoBruto;
		public decimal PesoBruto
		{
			get { return _pesoBruto; }
			set { _pesoBruto = value; }
		}

		private decimal _pesoVolumetrico;
		public decimal PesoVolumetrico
		{
			get { return _pesoVolumetrico; }
			set { _pesoVolumetrico = value; }
		}

		private decimal _pesoReal;
		public decimal PesoReal
		{
			get { return _pesoReal; }
			set { _pesoReal = value; }
		}

		private string _guiaAreaMadre;
		public string GuiaAreaMadre
		{
			get { return _guiaAreaMadre; }
			set { _guiaAreaMadre = value; }
		}

		private DateTime _fechaDespacho;
		public DateTime FechaDespacho
		{
			get { return _fechaDespacho; }
			set { _fechaDespacho = value; }
		}

		private string _servicio;
		public string Servicio
		{
			get { return _servicio; }
			set { _servicio = value; }
		}

		private int _diasstock;
		public int DiasStock
		{
			get { return _diasstock; }
			set { _diasstock = value; }
		}

		private decimal _Monto;
		public decimal Monto
		{
			get { return _Monto; }
			set { _Monto = value; }
		}
		
		private string _tipoEnvio;
		public string TipoEnvio
		{
			get { return _tipoEnvio; }
			set { _tipoEnvio = value; }
		}

		private decimal _weightBreak;
		public decimal WeightBreak
		{
			get { return _weightBreak; }
			set { _weightBreak = value; }
		}
		private decimal _costoKg;
		public decimal CostoKg
		{
			get { return _costoKg; }
			set { _costoKg = value; }
		}

		/// <summary>
		/// GetData fills this from the PAI_ID column, so it holds that value and not a key of this
		/// row.
		/// </summary>
		private int _ID;
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}


		/// <summary>
		/// Copies every property GetData fills; IdProformaFactura and APELLIDO2 are left out of the
		/// transport object.
		/// </summary>
		public ProformaFactura ToProformaFactura()
		{
			ProformaFactura a = new ProformaFactura();
			a.GuiaAreaHija = this.GuiaAreaHija;
			a.NombreProveedor = this.NombreProveedor;
			a.NROCASILLERO = this.NROCASILLERO;
			a.NombreCliente = this.NombreCliente;
			a.PrimeApellido = this.PrimeApellido;
			a.DescripcionProducto = this.DescripcionProducto;
			a.Piezas = this.Piezas;
			a.ValorDeclarado = this.ValorDeclarado;
			a.PesoBruto = this.PesoBruto;
			a.PesoVolumetrico = this.PesoVolumetrico;
			a.PesoReal = this.PesoReal;
			a.GuiaAreaMadre = this.GuiaAreaMadre;
			a.FechaDespacho = this.FechaDespacho;
			a.Servicio = this.Servicio;
			a.DiasStock = this.DiasStock;
			a.Monto = this.Monto;
			a.TipoEnvio = this.TipoEnvio;
			a.WeightBreak = this.WeightBreak;
			a.CostoKg = this.CostoKg;
			a.ID = this.ID;		
			return a;
		}


		/// <summary>
		/// Returns the view rows whose FechaDespacho lies within the given range, in the order the
		/// reader yields them, or an empty array if none match.
		/// </summary>
		public static ProformaFacturaBO []GetData(DateTime fechaInicio, DateTime fechaFinal)
		{
			// Uses the default database configured for the data block; the query runs against that
			// connection.
			Database db = DatabaseFactory.CreateDatabase();
			List<ProformaFacturaBO> respuesta = new List<ProformaFacturaBO>();

			// The query has no WHERE clause, so every row of the view is read and the date filter
			// runs in memory inside the loop below.
			string q = "SELECT  GuiaAereahija, Carrier, CODIGO, NOMBRE, APELLIDO1, DescripcionProducto, Piezas, ValorDeclarado, PesoNeto, PesoVolumetrico, PesoTotal, NroGuiaMadre, FechaDespacho, Monto, Diasstock, TipoEnvio, Nombre, PAI_ID FROM vwProformaFactura";

			DbCommand cmd = db.GetSqlStringCommand(q);
			// The using block disposes the reader even if a column conversion throws partway
			// through the rows.
			using (IDataReader dr = db.ExecuteReader(cmd))
			{
				while (dr.Read())
				{
					ProformaFacturaBO pf = new ProformaFacturaBO();
					// Fields are set directly, bypassing the setters. Some columns map to
					// differently named fields: GuiaAereahija to _guiaAreaHija, Carrier to
					// _nombreProveedor, CODIGO to _NROCASILLERO and NroGuiaMadre to
					// _guiaAreaMadre.
					pf._guiaAreaHija = DataHelper.GetValue<string>(dr["GuiaAereahija"]);
					pf._nombreProveedor = DataHelper.GetValue<string>(dr["Carrier"]);
					pf._NROCASILLERO = DataHelper.GetValue<string>(dr["CODIGO"]);
					pf._nombreCliente = DataHelper.GetValue<string>(dr["NOMBRE"]);
					pf._APELLIDO1 = DataHelper.GetValue<string>(dr["APELLIDO1"]);
					pf._descripcionProducto = DataHelper.GetValue<string>(dr["DescripcionProducto"]);
					pf._piezas = DataHelper.GetValue<int>(dr["Piezas"]);
					pf._valorDeclarado = DataHelper.GetValue<decimal>(dr["ValorDeclarado"]);
					// The PesoNeto column fills the PesoBruto property, and PesoTotal below fills
					// PesoReal.
					pf._pesoBruto = DataHelper.GetValue<decimal>(dr["PesoNeto"]);
					pf._pesoVolumetrico = DataHelper.GetValue<decimal>(dr["PesoVolumetrico"]);
					pf._pesoReal = DataHelper.GetValue<decimal>(dr["PesoTotal"]);
					pf._guiaAreaMadre = DataHelper.GetValue<string>(dr["NroGuiaMadre"]);
					pf._fechaDespacho = DataHelper.GetValue<DateTime>(dr["FechaDespacho"]);
					pf._Monto = DataHelper.GetValue<decimal>(dr["Monto"]);
					pf._diasstock = DataHelper.GetValue<int>(dr["Diasstock"]);
					pf._tipoEnvio = DataHelper.GetValue<string>(dr["TipoEnvio"]);
					// The Nombre column fills Servicio, and PAI_ID on the next line fills ID.
					pf._servicio = DataHelper.GetValue<string>(dr["Nombre"]);
					pf._ID = DataHelper.GetValue<int>(dr["PAI_ID"]);
					// The start is inclusive and the end exclusive: with fechaInicio 1 March 00:00
					// and fechaFinal 31 March 00:00, a row dispatched on 1 March is kept and one
					// dispatched exactly at 31 March 00:00 is dropped.
					if (pf._fechaDespacho >= fechaInicio && pf._fechaDespacho < fechaFinal)
					{
						respuesta.Add(pf);
					}
				}
			}
			return respuesta.ToArray();
		}


	}
}
