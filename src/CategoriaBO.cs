/*
 * Maps the Categoria table to an ActiveRecord entity that holds a name, a boolean Estado, a
 * decimal Arancel and an optional country link, and converts it to and from
 * TransportObjects.Categoria. The two static helpers turn an array of entities either into
 * transport objects or into just their names. Both helpers keep the array order.
 */
using System.Collections.Generic;
using System.Linq;
using Castle.ActiveRecord;
using System.Data.SqlClient;
using TransportObjects;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace DataAccess
{
    [ActiveRecord("Categoria")]
    public class CategoriaBO : ActiveRecordBase<CategoriaBO>
    {

        private int _idCategoria = 0;
        private string _nombre = string.Empty;
        private bool _estado = false;
        private decimal _arancel = 0;
        private PAISBO _PAIS;

        public CategoriaBO()
        {

        }

        /// <summary>
        /// c must not be null. The constructor copies the four scalar values and builds a PAISBO
        /// only when c.PAIS is set, so a missing country stays null.
        /// </summary>
        public CategoriaBO(Categoria c)
        {
            this.IdCategoria = c.IdCategoria;
            this.Nombre = c.Nombre;
            this.Estado = c.Estado;
            this.Arancel = c.Arancel;
            if (c.PAIS != null)
                this.PAIS = new PAISBO(c.PAIS);
        }

        [PrimaryKey]
        public int IdCategoria
        {
            get { return _idCategoria; }
            set { _idCategoria = value; }
        }

        [Property]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [Property]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [Property]
        public decimal Arancel
        {
            get { return _arancel; }
            set { _arancel = value; }
        }

        /// <summary>
        /// Stored through the PAI_ID column, the same column name ClienteBoxBO uses for its country
        /// link.
        /// </summary>
        [BelongsTo("PAI_ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }

        public TransportObjects.Categoria ToCategoria()
        {
            TransportObjects.Categoria to = new TransportObjects.Categoria();
            to.IdCategoria = this.IdCategoria;
            to.Nombre = this.Nombre;
            to.Estado = this.Estado;
            if (this.PAIS != null)
                to.PAIS = this.PAIS.ToPAIS();
            to.Arancel = this.Arancel;

            return to;
        }

        /// <summary>
        /// Items are collected in a List and then copied to an array. A null input gives an empty
        /// array, and every element must be non-null because ToCategoria is called on each one.
        /// </summary>
        public static TransportObjects.Categoria[] ToCategoriaArray(CategoriaBO[] array)
        {
            List<TransportObjects.Categoria> list = new List<Categoria>();

            if (array != null)
            {
                foreach (CategoriaBO item in array)
                {
                   list.Add(item.ToCategoria()); 
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Nombre values are kept in array order, with duplicates and null names left unchanged.
        /// For example, three categories named A, B and A give {A, B, A}.
        /// </summary>
        public static string[] ToStringCategoriaArray(CategoriaBO[] array)
        {
            List<string> list = new List<string>();

            if (array != null)
            {
                foreach (CategoriaBO item in array)
                {
                    list.Add(item.Nombre);
                }
            }

            return list.ToArray();
        }
    }
}
