/*
 * Gives callers package queries by number or by client without handling connections. The
 * constructor reads the connection string once from the SISTEMA app setting, and each method
 * builds a fresh CSDataAccess with it and returns that call's DataSet unchanged.
 */
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace DataAccess
{
    public class CSBusinessLogic
    {
        private string connectionString;

        public CSBusinessLogic()
        {
            this.connectionString = ConfigurationManager.AppSettings["SISTEMA"].ToString();
        }

        public DataSet ObtenerPaquetesCliente(string cliente, string courier, int numero)
        {
            CSDataAccess csda = new CSDataAccess(this.connectionString);
            return csda.ObtenerPaquetesCliente(cliente, courier, numero);
        }
        public DataSet GetFiltraPaquetes(int _numeroPaquete)
        {
            CSDataAccess csda = new CSDataAccess(this.connectionString);
            // Only the package number filters here; every text filter is passed as an empty
            // string.
            return csda.GetFiltraPaquetes("", _numeroPaquete, "", "", "", "");
        }
        public DataSet ObtenerInfoTracking(int _numeroPaquete)
        {
            CSDataAccess csda = new CSDataAccess(this.connectionString);
            return csda.GetInfoTracking(_numeroPaquete);
        }
    }
}
