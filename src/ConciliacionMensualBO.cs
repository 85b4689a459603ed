/*
 * Holds one row of the uvConciliacionMensual view as a plain object rather than an ActiveRecord
 * entity, and converts it to TransportObjects.ConciliacionMensual. GetData reads the whole view
 * with one unfiltered SELECT against Enterprise Library's default database. It fills the private
 * fields of a new object for each row and returns the objects in reader order. Each object can
 * then be turned into a transport object with ToConciliacionMensual.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using TransportObjects;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace DataAccess
{
  public  class ConciliacionMensualBO
    {
      /// <summary>
      /// Typed long because GetData reads IdConsolidacionMensual as long, while IdServicio and
      /// IdEnvio are read as int.
      /// </summary>
      private long _idConsolidacionMensual;
      private string _nombreServicio;
      private int _idServicio;
      private int _idEnvio;
      private int  _piezas;
      private decimal _pesoTotal;
      /// <summary>
      /// Filled from the view's FechaArribo column, since the view has no column named Fecha.
      /// </summary>
      private DateTime _fecha;

      public long IdConsolidacionMensual
      {
          get { return _idConsolidacionMensual; }
          set { _idConsolidacionMensual = value; }
      }


      public String NombreServicio
      {
          get { return _nombreServicio; }
          set { _nombreServicio = value; }
      }




      public int IdServicio
      {
          get { return _idServicio; }
          set { _idServicio = value; }
      }


      public int IdEnvio
      {
          get { return _idEnvio; }
          set { _idEnvio = value; }
      }

      public int Piezas
      {
          get { return _piezas; }
          set { _piezas = value; }
      }

      public decimal PesoTotal
      {
          get { return _pesoTotal; }
          set { _pesoTotal = value; }
      }


      public DateTime Fecha
      {
          get { return _fecha; }
          set { _fecha = value; }
      }

      /// <summary>
      /// Declared apart from the other fields, yet GetData fills it from the Monto column like
      /// them.
      /// </summary>
      private decimal _monto;

      public decimal Monto
      {
          get { return _monto; }
          set { _monto = value; }
      }



      /// <summary>
      /// Builds a new transport object on every call, so later changes to the returned object do
      /// not reach this one.
      /// </summary>
      public TransportObjects.ConciliacionMensual ToConciliacionMensual() {

          TransportObjects.ConciliacionMensual cm = new ConciliacionMensual();
          cm.Fecha = this.Fecha;
          cm.IdEnvio = this.IdEnvio;
          cm.IdServicio = this.IdServicio;
          cm.Monto = this.Monto;
          cm.NombreServicio = this.NombreServicio;
          cm.PesoTotal = this.PesoTotal;
          cm.Piezas = this.Piezas;
          return cm;
        }

      public static ConciliacionMensualBO[] GetData() {



          Database db = DatabaseFactory.CreateDatabase();

          List<ConciliacionMensualBO> list = new List<ConciliacionMensualBO>();

         // With no WHERE clause, every row of the view is loaded into memory at once. An empty
         // view gives an empty array.
         string query = "SELECT IdConsolidacionMensual ,NombreServicio,IdServicio,IdEnvio,Piezas,PesoTotal ,FechaArribo,Monto FROM uvConciliacionMensual";

          DbCommand dbCommand = db.GetSqlStringCommand(query);
          // The using block disposes the reader even when a column conversion throws; in that case
          // no partial array is returned.
          using (IDataReader dr = db.ExecuteReader(dbCommand))
          {
              while (dr.Read())
              {

                  ConciliacionMensualBO cmbo = new ConciliacionMensualBO();

                  cmbo._idConsolidacionMensual = DataHelper.GetValue<long>(dr["IdConsolidacionMensual"]);
                  cmbo._nombreServicio = DataHelper.GetValue<string>(dr["NombreServicio"]);
                  cmbo._idServicio = DataHelper.GetValue<int>(dr["IdServicio"]);
                  cmbo._idEnvio = DataHelper.GetValue<int>(dr["IdEnvio"]);
                  cmbo._piezas = DataHelper.GetValue<int>(dr["Piezas"]);
                  cmbo._pesoTotal = DataHelper.GetValue<decimal>(dr["PesoTotal"]);
                  cmbo._fecha = DataHelper.GetValue<DateTime>(dr["FechaArribo"]);
                  cmbo._monto = DataHelper.GetValue<decimal>(dr["Monto"]);

                  list.Add(cmbo);

              }
          }
          return list.ToArray();
      
      }
    }


}
